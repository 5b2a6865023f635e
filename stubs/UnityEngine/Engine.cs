// Stand-in for the Unity engine (not Unity's code): prefs, time, input, sound, the application and the log.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    // Ints kept in a plain text file in the working directory, read at first use and written on quit.
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        internal static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void DeleteAll() => Values.Clear();
        public static void Save() => File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at the host's 0.02-second step here, where Unity gives the measured length of the
        /// last frame.
        /// </summary>
        public static float deltaTime => Host.FrameTime;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Host.keyDown == key;
    }

    public static class Application
    {
        public static void Quit()
        {
            if (Host.HasQuit) return;
            Host.HasQuit = true;
            foreach (var behaviour in Host.Behaviours()) Host.Send(behaviour, "OnApplicationQuit");
            PlayerPrefs.Save();
            Host.Say("quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Say("log: " + message);
        public static void LogError(object message) => Host.Say("error: " + message);
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        bool playing, paused;
        public AudioClip clip { get; set; }
        public bool isPlaying => playing && !paused;

        public void Play()
        {
            playing = true;
            paused = false;
            Say(clip);
        }

        public void Stop() => playing = false;
        public void Pause() => paused = true;
        public void UnPause() => paused = false;
        /// <summary>
        /// volumeScale is ignored here; Unity scales the shot's volume by it.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) => Say(clip);

        void Say(AudioClip played) => Host.Say("sound: " + gameObject.name + (played == null ? "" : " (" + played.name + ")"));
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    // Particles are only drawn; nothing else follows from them.
    public class ParticleSystem : Component
    {
        public void Play() { }
    }
}
