using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour
{
    /// <summary>
    /// count is 1 while a level runs and 0 once it is won; restart is 1 when GameMangr.OnRestart
    /// asks for the stored level again.
    /// </summary>
    public static int count, restart;
    void Start()
    {
        if (restart == 1)
        {
            restart = 0;
            SceneManager.LoadScene("GamePlay");
        }
    }
    /// <summary>
    /// A level button: GameMangr.Start reads the level from "Level".
    /// </summary>
    public void levelSelect(int level)
    {
        PlayerPrefs.SetInt("Level", level);
        SceneManager.LoadScene("GamePlay");
    }
}
