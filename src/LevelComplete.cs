using UnityEngine;

public class LevelComplete : MonoBehaviour
{
    public GameObject levelCompletePanel, levelFailPanel;
    /// <summary>
    /// 1 when the level is lost; Update shows the fail panel and clears it.
    /// </summary>
    public static int levelFailStatus;
    void Start()
    {
        levelFailStatus = 0;
        LevelSelection.count = 1;
    }
    void Update()
    {
        if (levelFailStatus == 1)
        {
            levelFailPanel.SetActive(true);
            levelFailStatus = 0;
        }
        // LevelSelection.count 0 means the level is won.
        if (LevelSelection.count == 0 && !levelCompletePanel.activeSelf)
        {
            levelCompletePanel.SetActive(true);
        }
    }
}
