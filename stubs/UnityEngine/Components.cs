// A plain stand-in for the Unity engine: renderers, particles, sound, animation, the application,
// the screen, PlayerPrefs kept in memory, and the log. Nothing is drawn, played or loaded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
        public Vector3 GetPosition(int index) => positions[index];
    }

    public class TrailRenderer : Renderer { }

    public class ParticleEmitter : Component
    {
        public float maxEmission;
    }

    public class ParticleAnimator : Component
    {
        public bool autodestruct;
    }

    public class CanvasRenderer : Component
    {
        float alpha = 1;
        public void SetAlpha(float alpha) => this.alpha = alpha;
        public float GetAlpha() => alpha;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            var shot = new GameObject("One shot audio");
            shot.transform.position = position;
            shot.AddComponent<AudioSource>().clip = clip;
        }
    }

    public class Animator : Behaviour
    {
        public string state;
        public void Play(string stateName) => state = stateName;
    }

    public static class Application
    {
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Debug.Log("LoadLevel " + name);
        }

        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => prefs.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static string GetString(string key) => prefs.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
