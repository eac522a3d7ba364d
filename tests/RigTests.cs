/*
 * Tests each standalone rig apart from the menu: every test clears the scene, builds objects with
 * rigid bodies, sets the rig's fields, and steps frames, key presses and touches through the
 * host's Engine. Spawned copies are found by Instantiate's "(Clone)" name. Expected velocities are
 * worked out from the rigs' own numbers, such as launch height and gravity.
 */
using System;
using System.IO;
using System.Linq;
using Braverix.Assets.Crossbow;
using UnityEngine;
using Xunit;

/// <summary>Each rig on an object in an empty scene, as a developer would press Play on it.</summary>
public class RigTests
{
    /// <summary>
    /// These tests do not use Game and engine state is static, so objects from an earlier test are
    /// destroyed and timeScale, which BallT and the Launcher test change, goes back to 1.
    /// </summary>
    public RigTests()
    {
        foreach (GameObject o in Engine.Objects.ToArray()) UnityEngine.Object.Destroy(o);
        Time.timeScale = 1;
    }

    static GameObject Body(string name, Vector3 position = default)
    {
        var o = new GameObject(name);
        o.AddComponent<Rigidbody>();
        o.transform.position = position;
        return o;
    }

    /// <summary>
    /// Copies of the object handed to Engine.Prefab are named with "(Clone)" added, which is what
    /// Copy looks for.
    /// </summary>
    static GameObject Prefab(string name)
    {
        GameObject o = Body(name);
        Engine.Prefab(o);
        return o;
    }

