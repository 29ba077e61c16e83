using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads the example's scenes for a test, with what the engine keeps between scenes reset.</summary>
static class Game
{
    static Game() => Scenes.Register();

    public static void Load(string scene, int level = 0)
    {
        PlayerPrefs.DeleteAll();
        if (level > 0) PlayerPrefs.SetInt("Level", level);
        Time.timeScale = 1;
        AudioListener.volume = 1;
        GameMangr.L4Complete = 0;
        LevelSelection.restart = 0;
        ShieldMove.shieldTowardsPlayer = 0;
        admob.Admob.Instance().banners.Clear();
        SceneManager.LoadScene(scene);
        Frames.Step();
    }

    public static string Scene => SceneManager.GetActiveScene().name;
}
