/*
 * Checks the Menu scene's loading timer, buttons, sound settings, music and share intent, plus the
 * ShieldPower touchpad camera, reading results from panels, PlayerPrefs, AudioListener,
 * Application and the recorded Android calls. Shown turns a GameObject array into the indices of
 * its active entries, so a test states exactly which ones should be visible; the other test
 * classes use it too.
 */
using System.Linq;
using TouchControlsKit;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void LoadingPanelGivesWayToTheMainPanelAfterThreeSeconds()
    {
        Game.Load("Menu");
        var menu = Scenes.loading;
        Assert.True(menu.LoadingP.activeSelf);
        Assert.False(menu.mainPanel.activeSelf);
        // 2.96 seconds stays just short of the three-second mark, so the loading panel must still
        // be up; the next Step carries the time past it.
        Frames.Run(2.96f);
        Assert.True(menu.LoadingP.activeSelf);
        Frames.Step();
        Assert.False(menu.LoadingP.activeSelf);
        Assert.True(menu.mainPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.True(menu.RemoveAdbtn.activeSelf);
    }

    [Fact]
    public void MenuButtonsLoadScenesAndOpenPanels()
    {
        Game.Load("Menu");
        // Each button leaves the Menu scene, so Menu is loaded again before the next button is
        // tried.
        Scenes.loading.play();
        Frames.Step();
        Assert.Equal("LevelSelection", Game.Scene);
        Game.Load("Menu");
        Scenes.loading.garageShield();
        Frames.Step();
        Assert.Equal("ShieldPower", Game.Scene);

        Game.Load("Menu");
        var menu = Scenes.loading;
        menu.exitgame();
        Assert.True(menu.exitpanel.activeSelf);
        Assert.False(menu.MainMenu.activeSelf);
        menu.NoExit();
        Assert.False(menu.exitpanel.activeSelf);
        Assert.True(menu.MainMenu.activeSelf);
        // quitAsked is static and keeps its value between tests, so it is cleared before yesExit
        // is checked.
        Application.quitAsked = false;
        menu.yesExit();
        Assert.True(Application.quitAsked);
        menu.rateus();
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.app", Application.openedURL);
        menu.moregames();
        Assert.StartsWith("https://play.google.com/store/apps/dev?id=", Application.openedURL);
    }

    [Fact]
    public void SettingsShowTheButtonForEachSoundState()
    {
        Game.Load("Menu");
        var menu = Scenes.loading;
        menu.backgroundSoundOff();
        menu.settingspanelON();
        // The four setting buttons form two on/off pairs. Background off with gameplay on gives
        // {1, 2}, both off gives {1, 3}, and both on gives {0, 2}.
        Assert.Equal(new[] { 1, 2 }, Shown(menu.settingbuttons));
        Assert.Equal(0, AudioListener.volume);
        Assert.False(menu.MainMenu.activeSelf);
        menu.gameplaySOundoff();
        Assert.Equal(1, PlayerPrefs.GetInt("HitSound"));
        Assert.True(menu.MainMenu.activeSelf);
        menu.settingspanelON();
        Assert.Equal(new[] { 1, 3 }, Shown(menu.settingbuttons));
        menu.backgroundSoundON();
        menu.gameplaySOundON();
        menu.settingspanelON();
        Assert.Equal(new[] { 0, 2 }, Shown(menu.settingbuttons));
    }

    [Fact]
    public void MenuMusicSwitchesClipsOnItsTimeline()
    {
        Game.Load("Menu");
        var source = Scenes.menuMusic.GetComponent<AudioSource>();
        Assert.Equal("menu", source.clip.name);
        Assert.True(source.isPlaying);
        // By six seconds the second clip plays at half volume, and 1.5 seconds later the first
        // clip is back at full volume.
        Frames.Run(6);
        Assert.Equal("menu2", source.clip.name);
        Assert.Equal(0.5f, source.volume);
        Frames.Run(1.5f);
        Assert.Equal("menu", source.clip.name);
        Assert.Equal(1f, source.volume);
    }

    [Fact]
    public void VolumeSettingsSilencesItsSoundForZeroAndBringsItBackForOne()
    {
        Game.Load("Menu");
        var sound = Scenes.volume.GetComponent<AudioSource>();
        Frames.Step();
        Assert.True(sound.enabled);
        // Each change pairs a new volumeSound with flag set to false, and the sound's enabled
        // state is expected to follow on the next frame.
        VolumeSettings.volumeSound = 0;
        VolumeSettings.flag = false;
        Frames.Step();
        Assert.False(sound.enabled);
        VolumeSettings.volumeSound = 1;
        VolumeSettings.flag = false;
        Frames.Step();
        Assert.True(sound.enabled);
    }

    [Fact]
    public void ShareStartsASendIntentWithTheGamesSubjectAndLink()
    {
        Game.Load("Menu");
        Scenes.share.shareText();
        // The stub's GetStatic keeps one object per class and field name in a static dictionary,
        // so this is the same activity the share call used. Its calls pile up across tests, hence
        // Last().
        var activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        var (method, args) = activity.calls.Last();
        Assert.Equal("startActivity", method);
        var intent = (AndroidJavaObject)args[0];
        Assert.Equal("android.content.Intent", intent.className);
        // In the stub, GetStatic<string> returns the class and field name joined by a dot, which
        // is why the expected strings hold names such as android.content.Intent.ACTION_SEND; the
        // trailing space in EXTRA_TEXT is part of the match.
        var calls = intent.calls.Select(c => c.method + ":" + string.Join("|", c.args)).ToList();
        Assert.Equal(new[]
        {
            "setAction:android.content.Intent.ACTION_SEND",
            "setType:text/plain",
            "putExtra:android.content.Intent.EXTRA_SUBJECT|New York Super Hero City Flying Battle Free Games",
            "putExtra:android.content.Intent.EXTRA_TEXT|https://play.google.com/store/apps/details?id=com.example.app ",
        }, calls);
    }

    [Fact]
    public void TouchpadTurnsTheCameraBothWaysAroundThePlayerAndHoldsThePitch()
    {
        Game.Load("ShieldPower");
        var camera = Scenes.touchpad.transform;
        var player = GameObject.FindGameObjectWithTag("Player").transform.position;
        float radius = Vector3.Distance(camera.position, player);
        InputManager.SetAxis("Touchpad", "Horizontal", 1);
        Frames.Run(0.2f);
        InputManager.SetAxis("Touchpad", "Horizontal", 0);
        // Full horizontal input for 0.2 s gives 10 degrees of yaw, or 50 degrees per second, and
        // the unchanged distance shows the camera orbits the player.
        Assert.Equal(10, camera.localEulerAngles.y, 2);
        Assert.Equal(radius, Vector3.Distance(camera.position, player), 3);
        InputManager.SetAxis("Touchpad", "Vertical", 1);
        Frames.Step();
        // Vertical input of 1 drives the pitch negative, and eulerAngles reports it within 0 to
        // 360, so −12 reads as 348 and −60 as 300.
        Assert.Equal(360 - 12, camera.localEulerAngles.x, 2);
        Frames.Run(0.2f);
        InputManager.SetAxis("Touchpad", "Vertical", 0);
        Assert.Equal(360 - 60, camera.localEulerAngles.x, 2);
        Assert.Equal(10, camera.localEulerAngles.y, 2);
        InputManager.SetAxis("Touchpad", "Horizontal", -1);
        Frames.Run(0.4f);
        InputManager.SetAxis("Touchpad", "Horizontal", 0);
        // Input of −1 for 0.4 s takes the yaw back 20 degrees, from 10 to 350 after wrapping.
        Assert.Equal(350, camera.localEulerAngles.y, 2);
        Assert.Equal(radius, Vector3.Distance(camera.position, player), 3);
    }

    internal static int[] Shown(GameObject[] objects) =>
        Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();
}
