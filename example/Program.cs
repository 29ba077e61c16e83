// Starts the game on the engine stand-in and plays as a player would: `dotnet run --project example -- 4`
// plays level 4 (the first argument, 1 to 10). After each press it prints what the game's code did.
using System;
using System.Linq;
using Invector.CharacterController;
using TouchControlsKit;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main(string[] args)
    {
        // The level is the first argument, 4 when none is given; an argument that is not a whole
        // number makes int.Parse throw.
        int level = args.Length > 0 ? int.Parse(args[0]) : 4;
        // Builders must be registered before any load. LoadScene only queues the scene, and the
        // next Step performs the pending load and runs the new objects' Awake and Start, which is
        // why each load below is followed by a Step.
        Scenes.Register();
        SceneManager.LoadScene(0);
        Frames.Step();
        var menu = Scenes.loading;
        Say($"menu: loading panel {menu.LoadingP.activeSelf}, main panel {menu.mainPanel.activeSelf}");
        Frames.Run(3.5f);
        Say($"after 3.5 s: loading panel {menu.LoadingP.activeSelf}, main panel {menu.mainPanel.activeSelf}");
        menu.settingspanelON();
        menu.backgroundSoundOff();
        menu.settingspanelON();
        menu.gameplaySOundoff();
        menu.settingspanelON();
        Say($"music and gameplay sound off, settings shows buttons {Shown(menu.settingbuttons)}; volume {AudioListener.volume}, HitSound {PlayerPrefs.GetInt("HitSound")}");
        menu.backgroundSoundON();
        Scenes.share.shareText();
        var activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        // The intent is the first argument of the latest call recorded on the current activity,
        // and each call recorded on the intent is printed with its arguments.
        var intent = (AndroidJavaObject)activity.calls.Last().args[0];
        Say("share: " + string.Join(", ", intent.calls.Select(c => c.method + "(" + string.Join(", ", c.args) + ")")));
        menu.rateus();
        Say("rate us opens " + Application.openedURL);

        // Scenes.touchpad is set only by the ShieldPower builder, so reading it after this Step
        // depends on the button having loaded that scene.
        menu.garageShield();
        Frames.Step();
        var camera = Scenes.touchpad.transform;
        // An axis keeps its last value, so it is held at 1 for 0.5 s (25 frames at 0.02 s) and
        // then set back to 0, which stops later frames from reading a swipe.
        InputManager.SetAxis("Touchpad", "Horizontal", 1);
        Frames.Run(0.5f);
        InputManager.SetAxis("Touchpad", "Horizontal", 0);
        Say($"{Scene()}: touchpad swiped, camera at {camera.position} facing {camera.localEulerAngles}");
        SceneManager.LoadScene("Menu");
        Frames.Step();

        Scenes.loading.play();
        Frames.Step();
        Say(Scene() + ": level " + level + " picked");
        Scenes.levelSelection.levelSelect(level);
        Frames.Step();
        Play(level);

        // game keeps this run's GameMangr. The restart builds a new one, so the presses after it
        // read Scenes.game again.
        var game = Scenes.game;
        game.OnRestart();
        Frames.Run(0.06f);
        // LevelSelection.Start clears restart and loads GamePlay when restart is 1, so after these
        // 3 frames the flag shows whether that Start has run.
        Say($"restart: {Scene()}, level {PlayerPrefs.GetInt("Level")}, restart flag {LevelSelection.restart}");
        Frames.Run(1);
        Scenes.game.OnNext();
        Frames.Step();
        Say("next: " + Scene());
        Scenes.levelSelection.levelSelect(level);
        Frames.Step();
        Scenes.game.OnHome();
        Frames.Step();
        Say($"home: {Scene()}, build index {SceneManager.GetActiveScene().buildIndex}");
    }

    static void Play(int level)
    {
        var game = Scenes.game;
        var player = game.player;
        // Levels 1 to 10 each map to a tag that GamePlay builds: 1 and 8 share Lvl1NewPos, 4 uses
        // Lvl3NewPos, 10 uses PlayerPos10. Level 6 reads Lvl6NewPos at (60, 0, 0), while a level
        // outside 1 to 10 finds no object and the transform read throws.
        string marker = level == 1 || level == 8 ? "Lvl1NewPos" : level == 4 ? "Lvl3NewPos" : level == 10 ? "PlayerPos10" : $"Lvl{level}NewPos";
        Say($"{Scene()}: level {PlayerPrefs.GetInt("Level")}, player at {player.transform.position}, {marker} at {GameObject.FindGameObjectWithTag(marker).transform.position}");
        // 20 s is 1000 frames.
        Frames.Run(20);
        Say($"after the intro: controller {player.GetComponent<vThirdPersonController>().enabled}, kinematic {player.GetComponent<Rigidbody>().isKinematic}, "
            + $"controls {game.cf2DualStackCanvas.activeSelf}, camera {game.vThirdPersonCam.activeSelf || game.specialLevel3Camera.activeSelf}, info \"{game.InfoText.text}\"");
        var tutorial = Scenes.tutorial;
        // Presses next until the tutorial object is off; if it is already off, no press is made.
        for (int step = 1; tutorial.tutorialObj.activeSelf; step++)
        {
            tutorial.next();
            Say($"tutorial next {step}: tutorial {(tutorial.tutorialObj.activeSelf ? "open" : "closed")}");
        }

        var done = Scenes.levelComplete;
        // Only levels 3, 4 and 9 throw, at most six times, and the loop stops once either panel
        // shows.
        for (int throws = 1; (level == 3 || level == 4 || level == 9) && throws <= 6; throws++)
        {
            if (done.levelCompletePanel.activeSelf || done.levelFailPanel.activeSelf) break;
            game.shieldFire();
            Frames.Step();
            // Waits up to 1500 frames (30 s) for the shield to go off, then 2.5 s more before
            // reporting.
            for (int i = 0; i < 1500 && game.shieldPlayerFollow.activeSelf; i++) Frames.Step();
            Frames.Run(2.5f);
            Say($"throw {throws}: shield back {!game.shieldPlayerFollow.activeSelf}, throws counted {GameMangr.ShieldCountL3}, flames {Shown(game.helicopter.GetComponent<ShieldCOllide>().FireFlame)}, "
                + $"helicopter falling {game.helicopter.GetComponent<FallDown>().enabled}, complete panel {done.levelCompletePanel.activeSelf}, fail panel {done.levelFailPanel.activeSelf}");
        }

        game.flyOn();
        Frames.Run(4.1f);
        Say($"fly: fires {Shown(game.Fires)}, flight panel {game.Helipanel.activeSelf}, flying camera {game.Cameras[0].activeSelf}, controller {player.GetComponent<vThirdPersonController>().enabled}, bottom collider {player.transform.GetChild(0).gameObject.activeSelf}");
        // The ground flag is set directly, as a landing would set it, and the next Step lets the
        // scripts react to it.
        GameMangr.OnGroundTrue = 1;
        Frames.Step();
        Say($"landed: fires {Shown(game.Fires)}, flight panel {game.Helipanel.activeSelf}, flying camera {game.Cameras[0].activeSelf}, controller {player.GetComponent<vThirdPersonController>().enabled}, button 9 {game.PlayerFightingBtns[9].activeSelf}");
        game.OnPause();
        Say($"pause: timeScale {Time.timeScale}, pause panel {game.pausePanel.activeSelf}, banners [{string.Join(", ", admob.Admob.Instance().banners)}]");
        game.OnResume();
        Say($"resume: timeScale {Time.timeScale}, pause panel {game.pausePanel.activeSelf}, banners [{string.Join(", ", admob.Admob.Instance().banners)}]");
    }

    static string Scene() => SceneManager.GetActiveScene().name;

    /// <summary>
    /// Gives the indices of the active objects: with 1 and 3 on, it prints [1 3].
    /// </summary>
    static string Shown(GameObject[] objects) =>
        "[" + string.Join(" ", Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf)) + "]";

    static void Say(string line) => Console.WriteLine("> " + line);
}
