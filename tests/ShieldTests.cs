/*
 * Throws the shield on levels 3, 4 and 9 and checks flames, fail and complete panels, cameras and
 * the attack button that DistanceCheck shows. Throw presses the button and steps until the shield
 * is put away, so throws can be counted one at a time.
 */
using UnityEngine;
using Xunit;

public class ShieldTests
{
    static GameMangr game => Scenes.game;

    /// <summary>Presses the shield attack button and runs frames until the shield is put away.</summary>
    static void Throw()
    {
        game.shieldFire();
        Assert.False(game.specialLevel3Camera.activeSelf || game.vThirdPersonCam.activeSelf);
        Assert.False(game.PlayerFightingBtns[2].activeSelf);
        Frames.Step();
        // The loop is capped at 1500 frames, so a shield that never comes back ends the loop and
        // fails the next assert instead of hanging the test.
        for (int i = 0; i < 1500 && game.shieldPlayerFollow.activeSelf; i++) Frames.Step();
        Assert.False(game.shieldPlayerFollow.activeSelf);
    }

    [Fact]
    public void FourHitsOnLevelFourLightTheFlamesAndBringTheHelicopterDown()
    {
        Game.Load("GamePlay", 4);
        Frames.Run(4);
        var helicopter = game.helicopter;
        var flames = helicopter.GetComponent<ShieldCOllide>().FireFlame;
        // Each of the first three hits lights one more flame, and after each one the shield
        // follows the player within 2.5 units with the level-3 camera on.
        for (int hit = 1; hit <= 3; hit++)
        {
            Throw();
            Assert.Equal(hit, MenuTests.Shown(flames).Length);
            Assert.True(Vector3.Distance(game.shieldPlayerFollow.transform.position, game.player.transform.position) < 2.5f);
            Assert.True(game.specialLevel3Camera.activeSelf);
            Assert.False(game.PlayerFightingBtns[2].activeSelf);
            Assert.False(GameMangr.ShieldAttackBtnStatusFar);
            Assert.False(game.shieldCheckBackCOllider.activeSelf);
        }
        Assert.True(helicopter.GetComponent<BezierMover>().enabled);
        Throw();
        // The fourth hit lights all four flames, swaps BezierMover for FallDown and turns off
        // DistanceCheck; the complete panel appears only 2.2 seconds later.
        Assert.Equal(new[] { 0, 1, 2, 3 }, MenuTests.Shown(flames));
        Assert.True(helicopter.GetComponent<FallDown>().enabled);
        Assert.False(helicopter.GetComponent<BezierMover>().enabled);
        Assert.False(game.player.GetComponent<DistanceCheck>().enabled);
        Assert.False(Scenes.levelComplete.levelCompletePanel.activeSelf);
        Frames.Run(2.2f);
        Assert.True(Scenes.levelComplete.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void LevelThreeFailsAfterTheSecondThrow()
    {
        Game.Load("GamePlay", 3);
        Frames.Run(7);
        Throw();
        // Level 3 allows two throws: after the first nothing has failed and button 9 is showing,
        // and after the second the fail panel shows with no flame lit.
        Assert.False(Scenes.levelComplete.levelFailPanel.activeSelf);
        Assert.True(game.PlayerFightingBtns[9].activeSelf);
        Assert.False(game.PlayerFightingBtns[2].activeSelf);
        Throw();
        Assert.True(Scenes.levelComplete.levelFailPanel.activeSelf);
        Assert.Empty(MenuTests.Shown(game.helicopter.GetComponent<ShieldCOllide>().FireFlame));
    }

    [Fact]
    public void LevelNineIsWonAfterTheThirdThrowAtTheTarget()
    {
        Game.Load("GamePlay", 9);
        Frames.Run(1);
        Throw();
        Throw();
        Assert.False(Scenes.levelComplete.levelCompletePanel.activeSelf);
        Assert.True(game.vThirdPersonCam.activeSelf);
        Throw();
        // The complete panel is expected only one frame after the third throw ends.
        Frames.Step();
        Assert.True(Scenes.levelComplete.levelCompletePanel.activeSelf);
        Assert.False(game.shieldCheckBackCOllider2.activeSelf);
    }

    [Fact]
    public void DistanceCheckShowsTheButtonOnlyWithinReachAndNotWhileTheShieldIsOut()
    {
        Game.Load("GamePlay", 4);
        Frames.Run(4);
        var helicopter = game.helicopter;
        var button = game.PlayerFightingBtns[9];
        helicopter.GetComponent<BezierMover>().enabled = false;
        // At 59 units ahead the button shows and at 61 it does not, so the reach limit lies
        // between them. With ShieldAttackBtnStatusFar set, the button stays hidden even at
        // distance zero.
        helicopter.transform.position = game.player.transform.position + new Vector3(0, 0, 59);
        Frames.Step();
        Assert.True(button.activeSelf);
        helicopter.transform.position = game.player.transform.position + new Vector3(0, 0, 61);
        Frames.Step();
        Assert.False(button.activeSelf);
        GameMangr.ShieldAttackBtnStatusFar = true;
        helicopter.transform.position = game.player.transform.position;
        Frames.Step();
        Assert.False(button.activeSelf);
    }
}