    static GameObject Copy(string name) => GameObject.Find(name + "(Clone)");
    static Vector3 Velocity(GameObject o) => o.GetComponent<Rigidbody>().velocity;
    static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.01f, expected + 0.01f);

    /// <summary>
    /// A ball moving at (2, 0, 2) with gravity -10 and bounciness 0.5; only Drag differs between
    /// callers.
    /// </summary>
    static physics Falling(float drag)
    {
        GameObject ball = Body("Ball");
        ball.GetComponent<Rigidbody>().velocity = new Vector3(2, 0, 2);
        var rig = ball.AddComponent<physics>();
        rig.gravity = -10;
        rig.Drag = drag;
        rig.P = 1;
        rig.bounciness = 0.5;
        return rig;
    }

    [Fact]
    public void PhysicsFallsWithGravityDragsAndBounces()
    {
        physics free = Falling(0), dragged = Falling(0.1f);
        Engine.Frames(11);
        // Eleven frames bring the undragged ball to a vertical speed of -2.
        Near(-2, Velocity(free.gameObject).y);
        Vector3 slow = Velocity(dragged.gameObject);
        // Drag slows every axis, yet x stays positive.
        Assert.True(slow.y > -2 && slow.x < 2 && slow.z < 2 && slow.x > 0);
        // A ground touch then one frame bounces it: -2 x -0.5 = 1.
        Engine.Collide(free.gameObject, new GameObject("Ground"));
        Engine.Frames(1);
        Near(1, Velocity(free.gameObject).y);
    }

    [Fact]
    public void Test4LaunchesATest3BallToItsHeight()
    {
        GameObject ball = Prefab("Ball");
        var fall = ball.AddComponent<Test3>();
        fall.gravity = -10;
        fall.bounciness = 0.5;
        var rig = new GameObject("Launcher").AddComponent<Test4>();
        rig.Ball = ball;
        rig.Gravity = -10;
        rig.height = 5;
        rig.distance = 10;
        // For height 5 under gravity 10 the upward speed is √(2 x 10 x 5) = 10, stored as
        // OVelocity; flight takes 2 x 10 / 10 = 2 s, so distance 10 needs 5 across.
        Engine.Frames(1);
        Assert.Equal(new Vector3(5, 0, 0), Velocity(Copy("Ball")));
        Assert.Equal(10, Copy("Ball").GetComponent<Test3>().OVelocity);
        Engine.Frames(60);
        // Over 60 frames the peak comes within 4.9 to 5.2 of the height asked.
        Assert.InRange(Copy("Ball").GetComponent<Test3>().maxHeight, 4.9, 5.2);
        float falling = Velocity(Copy("Ball")).y;
        // A Grond touch reverses and halves the vertical speed.
        Engine.Collide(Copy("Ball"), new GameObject("Grond"));
        Engine.Frames(1);
        Near(-0.5f * falling, Velocity(Copy("Ball")).y);
    }

    [Fact]
    public void TestDrawsThePathMovesTheMarkerAndLaunches()
    {
        GameObject ball = Prefab("Ball");
        var fall = ball.AddComponent<Test3>();
        fall.Drag = 1;
        fall.P = 1;
        var rig = new GameObject("Launcher").AddComponent<Test>();
        rig.ball = ball;
        rig.height = new GameObject("Height");
        rig.height.transform.position = new Vector3(0, 5, 0);
        rig.target = new GameObject("Target").transform;
        rig.target.position = new Vector3(4, 0, 8);
        // Console output is captured to count the DrawLine lines, and finally restores it for
        // later tests.
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { Engine.Frames(1); }
        finally { Console.SetOut(console); }
        Assert.Equal(30, output.ToString().Split('\n').Count(l => l.StartsWith("DrawLine")));
        // The height marker moves to the midpoint between the launcher at the origin and the
        // target (4, 0, 8), at height 5.
        Assert.Equal(new Vector3(2, 5, 4), rig.height.transform.position);
        Assert.Equal(5, rig.h);
        Engine.PressKey(KeyCode.Space);
        Engine.Frames(1);
        // up = √(2 x 9.81 x 5) ≈ 9.90 and flight ≈ 2.02 s, so x ≈ 1.98 and z ≈ 3.96.
        float up = Mathf.Sqrt(2 * 9.81f * 5), flight = 2 * up / 9.81f;
        Near(4 / flight, Velocity(Copy("Ball")).x);
        Near(8 / flight, Velocity(Copy("Ball")).z);
        Near(up, Velocity(Copy("Ball")).y);
        Near(up, (float)Copy("Ball").GetComponent<Test3>().OVelocity);
    }

    [Fact]
    public void Test2FiresOnceAtItsVelocity()
    {
        var rig = new GameObject("Launcher").AddComponent<Test2>();
        rig.ball = Prefab("Ball");
        rig.target = new GameObject("Target");
        rig.heightind = new GameObject("Height");
        rig.velocity = new Vector3(1, 2, 3);
        // Space is pressed on two frames, yet only one ball exists, at the velocity set.
        Engine.PressKey(KeyCode.Space);
        Engine.Frames(1);
        Engine.PressKey(KeyCode.Space);
        Engine.Frames(1);
        Assert.Equal(new Vector3(1, 2, 3), Velocity(Copy("Ball")));
        Assert.Single(Engine.Objects, o => o.name == "Ball(Clone)");
    }

    [Fact]
    public void BallTSlowsTheGameAddsGravityAndLandsOnGrond()
    {
        var ball = Body("Ball").AddComponent<BallT>();
        ball.gravity = -10;
        // After 21 frames the game runs at 0.1 and the ball falls at -0.4.
        Engine.Frames(21);
        Assert.Equal(0.1f, Time.timeScale);
        Near(-0.4f, Velocity(ball.gameObject).y);
        // The touch acts at once, with no frame: vertical speed 0 and startTime set to fixedTime.
        Engine.Collide(ball.gameObject, new GameObject("Grond"));
        Assert.Equal(0, Velocity(ball.gameObject).y);
        Assert.Equal(Time.fixedTime, ball.startTime);
        Engine.Frames(10);
        Near(-0.2f, Velocity(ball.gameObject).y);
    }

    [Fact]
    public void BallTestLaunchesAlongItsForwardAndEscapeResetsTheBall()
    {
        var rig = new GameObject("Launcher").AddComponent<BallTest>();
        rig.Ball = Prefab("Ball");
        rig.Rotx = 10;
        rig.force = 1000;
        // The first frame comes before Space; the launch then follows the rig's forward, tilted by
        // Rotx 10, at 0.4 times it.
        Engine.Frames(1);
        Engine.PressKey(KeyCode.Space);
        Engine.Frames(1);
        Vector3 forward = rig.transform.forward * 0.4f;
        Near(forward.y, Velocity(Copy("Ball")).y);
        Near(forward.z, Velocity(Copy("Ball")).z);
        // Escape puts the ball back at (0, 0.03, 0) with its x tilt of 10.
        Engine.PressKey(KeyCode.Escape);
        Engine.Frames(1);
        Assert.Equal(new Vector3(0, 0.03f, 0), Copy("Ball").transform.position);
        Near(10, Copy("Ball").transform.eulerAngles.x);
    }

    [Fact]
    public void LauncherCopiesItsBallAtItsPose()
    {
        var rig = new GameObject("Launcher").AddComponent<Launcher>();
        rig.Ball = Prefab("Ball");
        rig.transform.position = new Vector3(1, 2, 3);
        rig.transform.eulerAngles = new Vector3(0, 90, 0);
        Engine.PressKey(KeyCode.Space);
        Engine.Frames(1);
        Assert.Equal(new Vector3(1, 2, 3), Copy("Ball").transform.position);
        Near(90, Copy("Ball").transform.eulerAngles.y);
        Time.timeScale = 0.5f; // one of the next two frames has no physics step
        Engine.PressKey(KeyCode.Space);
        Engine.Frames(1);
        Engine.PressKey(KeyCode.Space);
        Engine.Frames(1);
        // Three copies show that both presses fire.
        Assert.Equal(3, Engine.Objects.Count(o => o.name == "Ball(Clone)"));
    }

    [Fact]
    public void PaddlesFollowTheBallAndPushItBack()
    {
        GameObject ball = Body("Ball", new Vector3(0, 2, 3));
        ball.AddComponent<Ball>();
        GameObject left = Body("AI(1)", new Vector3(-5, 0, 0)), right = Body("AI(2)", new Vector3(5, 0, 0));
        left.AddComponent<AI>().ball = ball;
        // One frame moves the left paddle to the ball's y and z while keeping its x; the right
        // paddle has no AI.
        Engine.Frames(1);
        Assert.Equal(new Vector3(-5, 2, 3), left.transform.position);
        ball.GetComponent<Rigidbody>().velocity = new Vector3(-1, 0, 0);
        // A touch sends the ball away from that paddle at speed 4: (-1, 0, 0) becomes (4, 0, 0),
        // then (-4, 0, 0).
        Engine.Collide(ball, left);
        Assert.Equal(new Vector3(4, 0, 0), Velocity(ball));
        Engine.Collide(ball, right);
        Assert.Equal(new Vector3(-4, 0, 0), Velocity(ball));
    }

    [Fact]
    public void CrossbowShootsAnArrowAlongItsOwnForward()
    {
        var bow = new GameObject("Crossbow").AddComponent<CrossbowShoot>();
        bow.arrowPrefab = Prefab("Arrow");
        bow.transform.eulerAngles = new Vector3(0, 90, 0);
        Engine.PressButton("Fire1");
        Engine.Frames(1);
        // Turned 90 degrees, the bow shoots along +x at 2.
        Near(2, Velocity(Copy("Arrow")).x);
        Near(0, Velocity(Copy("Arrow")).z);
        // The old arrow goes so that Copy finds the new one.
        UnityEngine.Object.Destroy(Copy("Arrow"));
        // With a nock set, the arrow starts there and flies along the unturned nock's forward, +z.
        bow.arrowLocation = new GameObject("Nock").transform;
        bow.arrowLocation.position = new Vector3(0, 1, 0);
        Engine.PressButton("Fire1");
        Engine.Frames(1);
        Assert.Equal(new Vector3(0, 1, 0), Copy("Arrow").transform.position);
        Near(2, Velocity(Copy("Arrow")).z);
    }

    [Fact]
    public void MoveSlidesUntilItsFirstTouch()
    {
        var mover = new GameObject("Mover").AddComponent<move>();
        mover.transform.eulerAngles = new Vector3(0, 90, 0);
        // Turned 90 degrees, three frames move it 0.3 toward -z; after a wall touch three more
        // frames leave it where it is.
        Engine.Frames(3);
        Near(-0.3f, mover.transform.position.z);
        Engine.Collide(mover.gameObject, new GameObject("Wall"));
        Engine.Frames(3);
        Near(-0.3f, mover.transform.position.z);
    }
}
