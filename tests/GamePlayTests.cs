/*
 * Drives the GamePlay and LevelSelection scenes by calling GameMangr's button handlers and setting
 * its static signal fields, then steps Frames and checks scene names, PlayerPrefs, Time.timeScale,
 * panels and components. Each test begins with Game.Load, which clears PlayerPrefs and the statics
 * kept between scenes. The game property reads Scenes.game on every access, so after a reload it
 * gives whatever manager Scenes holds at that moment.
 */
using Invector.CharacterController;
using UnityEngine;
using Xunit;

public class GamePlayTests
{
    static GameMangr game => Scenes.game;

    [Fact]
    public void PickingALevelStoresItAndRestartReplaysIt()
    {
        Game.Load("LevelSelection");
        Scenes.levelSelection.levelSelect(6);
        // SceneManager.LoadScene only records the scene to build, so each scene name is checked
        // after a Frames.Step, by which time the switch is expected to have happened.
        Frames.Step();
        Assert.Equal(6, PlayerPrefs.GetInt("Level"));
        Assert.Equal("GamePlay", Game.Scene);
        // Restart is expected to pass through LevelSelection for exactly one frame and reach
        // GamePlay on the next, leaving LevelSelection.restart at 0 and the stored level
        // unchanged.
        game.OnRestart();
        Frames.Step();
        Assert.Equal("LevelSelection", Game.Scene);
        Frames.Step();
        Assert.Equal("GamePlay", Game.Scene);
        Assert.Equal(0, LevelSelection.restart);
        Assert.Equal(6, PlayerPrefs.GetInt("Level"));
    }

    /// <summary>
    /// Levels 4 and 8 reuse the markers of levels 3 and 1, and level 10 has a tag of its own
    /// pattern; each tag is matched exactly as written.
    /// </summary>
    [Theory]
    [InlineData(1, "Lvl1NewPos"), InlineData(2, "Lvl2NewPos"), InlineData(3, "Lvl3NewPos"), InlineData(4, "Lvl3NewPos"), InlineData(5, "Lvl5NewPos")]
    [InlineData(6, "Lvl6NewPos"), InlineData(7, "Lvl7NewPos"), InlineData(8, "Lvl1NewPos"), InlineData(9, "Lvl9NewPos"), InlineData(10, "PlayerPos10")]
    public void EachLevelPlacesThePlayerAndReleasesItAfterTheIntro(int level, string marker)
    {
        Game.Load("GamePlay", level);
        var player = game.player;
        Assert.Equal(GameObject.FindGameObjectWithTag(marker).transform.position, player.transform.position);
        // Twenty seconds of frames covers the intro; after it the controller must be enabled and
        // the rigidbody no longer kinematic.
        Frames.Run(20);
        Assert.True(player.GetComponent<vThirdPersonController>().enabled);
        Assert.False(player.GetComponent<Rigidbody>().isKinematic);
        if (level == 3) Assert.Equal("YOU  HAVE  2  CHANCE  TO  THROW  SHIELD  TOWARDS  THE  HELICOPTER  ", game.InfoText.text);
    }

    [Fact]
    public void WithNoLevelStoredThePlayerStaysWhereTheScenePutIt()
    {
        Game.Load("GamePlay");
        Frames.Run(20);
        // With PlayerPrefs cleared and no Level set, the player keeps the scene's start position
        // and is not released even after twenty seconds.
        Assert.Equal(new Vector3(0, 0, -20), game.player.transform.position);
        Assert.False(game.player.GetComponent<vThirdPersonController>().enabled);
    }

    [Fact]
    public void PauseFreezesAndShowsTheBannerAndResumeUndoesIt()
    {
        Game.Load("GamePlay", 1);
        game.OnPause();
        Assert.Equal(0, Time.timeScale);
        Assert.True(game.pausePanel.activeSelf);
        Assert.False(game.miniMap.activeSelf);
        Assert.Equal(new[] { "defaultBanner" }, admob.Admob.Instance().banners);
        // While timeScale is 0 the intro is expected not to finish, so the controller stays
        // disabled through these twenty seconds.
        Frames.Run(20);
        Assert.False(game.player.GetComponent<vThirdPersonController>().enabled);
        game.OnResume();
        Assert.Equal(1, Time.timeScale);
        Assert.False(game.pausePanel.activeSelf);
        Assert.True(game.miniMap.activeSelf);
        Assert.Empty(admob.Admob.Instance().banners);
    }

    [Theory]
    [InlineData("OnHome", "Menu"), InlineData("OnRestart", "GamePlay"), InlineData("OnNext", "LevelSelection")]
    public void LeavingFromPauseUnfreezesAndLoadsItsScene(string button, string scene)
    {
        Game.Load("GamePlay", 2);
        Frames.Run(20);
        var player = game.player;
        game.OnPause();
        // The handler is looked up by name through reflection; if one of these public methods is
        // renamed, GetMethod returns null and Invoke throws NullReferenceException.
        typeof(GameMangr).GetMethod(button).Invoke(game, null);
        Assert.Equal(1, Time.timeScale);
        // Before any frame runs, time is already unfrozen, the player is kinematic again and the
        // banner is gone; the scene changes only after Frames.Run.
        Assert.True(player.GetComponent<Rigidbody>().isKinematic);
        Assert.Empty(admob.Admob.Instance().banners);
        Frames.Run(0.1f);
        Assert.Equal(scene, Game.Scene);
    }

