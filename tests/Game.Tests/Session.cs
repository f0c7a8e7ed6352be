using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the player as a user does: a fresh start, typed commands, what they print.</summary>
static class Session
{
    static readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".txt");

    /// <summary>A first launch on a device in the given language: no saves, the Home scene.</summary>
    public static void Fresh(string device = "it-IT")
    {
        CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentUICulture = new CultureInfo(device);
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", PrefsFile);
        File.Delete(PrefsFile);
        Console.SetOut(TextWriter.Null);
        NewProcess();
        Heyzap.HeyzapAds.Requests.Clear();
        Heyzap.HeyzapAds.AdsReadyForTest = false;
        Player.Start();
    }

    /// <summary>A first launch, then the exit from Home to the map.</summary>
    public static void World()
    {
        Fresh();
        Do("call Home ExitHome", "wait 1.1");
    }

    /// <summary>Quits and starts the player again on the saved file.</summary>
    public static void Restart()
    {
        Do("quit");
        NewProcess();
        PlayerPrefs.Load();
        Player.Start();
    }

    // A new start of the program: no objects, no text set chosen yet.
    static void NewProcess()
    {
        Engine.Reset();
        typeof(Language).GetField("currentLang", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
    }

    public static string Do(params string[] commands)
    {
        StringWriter output = new StringWriter();
        foreach (string command in commands) Player.Execute(command, output);
        Assert.Empty(Engine.Errors);
        return output.ToString();
    }

    public static string Show(string name = null) { return Do("show" + (name == null ? "" : " " + name)); }

    public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

    public static bool Active(string name) { return GameObject.Find(name) != null; }
}
