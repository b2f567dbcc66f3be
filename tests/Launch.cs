/*
 * Runs the start as a user would: one launch with typed commands on a PlayerPrefs file, capturing
 * what it prints. The scene stays in memory afterwards, so a test can look at it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Launch
{
    /// <summary>The intro, then the countdown of a run: the game plays.</summary>
    public static readonly string[] Menu = { "frames 300" };
    public static readonly string[] Run = { "frames 300", "click Play_Button", "frames 150" };
    /// <summary>A run in which the character bounced once, then fell: Try Now is open.</summary>
    public static readonly string[] Fallen = Run.Concat(new[] { "touch Karakter Zemin_Grass_Sabit", "frames 120" }).ToArray();

    /// <summary>The phones of this test run, emptied when it begins.</summary>
    static readonly string Folder = Path.Combine(Path.GetTempPath(), "game-tests");

    static Launch()
    {
        if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
        Directory.CreateDirectory(Folder);
    }

    public static string NewPrefs() => Path.Combine(Folder, Guid.NewGuid() + ".prefs");

    /// <summary>A phone that has launched the game once, then has this progress stored.</summary>
    public static string Saved(params (string key, int value)[] values)
    {
        var file = NewPrefs();
        Play(file, "frames 1");
        PlayerPrefs.Load(file);
        foreach (var (key, value) in values) PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
        return file;
    }

    public static string Play(string prefs, params string[] commands)
    {
        var saved = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { Program.Run(new StringReader(string.Join("\n", commands)), prefs); }
        finally { Console.SetOut(saved); }
        return output.ToString();
    }

    public static string Play(string prefs, string[] start, params string[] commands) => Play(prefs, start.Concat(commands).ToArray());

    public static GameObject Find(string path) => Scene.Find(path, out _);

    public static T Get<T>(string path) => Find(path).GetComponent<T>();

    /// <summary>What `show` prints for the object.</summary>
    public static string Show(string path) => Program.Show(Find(path));
}