    [Fact]
    public void FlyingSwapsTheControlsAndLandingRestoresThem()
    {
        Game.Load("GamePlay", 1);
        Frames.Run(20);
        var player = game.player;
        game.flyOn();
        Assert.Equal(new[] { 0, 1 }, MenuTests.Shown(game.Fires));
        Assert.True(game.Helipanel.activeSelf);
        Assert.True(game.Cameras[0].activeSelf);
        Assert.False(game.Cameras[1].activeSelf);
        Assert.False(player.GetComponent<vMeleeManager>().enabled);
        Assert.Equal(1, HelicopterController.TestABc);
        Frames.Run(4);
        Assert.True(player.transform.GetChild(0).gameObject.activeSelf);
        // OnGroundTrue acts as a signal: one Step must consume it, reset it to 0 and undo what
        // flyOn set up.
        GameMangr.OnGroundTrue = 1;
        Frames.Step();
        Assert.Equal(0, GameMangr.OnGroundTrue);
        Assert.Empty(MenuTests.Shown(game.Fires));
        Assert.False(game.Helipanel.activeSelf);
        Assert.True(game.Cameras[1].activeSelf);
        Assert.True(player.GetComponent<vMeleeManager>().enabled);
        Assert.True(player.GetComponent<Animator>().enabled);
        Assert.False(player.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(game.PlayerFightingBtns[8].activeSelf);
        Assert.False(game.PlayerFightingBtns[9].activeSelf);
    }

    [Fact]
    public void PickupAndSparkSignalsAreHandledOnceAndCleared()
    {
        Game.Load("GamePlay", 1);
        // Both flags are one-shot signals. A value of 1 hides child 1 of both fire buttons and the
        // weapon positions, and 2 shows the children again. Each flag is reset to 0 within the
        // same frame.
        GameMangr.pickTrue = 1;
        GameMangr.fireSparkOff = 1;
        Frames.Step();
        Assert.Empty(MenuTests.Shown(game.weaponPos));
        Assert.False(game.Fires[0].transform.GetChild(1).gameObject.activeSelf);
        Assert.False(game.Fires[1].transform.GetChild(1).gameObject.activeSelf);
        Assert.Equal(0, GameMangr.pickTrue);
        Assert.Equal(0, GameMangr.fireSparkOff);
        GameMangr.fireSparkOff = 2;
        Frames.Step();
        Assert.True(game.Fires[0].transform.GetChild(1).gameObject.activeSelf);
        Assert.True(game.Fires[1].transform.GetChild(1).gameObject.activeSelf);
        Assert.Equal(0, GameMangr.fireSparkOff);
    }

    [Fact]
    public void TutorialWalksNineStepsOnTheFirstRunOnly()
    {
        Game.Load("GamePlay", 1);
        var tutorial = Scenes.tutorial;
        Assert.True(tutorial.tutorialObj.activeSelf);
        Assert.Equal(new[] { 0 }, MenuTests.Shown(tutorial.UserText));
        for (int step = 1; step < 9; step++)
        {
            tutorial.next();
            Assert.Equal(new[] { step }, MenuTests.Shown(tutorial.userButton));
        }
        tutorial.next();
        Assert.False(tutorial.tutorialObj.activeSelf);
        Assert.Empty(MenuTests.Shown(tutorial.UserText));
        // Restart here skips Game.Load, so nothing is reset. Scenes.tutorial is read again because
        // the scene was rebuilt, and the tutorial is expected to stay closed.
        game.OnRestart();
        Frames.Run(0.06f);
        Assert.Equal("GamePlay", Game.Scene);
        Assert.False(Scenes.tutorial.tutorialObj.activeSelf);
    }

    [Fact]
    public void LevelCompleteShowsTheFailAndCompletePanelsOnTheirSignals()
    {
        Game.Load("GamePlay", 1);
        var panels = Scenes.levelComplete;
        // Level 1 starts with LevelSelection.count at 1; setting it to 0 shows the complete panel
        // on the next frame, while levelFailStatus is cleared once the fail panel is up.
        Assert.Equal(1, LevelSelection.count);
        LevelComplete.levelFailStatus = 1;
        Frames.Step();
        Assert.True(panels.levelFailPanel.activeSelf);
        Assert.Equal(0, LevelComplete.levelFailStatus);
        Assert.False(panels.levelCompletePanel.activeSelf);
        LevelSelection.count = 0;
        Frames.Step();
        Assert.True(panels.levelCompletePanel.activeSelf);
    }
}
