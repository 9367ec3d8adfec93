// Stand-in for Unity's Time, Application, PlayerPrefs, Debug, Input, AsyncOperation, WWW and attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        /// <summary>
        /// Nothing here reads this value: each frame advances by EngineHost.Step and runs
        /// FixedUpdate once, where Unity takes the physics step from fixedDeltaTime.
        /// </summary>
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }

        internal static void Ilerle(float adim)
        {
            frameCount++;
            unscaledDeltaTime = adim;
            unscaledTime += adim;
            deltaTime = adim * timeScale;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
        }
        internal static void Sifirla() { deltaTime = unscaledDeltaTime = time = unscaledTime = timeSinceLevelLoad = 0; timeScale = 1; frameCount = 0; }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public static class Application
    {
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "game-persistent");
        public static string streamingAssetsPath { get; set; } = Path.Combine(Path.GetTempPath(), "game-streaming");
        /// <summary>A player platform, so the game takes the persistent-copy paths.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static string loadedLevelName { get; internal set; }
        public static int loadedLevel { get; internal set; } = -1;
        public static void LoadLevel(int index) { EngineHost.SahneIste(EngineHost.SceneName(index), null); }
        public static AsyncOperation LoadLevelAsync(string name) { var a = new AsyncOperation(); EngineHost.SahneIste(name, a); return a; }
        /// <summary>
        /// Nothing is opened: the URL is only recorded in EngineHost.OpenedUrls and logged, where
        /// Unity hands it to the system's browser or handler.
        /// </summary>
        public static void OpenURL(string url) { EngineHost.OpenedUrls.Add(url); Debug.Log("[OpenURL] " + url); }
        /// <summary>
        /// Only a flag is set, which stops EngineHost.RunSeconds before its next frame, whereas
        /// Unity ends the player.
        /// </summary>
        public static void Quit() { EngineHost.QuitRequested = true; Debug.Log("[Application] Quit"); }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool allowSceneActivation { get; set; } = true;
        public float progress { get; private set; }
        public bool isDone { get; private set; }
        /// <summary>Loading takes a few frames; while activation is held back progress stops at 0.9.</summary>
        internal void Ilerle() { if (progress < 0.9f) progress = Math.Min(0.9f, progress + 0.25f); }
        internal void Bitir() { progress = 1f; isDone = true; }
    }

    /// <summary>Reads a local file (plain path or file:// URL) at once; any other URL fails, as there is no network here.</summary>
    public class WWW
    {
        public bool isDone { get; } = true;
        public byte[] bytes { get; }
        public string error { get; }
        public WWW(string url)
        {
            string yol = url.StartsWith("file://") ? url.Substring(7) : url;
            try
            {
                if (url.Contains("://") && !url.StartsWith("file://")) throw new IOException("no network: " + url);
                bytes = File.ReadAllBytes(yol);
            }
            catch (Exception ex) { error = ex.Message; bytes = new byte[0]; }
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> veriler;
        static string dosya;

        static Dictionary<string, string> Veriler
        {
            get
            {
                string yol = Path.Combine(Application.persistentDataPath, "playerprefs.txt");
                if (veriler == null || dosya != yol)
                {
                    dosya = yol;
                    veriler = new Dictionary<string, string>();
                    if (File.Exists(yol))
                        foreach (var satir in File.ReadAllLines(yol))
                        {
                            int i = satir.IndexOf('\t');
                            if (i > 0) veriler[Uri.UnescapeDataString(satir.Substring(0, i))] = Uri.UnescapeDataString(satir.Substring(i + 1));
                        }
                }
                return veriler;
            }
        }
        static void Yaz()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(dosya));
            File.WriteAllLines(dosya, veriler.Select(kv => Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value)));
        }
        /// <summary>
        /// Each set rewrites the whole file at once, unlike Unity, which keeps changes in memory
        /// until PlayerPrefs.Save or quitting.
        /// </summary>
        static void Koy(string key, string v) { Veriler[key] = v; Yaz(); }

        public static void SetInt(string key, int value) { Koy(key, "i:" + value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Koy(key, "f:" + value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Koy(key, "s:" + value); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            return Veriler.TryGetValue(key, out var v) && v.StartsWith("i:") ? int.Parse(v.Substring(2), CultureInfo.InvariantCulture) : defaultValue;
        }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            return Veriler.TryGetValue(key, out var v) && v.StartsWith("f:") ? float.Parse(v.Substring(2), CultureInfo.InvariantCulture) : defaultValue;
        }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            return Veriler.TryGetValue(key, out var v) && v.StartsWith("s:") ? v.Substring(2) : defaultValue;
        }
        public static bool HasKey(string key) { return Veriler.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Veriler.Remove(key)) Yaz(); }
        public static void DeleteAll() { Veriler.Clear(); Yaz(); }
        /// <summary>The keys stored now (for the host's state line).</summary>
        public static IEnumerable<string> Keys { get { return Veriler.Keys.ToList(); } }
    }

    public static class Debug
    {
        public static bool Quiet;
        static void Yaz(string tur, object m) { if (!Quiet) Console.WriteLine(tur + (m == null ? "Null" : m.ToString())); }
        public static void Log(object message) { Yaz("", message); }
        public static void LogWarning(object message) { Yaz("Warning: ", message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
    }
}
