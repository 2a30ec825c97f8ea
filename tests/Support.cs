// The tests' one helper: a fresh engine, save folder and server store for each test (the host's part).
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Host.Reset();
        Host.Echo = false;
        UnityEngine.Random.seed = 7;
        Host.ServerFolder = Path.Combine(folder, "server");
        NewSaveFolder();
    }

    /// <summary>A new, empty save folder, as on a new device.</summary>
    protected void NewSaveFolder() => Application.persistentDataPath = Path.Combine(folder, Guid.NewGuid().ToString("N"));

    protected string SaveFile => Path.Combine(Application.persistentDataPath, "SaveData.xml");

    /// <summary>Builds objects into the current scene, Awake held back until all are made.</summary>
    protected static T Build<T>(Func<T> build)
    {
        T made = default;
        Host.Build(() => made = build());
        return made;
    }

    protected static T Find<T>(string name) where T : Component => Host.Find(name).GetComponent<T>();

    protected static StoreData Store => Find<StoreData>("XmlStorage");

    /// <summary>Opens the main page and runs its first frame.</summary>
    protected static void OpenMainPage()
    {
        Host.Scene(MainPage.Scene, MainPage.Build);
        Host.Open(MainPage.Scene);
        Host.Frame();
    }

    /// <summary>Taps the shown object of that name and waits out its press (0.2 s unless given).</summary>
    protected static void Tap(string name, float seconds = 0.2f)
    {
        Host.Tap(GameObject.Find(name));
        Host.Run(seconds);
    }

    /// <summary>Runs frames until the condition holds, at most that many simulated seconds.</summary>
    protected static void Until(Func<bool> condition, float seconds = 10)
    {
        float end = Time.time + seconds;
        while (!condition() && Time.time < end) Host.Frame();
        Assert.True(condition(), "not reached in " + seconds + " s");
    }

    public void Dispose()
    {
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
        Assert.Empty(Host.Errors);
    }
}
