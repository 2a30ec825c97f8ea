// The start: plays the host's part. It builds the main page, runs its frames, taps each object named
// on the command line in turn (OnMouseDown), runs three simulated seconds after each tap, and prints
// the game's log as it goes.
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] taps)
    {
        Host.Reset();
        Host.Scene(MainPage.Scene, MainPage.Build);
        Host.Open(MainPage.Scene);
        Host.Run(1);
        foreach (var name in taps)
        {
            var target = GameObject.Find(name);
            Console.WriteLine("> tap " + name + (target ? "" : ": no such object on screen"));
            if (target) Host.Tap(target);
            Host.Run(3);
        }
        Console.WriteLine("Scene: " + Application.loadedLevelName);
        return Host.Errors.Count == 0 ? 0 : 1;
    }
}
