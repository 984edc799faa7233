/*
 * These tests drive the scripts with Engine.Frame calls carrying a key or a number of seconds, as
 * Program does, and assert positions, yaw and the static lookAt fields between frames. Parallel
 * runs are off because every test shares Engine's static script and coroutine lists. AssertPresses
 * feeds one zero-second frame per key. AssertGlances splits each timed phase into two half frames.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the scripts through the stand-in engine's frames, as the game runs them.
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test. Without it,
    /// scripts, coroutines and lookAt values would carry over from the previous test.
    /// </summary>
    public GameTests()
    {
        Engine.Clear();
        EnemyController.Enemy_lookAt = 0;
        TargetController.Target_lookAt = 0;
    }

    [Fact]
    public void CreditsAndBackSwapThePanels()
    {
        UIController ui = Engine.Add(new UIController { Mainmenu = new GameObject(), Credits = new GameObject() });
        ui.Credits.SetActive(false);
        ui.MainmenuGotoCredits();
        Assert.Equal((false, true), (ui.Mainmenu.activeSelf, ui.Credits.activeSelf));
        ui.CreditsGotoMainmenu();
        Assert.Equal((true, false), (ui.Mainmenu.activeSelf, ui.Credits.activeSelf));
    }

    [Fact]
    public void PlayLoadsBuildIndexOne()
    {
        int loaded = -1;
        // Swapping in a recorder captures the index passed to LoadScene without building any
        // scene.
        SceneManager.Loader = index => loaded = index;
        Engine.Add(new UIController()).MainmenuGotoPlayScene();
        Assert.Equal(1, loaded);
    }

    [Fact]
    public void LanesStepByThreeWithinSix()
    {
        PlayerController player = Engine.Add(new PlayerController());
        // Traced: D from z 0 gives 3 and 6, then stays at 6 at the edge. A then steps 3, 0, -3, -6
        // and stays at -6.
        AssertPresses("DDDAAAAA", () => player.transform.position.z, 3, 6, 6, 3, 0, -3, -6, -6);
        Assert.Equal(new Vector3(3, 0.5f, -6), player.transform.position);
        Engine.Clear();
        player = Engine.Add(new PlayerController());
        // After Clear, a new player starts back at z 0, so one A gives -3.
        AssertPresses("A", () => player.transform.position.z, -3);
    }

    [Fact]
    public void TurnFacesWithinThirtyDegrees()
    {
        PlayerController player = Engine.Add(new PlayerController());
        // Traced: Q gives -30 and holds there, then E steps 0, 30 and holds at 30.
        AssertPresses("QQEEE", () => player.transform.localEulerAngles.y, -30, -30, 0, 30, 30);
        Engine.Clear();
        player = Engine.Add(new PlayerController());
        AssertPresses("E", () => player.transform.localEulerAngles.y, 30);
    }

    [Fact]
    public void EnemyGlancesThenFacesFront()
    {
        EnemyController enemy = Engine.Add(new EnemyController { RotationAngle = 45, LookLR_sec = 0.5f });
        AssertGlances(enemy.transform, () => EnemyController.Enemy_lookAt, 45, 0.5f, enemy.Lookfront_sec);
    }

    [Fact]
    public void TargetGlancesThenFacesFront()
    {
        TargetController target = Engine.Add(new TargetController { Lookfront_sec = 3 });
        // The expected angle 30 is written here because the target's angle is not set by this
        // test.
        AssertGlances(target.transform, () => TargetController.Target_lookAt, 30, target.LookLR_sec, 3);
    }

    [Fact]
    public void NPCFacesLeftOrRightEachSecond()
    {
        NPCController npc = Engine.Add(new NPCController());
        for (int second = 0; second < 20; second++)
        {
            // The yaw is checked once per whole second, before each frame.
            Assert.Contains(npc.transform.localEulerAngles.y, new float[] { -90, 90 });
            Engine.Frame(1);
        }
    }

    static void AssertPresses(string keys, Func<float> value, params float[] expected)
    {
        for (int i = 0; i < keys.Length; i++)
        {
            Engine.Frame(0, Enum.Parse<KeyCode>(keys[i].ToString()));
            Assert.Equal(expected[i], value());
        }
    }

    // Over many cycles, so that both sides are likely taken: each glance turns the side its lookAt says.
    static void AssertGlances(Transform facing, Func<int> lookAt, float angle, float glance, float front)
    {
        for (int cycle = 0; cycle < 20; cycle++)
        {
            // At the start of a cycle, lookAt 0 means the yaw is +angle and any other value means
            // -angle.
            Assert.Equal(lookAt() == 0 ? angle : -angle, facing.localEulerAngles.y);
            Engine.Frame(glance / 2);
            // Halfway through the glance, the turn back to front must not have happened yet.
            Assert.NotEqual(2, lookAt());
            Engine.Frame(glance / 2);
            Assert.Equal((0f, 2), (facing.localEulerAngles.y, lookAt()));
            // The front phase is also halved, so lookAt must still read 2 until the full front
            // time has passed.
            Engine.Frame(front / 2);
            Assert.Equal(2, lookAt());
            Engine.Frame(front / 2);
        }
    }
}
