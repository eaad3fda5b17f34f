// The start: does the Unity editor's part (builds the scenes, wired as the scripts' fields need)
// and the player's (plays them in real time in the console).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using TMPro;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Indexed by Engine.scene in Status, so it covers build indexes 0 to 3; Build creates objects
    /// only for 0 and 1, so scenes 2 and 3 print their name and sit empty until Esc ends Main.
    /// </summary>
    static readonly string[] sceneNames = { "menu", "night", "after 5 AM", "jump scare" };

    public static void Main()
    {
        Console.WriteLine("Menu: Enter plays, Esc quits. Night: Q cameras, E/T left door, R/Y right door, A/D or arrows walk, Esc closes.");
        Engine.Start(0, Build);
        var clock = Stopwatch.StartNew();
        string shown = null;
        // The loop ends when Engine.running turns false (Application.Quit sets it), or when Main
        // returns on Esc outside the menu.
        while (Engine.running)
        {
            // About 50 frames a second; each frame's deltaTime is the real time measured since the
            // last one.
            Thread.Sleep(20);
            var keys = new List<KeyCode>();
            float horizontal = 0;
            // Drains every key pressed since the last frame, so the last A/D or arrow in the batch
            // sets the direction; a frame with no such press leaves horizontal at 0.
            while (Console.KeyAvailable)
            {
                var key = Console.ReadKey(true).Key;
                if (key == ConsoleKey.Escape)
                {
                    // Esc outside the menu leaves Main at once; in the menu it goes through the
                    // quit script, and the loop then stops when running is checked.
                    if (Engine.scene != 0)
                    {
                        return;
                    }
                    Find<quit>().QuitGame();
                }
                if (key == ConsoleKey.Enter && Engine.scene == 0)
                {
                    Find<Play>().play();
                }
                horizontal = key == ConsoleKey.A || key == ConsoleKey.LeftArrow ? -1 : key == ConsoleKey.D || key == ConsoleKey.RightArrow ? 1 : horizontal;
                // Only keys whose console name equals a KeyCode member (Q, E, R, T, Y) reach the
                // scripts; arrows, A, D and Enter are dropped here.
                if (Enum.TryParse(key.ToString(), out KeyCode code))
                {
                    keys.Add(code);
                }
            }
            // Restarting right after the frame makes the next deltaTime include the sleep and any
            // console output.
            Engine.Frame((float)clock.Elapsed.TotalSeconds, horizontal, keys.ToArray());
            clock.Restart();
            // Printing only when the text changes keeps a steady scene from filling the console.
            string status = Status();
            if (status != shown)
            {
                Console.WriteLine(shown = status);
            }
        }
    }

    /// <summary>
    /// Scans objects in creation order and returns the first component of type T, or null when no
    /// object has one; Status relies on scene 1 holding each type it asks for.
    /// </summary>
    public static T Find<T>() where T : Component => Engine.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    /// <summary>
    /// Engine.Load calls this after clearing all objects and invokes, so each load builds a fresh
    /// scene: 0 gets the menu, 1 the night, other indexes nothing.
    /// </summary>
    public static void Build(int index)
    {
        if (index == 0)
        {
            var menu = new GameObject();
            menu.AddComponent<Play>();
            menu.AddComponent<quit>();
        }
        if (index != 1)
        {
            return;
        }
        // Six camera spots 20 units apart on x at z = -10, e.g. cams[5] at (100, 0, -10).
        var cams = Enumerable.Range(0, 6).Select(i => Spot(20 * i, 0, -10)).ToArray();
        var left = Spot(-3.19f, 1.24f, -1);
        left.gameObject.AddComponent<AudioSource>();
        left.gameObject.AddComponent<DoorsCloseandOpen>();
        var right = Spot(3.05f, 1.2f, -1);
        right.gameObject.AddComponent<AudioSource>();
        right.gameObject.AddComponent<Door>();

        // A separate object that starts at cams[0]'s position; its transform is the one the patrol
        // and the jump scare both move.
        var konster = Spot(0, 0, -10);
        // JumpScare first: when both fall due (18 s), it sees the right doorway before the patrol moves on.
        var scare = konster.gameObject.AddComponent<JumpScare>();
        scare.konster = konster;
        scare.cam1 = cams[0];
        scare.d1 = left;
        scare.d2 = right;
        var patrol = konster.gameObject.AddComponent<monster>();
        (patrol.cam1, patrol.cam2, patrol.cam3, patrol.cam4, patrol.cam5, patrol.cam6) = (cams[0], cams[1], cams[2], cams[3], cams[4], cams[5]);
        patrol.konster = konster;
        // The patrol's doorway spots are new objects at the doors' x with y = 1 and z = 0, not the
        // door transforms that JumpScare and Battery read.
        patrol.d1 = Spot(-3.19f, 1, 0);
        patrol.d2 = Spot(3.05f, 1, 0);

        // The view is its own transform, starting at cam1's position; Status reports where
        // CameraSwitch has moved it.
        var view = Spot(0, 0, -10).gameObject.AddComponent<CameraSwitch>();
        (view.cam1, view.cam2, view.cam3, view.cam4, view.cam5, view.cam6) = (cams[0], cams[1], cams[2], cams[3], cams[4], cams[5]);
        view.camera = view.transform;

        var hour = new GameObject().AddComponent<Am>();
        hour.t = hour.gameObject.AddComponent<TextMeshPro>();
        hour.t.text = "Am: 0";
        var battery = new GameObject().AddComponent<Battery>();
        battery.energyText = battery.gameObject.AddComponent<TextMeshPro>();
        battery.d1 = left;
        battery.d2 = right;

        // Movement's object also gets the Animator and SpriteRenderer that Status and the tests
        // read.
        var player = Spot(0, -3, 0).gameObject;
        player.AddComponent<Animator>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Movement>();
    }

    static Transform Spot(float x, float y, float z)
    {
        var spot = new GameObject().transform;
        spot.position = new Vector3(x, y, z);
        return spot;
    }

    static string Status()
    {
        string status = "scene " + Engine.scene + " (" + sceneNames[Engine.scene] + ")";
        if (Engine.scene != 1)
        {
            return status;
        }
        var left = Find<DoorsCloseandOpen>().GetComponent<AudioSource>();
        var right = Find<Door>().GetComponent<AudioSource>();
        var player = Find<Movement>();
        // Door y values tell open from closed, and door sounds sums both doors' AudioSource play
        // counts.
        return status + " | " + Find<Am>().t.text + " | battery " + Find<Battery>().energyText.text + " | view " + At(Find<CameraSwitch>().camera)
            + " | doors y " + left.transform.position.y + ", " + right.transform.position.y + " | monster " + At(Find<monster>().konster)
            + " | player x " + player.transform.position.x.ToString("0.0") + (player.GetComponent<SpriteRenderer>().flipX ? " left" : " right")
            + " | door sounds " + (left.plays + right.plays);
    }

    /// <summary>
    /// Only x and y are shown; z is left out.
    /// </summary>
    static string At(Transform spot) => "(" + spot.position.x + ", " + spot.position.y + ")";
}
