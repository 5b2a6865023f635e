// Starts the game for a test as the start does: the scenes of example/ on the engine stand-in, from a clean state.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    static StringWriter output;

    // Loads a scene with nothing saved but the given prefs; what the player hears and reads is gathered from here on.
    public static void Start(int scene, params (string key, int value)[] prefs)
    {
        Console.SetOut(output = new StringWriter());
        Host.Reset();
        Music.Playing = false;
        Scenes.Register();
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Host.Load(scene);
    }

    public static int Said(string line) => Regex.Matches(output.ToString(), "^" + Regex.Escape(line), RegexOptions.Multiline).Count;
    public static bool Shown(string name) => GameObject.Find(name) != null;
    public static void Click(string name) => Host.Click(GameObject.Find(name));
    public static void Hit(string name) => Host.Hit(GameObject.Find("Player"), GameObject.Find(name));
    public static void Frame() => Host.Run(Host.FrameTime);
    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    public static int Pref(string key) => PlayerPrefs.GetInt(key);

    // From the menu to stage 1, and Play there.
    public static void PlayStage1(params (string key, int value)[] prefs)
    {
        Start(0, prefs);
        Click("Play");
        Click("Play");
    }
}
