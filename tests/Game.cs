// Starts the game for a test as the start does: the scenes of example/ on the engine stand-in, from a clean state.
using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static StringWriter Output;

    // Loads a scene from nothing saved, after the given prefs are set; Output gathers what the player sees and hears.
    public static void Start(int scene, params (string key, int value)[] prefs)
    {
        Console.SetOut(Output = new StringWriter());
        Host.Reset();
        Music.muze = false;
        Scenes.Register();
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Host.Load(scene);
    }

    public static GameObject Find(string name) => GameObject.Find(name);
    public static bool Shown(string name) => GameObject.Find(name) != null;
    public static void Click(string name) => Host.Click(GameObject.Find(name));
    public static void Hit(string name) => Host.Hit(GameObject.Find("Player"), GameObject.Find(name));
    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
