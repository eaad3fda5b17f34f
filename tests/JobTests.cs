/*
 * Drives the scenes from Program.Build through Engine.Frame with chosen time steps and key arrays,
 * without the console, then checks the fields the scripts set. Open builds a scene and runs one
 * frame so every Start runs, and Wait moves game time on in half-second frames. Engine state is
 * static, but each test begins with Engine.Start, which clears objects and invokes, so no scene
 * carries over between tests.
 */
using UnityEngine;
using Xunit;

// The engine's frame loop is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// A zero-length frame with no keys runs each Start and one Update without moving time.
    /// </summary>
    static void Open(int scene)
    {
        Engine.Start(scene, Program.Build);
        Engine.Frame(0, 0);
    }

    /// <summary>
    /// Frames of 0.5 s while t is below seconds, so Wait(30) runs 60 frames and Wait(1.2) runs 3
    /// frames, 1.5 s.
    /// </summary>
    static void Wait(float seconds)
    {
        for (float t = 0; t < seconds; t += 0.5f)
        {
            Engine.Frame(0.5f, 0);
        }
    }

    [Fact]
    public void PlayLoadsTheNight()
    {
        Open(0);
        Program.Find<Play>().play();
        // LoadScene only records the request; the switch happens at the end of this frame.
        Engine.Frame(0.1f, 0);
        Assert.Equal(1, Engine.scene);
    }

    [Fact]
    public void QuitEndsTheGame()
    {
        Open(0);
        Program.Find<quit>().QuitGame();
        Assert.False(Engine.running);
    }

    [Fact]
    public void ClockStrikesEveryThirtySecondsAndGoesBackToTheMenuAtFive()
    {
        Open(1);
        var clock = Program.Find<Am>().t;
        Wait(30);
        Assert.Equal("Am: 1", clock.text);
        // Adds 120 s to the 30 s already waited, 150 s in all, five 30-second strikes, which is
        // when the night gives way to the menu.
        Wait(120);
        Assert.Equal("Am: 5", clock.text);
        Assert.Equal(0, Engine.scene);
    }

    [Fact]
    public void QStepsTheViewAndTheFifthBringsItBackToCam1()
    {
        Open(1);
        var view = Program.Find<CameraSwitch>();
        // One Q gives cam2; four more make five presses, which the test expects to bring the view
        // back to cam1.
        Engine.Frame(0.1f, 0, KeyCode.Q);
        Assert.Equal(view.cam2.position, view.camera.position);
        for (int i = 0; i < 4; i++)
        {
            Engine.Frame(0.1f, 0, KeyCode.Q);
        }
        Assert.Equal(view.cam1.position, view.camera.position);
    }

    /// <summary>
    /// Open and close come in separate frames; the door must rise to y 8.22, return exactly to the
    /// spot Build placed it at, and play one sound over both moves.
    /// </summary>
    static void OpenAndClose(Transform door, KeyCode open, KeyCode close, Vector3 closed)
    {
        Engine.Frame(0.1f, 0, open);
        Assert.Equal(8.22f, door.position.y);
        Engine.Frame(0.1f, 0, close);
        Assert.Equal(closed, door.position);
        Assert.Equal(1, door.GetComponent<AudioSource>().plays);
    }

    [Fact]
    public void EOpensAndTClosesTheLeftDoor()
    {
        Open(1);
        OpenAndClose(Program.Find<DoorsCloseandOpen>().transform, KeyCode.E, KeyCode.T, new Vector3(-3.19f, 1.24f, -1));
    }

    [Fact]
    public void ROpensAndYClosesTheRightDoor()
    {
        Open(1);
        OpenAndClose(Program.Find<Door>().transform, KeyCode.R, KeyCode.Y, new Vector3(3.05f, 1.2f, -1));
    }

    [Fact]
    public void BatteryLosesOnePercentPerDoorClosedAtTheNextRefresh()
    {
        Open(1);
        var battery = Program.Find<Battery>().energyText;
        Assert.Equal("100%", battery.text);
        // Each door is closed in its own frame; after 4 more seconds the text should read 98%, one
        // percent per closed door.
        Engine.Frame(0.5f, 0, KeyCode.T);
        Engine.Frame(0.5f, 0, KeyCode.Y);
        Wait(4);
        Assert.Equal("98%", battery.text);
    }

    [Fact]
    public void EmptyBatteryRestartsTheNightAtFull()
    {
        Open(1);
        var battery = Program.Find<Battery>();
        // A hundred Y frames with no time passing, then 5 s; the night must restart at 100% with a
        // new Battery, which NotSame shows.
        for (int i = 0; i < 100; i++)
        {
            Engine.Frame(0, 0, KeyCode.Y);
        }
        Wait(5);
        Assert.Equal("100%", battery.energyText.text);
        Assert.Equal(1, Engine.scene);
        Assert.NotSame(battery, Program.Find<Battery>());
    }

    [Fact]
    public void MonsterStepsThroughItsSpotsEveryTwoSeconds()
    {
        Open(1);
        var patrol = Program.Find<monster>();
        // Nine spots 2 s apart, 18 s in all: six cameras, both doorways, then cam1 again.
        foreach (var spot in new[] { patrol.cam1, patrol.cam2, patrol.cam3, patrol.cam4, patrol.cam5, patrol.cam6, patrol.d1, patrol.d2, patrol.cam1 })
        {
            Wait(2);
            Assert.Equal(spot.position, patrol.konster.position);
        }
    }

    [Fact]
    public void OpenDoorWhenTheMonsterReachesADoorwayLoadsTheJumpScare()
    {
        Open(1);
        // The left door opens in the first half-second; 15 s later the jump scare scene (3) is
        // expected.
        Engine.Frame(0.5f, 0, KeyCode.E);
        Wait(15);
        Assert.Equal(3, Engine.scene);
    }

    [Fact]
    public void ClosedDoorsSendTheMonsterAtADoorwayBackToCam1()
    {
        Open(1);
        var patrol = Program.Find<monster>();
        // At 14 s the monster stands at a doorway spot (y = 1); one second later it is expected
        // back at cam1 with the night still loaded.
        Wait(14);
        Assert.Equal(1, patrol.konster.position.y);
        Wait(1);
        Assert.Equal(patrol.cam1.position, patrol.konster.position);
        Assert.Equal(1, Engine.scene);
    }

    [Fact]
    public void HorizontalAxisWalksThePlayer()
    {
        Open(1);
        var player = Program.Find<Movement>();
        float x = player.transform.position.x;
        // Axis 1 for 0.5 s must add 2.5 to x, 5 units a second, without flipping the sprite; a
        // frame at 0 sets stop.
        Engine.Frame(0.5f, 1);
        Assert.Equal(x + 2.5f, player.transform.position.x);
        Assert.False(player.anim.GetBool("stop"));
        Assert.False(player.GetComponent<SpriteRenderer>().flipX);
        Engine.Frame(0.5f, 0);
        Assert.True(player.anim.GetBool("stop"));
    }
}
