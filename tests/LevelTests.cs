/*
 * Loads Level1 directly and checks the level's scripts: aiming, camera moves, firing balls with
 * the Power slider, pausing, moving obstacles, and how cups and targets count a ball's touches
 * before going to the next level or back to main. The host's hit command reports touches, and
 * waits advance the game, so every timing here is counted in waits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : Game
{
    public LevelTests() => Run("load Level1");

    static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.05f, expected + 0.05f);

    static GameObject Fire()
    {
        Run("click Fire", "wait 1");
        // Last returns the newest ball, because earlier balls may still be in the scene.
        return System.Linq.Enumerable.Last(Engine.Objects, o => o.name == "Ball(Clone)");
    }

    [Fact]
    public void AimButtonsTurnTheAimerWhileHeldAndOthersDoNothing()
    {
        // UP held for 50 waits tilts the aimer to 330, that is -30 degrees, and the 10 waits after
        // release show that the turn stops.
        Run("hold UP", "wait 50", "release UP", "wait 10");
        Near(330, Obj("Aimer").transform.eulerAngles.x);
        var other = new GameObject("Other");
        // A second Aim points at the same aimer; holding its own object leaves the aimer unchanged
        // on both axes.
        other.AddComponent<Aim>().aim = Obj("Aimer");
        Run("hold Other", "wait 50");
        Near(330, Obj("Aimer").transform.eulerAngles.x);
        Near(0, Obj("Aimer").transform.eulerAngles.y);
    }

    [Fact]
    public void CameraButtonsTurnAndMoveTheCamera()
    {
        // Right (1) held for 50 waits turns the camera 30 degrees.
        Run("hold Right (1)", "wait 50", "release Right (1)");
        Near(30, Obj("Main Camera").transform.eulerAngles.y);
        Run("hold UPM", "wait 50", "release UPM");
        Near(3.3f, Obj("Main Camera").transform.position.y);
    }

    [Fact]
    public void FireLaunchesABallAlongTheAimerByTheSliderAndRemovesItLater()
    {
        // Right turns the aimer to yaw 30; at power 5 the ball flies at twice the aimer's forward
        // and faces the same way.
        Run("hold Right", "wait 50", "release Right", "slide Power = 5");
        GameObject ball = Fire();
        Vector3 velocity = ball.GetComponent<Rigidbody>().velocity, forward = Obj("Aimer").transform.forward;
        Near(2 * forward.x, velocity.x);
        Near(2 * forward.z, velocity.z);
        Near(30, ball.transform.eulerAngles.y);
        Run("slide Power = 8");
        Assert.True(Fire().GetComponent<Rigidbody>().velocity.z > velocity.z);
        // Counting waits from the first ball's click, 1 + 1 + 497 = 499 leave it in place and the
        // 500th removes it.
        Run("wait 497");
        Assert.True(ball != null);
        Run("wait 1");
        Assert.True(ball == null);
    }

    [Fact]
    public void PauseStopsTheGameAndResumes()
    {
        GameObject ball = Fire();
        Run("click Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Obj("PAuse").activeSelf);
        Vector3 mover = Obj("Mover").transform.position, flying = ball.transform.position;
        // While paused, neither the mover nor the flying ball changes over 20 waits.
        Run("wait 20");
        Assert.Equal(mover, Obj("Mover").transform.position);
        Assert.Equal(flying, ball.transform.position);
        Run("click Pause", "wait 20");
        Assert.False(Obj("PAuse").activeSelf);
        Assert.NotEqual(mover, Obj("Mover").transform.position);
    }

    [Fact]
    public void MenuLoadsMain()
    {
        Run("click Menu");
        Assert.Equal("main", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void CupNeedsExactlyTheCountOfTouches()
    {
        Fire();
        // A cup touched with no prior touches loads nothing.
        Run("hit Ball(Clone), Cup");
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        // The wall is made a trigger, and its touches still count.
        Obj("Wall").GetComponent<Collider>().isTrigger = true;
        Run("hit Ball(Clone), Wall", "hit Ball(Clone), Wall");
        Assert.Equal(2, Obj("Ball(Clone)").GetComponent<Hitcount>().hitcount);
        // Two touches at the cup load nothing; the floor removes that ball after 25 waits, so the
        // next Fire makes a new one.
        Run("hit Ball(Clone), Cup", "hit Ball(Clone), Floor", "wait 25");
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        Fire();
        // One touch, then the cup, loads Level2.
        Run("hit Ball(Clone), Wall", "hit Ball(Clone), Cup");
        Assert.Equal("Level2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TargetNeedsEnoughTouchesUnlessTheBallCountsNone()
    {
        Fire();
        Run("hit Ball(Clone), Target");
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        Run("hit Ball(Clone), Wall", "hit Ball(Clone), Wall", "hit Ball(Clone), Target");
        Assert.Equal("Level2", SceneManager.GetActiveScene().name);
        // An object tagged Ammo carries no hit count, and its touch on Level2's target loads main.
        new GameObject("Ammo") { tag = "Ammo" };
        Run("hit Ammo, Target");
        Assert.Equal("main", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MoverTurnsBackPastStopAndSpinnerTurns()
    {
        // After 50 waits the mover is at x -3 and the spinner at 45.9 degrees, about 0.92 per
        // wait; 50 more bring the mover back to -2.
        Run("wait 50");
        Near(-3, Obj("Mover").transform.position.x);
        Near(45.9f, Obj("Spinner").transform.eulerAngles.y);
        Run("wait 50");
        Near(-2, Obj("Mover").transform.position.x);
    }

    [Fact]
    public void TouchPlaysTheSoundForAFewTenths()
    {
        GameObject ball = Fire();
        Run("hit Ball(Clone), Floor");
        Assert.True(ball.GetComponent<AudioSource>().isPlaying);
        // The sound has stopped within 15 waits of the touch.
        Run("wait 15");
        Assert.False(ball.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void FloorRemovesTheBallHalfASecondLater()
    {
        GameObject ball = Fire();
        // The ball is removed on the 25th wait after touching the floor.
        Run("hit Ball(Clone), Floor", "wait 24");
        Assert.True(ball != null);
        Run("wait 1");
        Assert.True(ball == null);
    }
}
