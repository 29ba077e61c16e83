/*
 * Checks the scripted movers (two spinners, the space ship, FallDown, BezierMover and the rocket)
 * by running Frames and comparing positions and angles against expected numbers.
 */
using UnityEngine;
using Xunit;

public class MoverTests
{
    [Fact]
    public void SpinnersTurnAboutYAtTheirRates()
    {
        Game.Load("Menu");
        var n2 = Scenes.n2.transform;
        float before = n2.localEulerAngles.y;
        Frames.Step();
        // One Step turns the spinner 10 degrees back; adding 360 before the modulo keeps the
        // expected value in eulerAngles' 0 to 360 range.
        Assert.Equal((before - 10 + 360) % 360, n2.localEulerAngles.y, 2);
        Game.Load("ShieldPower");
        var shield = Scenes.rotateShield.transform;
        before = shield.localEulerAngles.y;
        Frames.Step();
        Assert.Equal((before - 60 + 360) % 360, shield.localEulerAngles.y, 2);
    }

    [Fact]
    public void SpaceShipMovesForwardForFiveSecondsThenStops()
    {
        Game.Load("GamePlay", 1);
        var ship = Scenes.game.SpaceShip.transform;
        Frames.Run(5.1f);
        Assert.Equal(10 + 25, ship.position.z, 0);
        // Two more seconds must leave z unchanged, so the ship's motion stops at five seconds.
        Frames.Run(2);
        Assert.Equal(10 + 25, ship.position.z, 0);
    }

    [Fact]
    public void FallDownDropsAlongItsOwnTiltedAxis()
    {
        Game.Load("GamePlay");
        var helicopter = Scenes.game.helicopter;
        helicopter.SetActive(true);
        helicopter.GetComponent<FallDown>().enabled = true;
        Frames.Run(1);
        // One second of FallDown lowers y from 15 to 5, while z ends just under 30, the small
        // drift that a tilted drop axis adds.
        Assert.Equal(15 - 10, helicopter.transform.position.y, 1);
        Assert.InRange(helicopter.transform.position.z, 29.9f, 29.999f);
    }

    [Fact]
    public void BezierMoverFollowsItsCurveAndStartsOver()
    {
        Game.Load("GamePlay");
        var helicopter = Scenes.game.helicopter;
        helicopter.SetActive(true);
        helicopter.GetComponent<BezierMover>().enabled = true;
        Frames.Run(2.5f);
        var quarter = helicopter.transform.position;
        // 0.5625 is (1 − 0.25)² and 0.4375 is the rest, so the expected height matches weights a
        // quarter of the way along; ten more seconds then bring it back to the same point.
        Assert.Equal(21.5625f, quarter.x, 0.01f);
        Assert.Equal(15 * 0.4375f + 25 * 0.5625f, quarter.y, 0.01f);
        Frames.Run(10);
        Assert.True(Vector3.Distance(quarter, helicopter.transform.position) < 0.05f);
    }

    [Fact]
    public void RocketFliesAfterItsDelayAndAHitSendsItBack()
    {
        Game.Load("GamePlay");
        var rocket = Scenes.rocket.transform;
        var launch = rocket.position;
        Frames.Run(1.9f);
        Assert.Equal(launch, rocket.position);
        Frames.Run(1);
        Assert.InRange(rocket.position.z, launch.z + 4, launch.z + 5);
        Frames.Run(3);
        var explosion = GameObject.FindGameObjectWithTag("Explosion");
        // The explosion is expected near z −82, with the rocket already back at its launch point.
        Assert.InRange(explosion.transform.position.z, -83, -81);
        Assert.Equal(launch, rocket.position);
        Frames.Run(2);
        Assert.Equal(launch, rocket.position);
    }
}
