/*
 * Runs the main menu scene. On start it keeps the screen awake and shows and preloads ads unless
 * the ADSUNLOCK preference is 1; when it is 1 it hides the remove-ads button instead. It then
 * shows the loading panel for three seconds before switching to the main panel. The public
 * handlers are wired to UI buttons and swap between the main menu, exit and settings panels, load
 * other scenes, open store pages, and set sound options. Background sound lives in
 * AudioListener.volume, and gameplay sound lives in the HitSound preference, which settingspanelON
 * reads to choose which toggle buttons to show.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class Loading : MonoBehaviour
{
    public GameObject RemoveAdbtn;
    
    public GameObject LoadingP, mainPanel, exitpanel, MainMenu, settingspanel;
    public GameObject[] settingbuttons;
    void Start()
    {
        // The screen never dims while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // GetInt returns 0 for a missing key, so ads show on every run until some other code sets
        // ADSUNLOCK to 1.
        if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            StartApp.StartAppWrapper.showSplash();
            StartApp.StartAppWrapper.loadAd();
        }
        else
        {
            RemoveAdbtn.SetActive(false);
        }

        // Setting timeScale back to 1 keeps the menu's timers running even if the previous scene
        // left time paused at 0.
        Time.timeScale = 1;
        LoadingP.gameObject.SetActive(true);
        mainPanel.gameObject.SetActive(false);
        // Invoke finds LoadingOFF by its string name, so renaming that method silently stops the
        // loading panel from closing.
        Invoke("LoadingOFF", 3);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void LoadingOFF()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");

        LoadingP.gameObject.SetActive(false);
        mainPanel.gameObject.SetActive(true);
    }
    public void play()
    {
        admob.Admob.Instance().removeNativeBanner("large");
        SceneManager.LoadScene("LevelSelection");
        
    }
    public void exitgame()
    {
        admob.Admob.Instance().removeNativeBanner("large");
        exitpanel.gameObject.SetActive(true);
        MainMenu.gameObject.SetActive(false);
        
    }
    public void yesExit()
    {
        Application.Quit();
    }
    public void NoExit()
    {
        exitpanel.gameObject.SetActive(false);
        MainMenu.gameObject.SetActive(true);
    }
    public void moregames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }
    public void rateus()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
    }
    public void garageShield()
    {
        SceneManager.LoadScene("ShieldPower");
    }
    public void backgroundSoundOff()
    {
        // Volume is global across scenes, but this class never saves it, so it returns to 1 after
        // the app restarts.
        AudioListener.volume = 0;
        settingspanel.gameObject.SetActive(false);
        MainMenu.gameObject.SetActive(true);
    }
    public void backgroundSoundON()
    {
        AudioListener.volume = 1;
        settingspanel.gameObject.SetActive(false);
        MainMenu.gameObject.SetActive(true);
    }
    public void gameplaySOundoff()
    {
        // The flag is inverted: HitSound 1 means gameplay sound is off, and 0 or unset means it is
        // on.
        PlayerPrefs.SetInt("HitSound", 1);
        settingspanel.gameObject.SetActive(false);
        MainMenu.gameObject.SetActive(true);
    }
    public void gameplaySOundON()
    {
        PlayerPrefs.SetInt("HitSound", 0);
        settingspanel.gameObject.SetActive(false);
        MainMenu.gameObject.SetActive(true);
    }
    public void settingspanelON()
    {
        admob.Admob.Instance().removeNativeBanner("large");
        // Every toggle is hidden first, then exactly one button from each pair is shown, so
        // settingbuttons needs at least four entries.
        for (int i=0; i < settingbuttons.Length; i++)
        {
            settingbuttons[i].gameObject.SetActive(false);
        }
        // The exact comparison works only because this class sets the volume to 0 or 1. Index 0
        // shows when the volume is 1, and index 1 shows otherwise.
        if (AudioListener.volume == 1)
        {
            settingbuttons[0].gameObject.SetActive(true);
        }
        else
        {
            settingbuttons[1].gameObject.SetActive(true);
        }


        // Index 3 shows when gameplay sound is off (HitSound is 1), and index 2 shows when
        // HitSound is 0 or missing.
        if (PlayerPrefs.GetInt("HitSound") == 1)
        {
            print("dssd");
            settingbuttons[3].gameObject.SetActive(true);
        }
        else
        {
            print("dsdsd");
            settingbuttons[2].gameObject.SetActive(true);
        }
        settingspanel.gameObject.SetActive(true);
        MainMenu.gameObject.SetActive(false);
    }
}
