// Stand-in for Soomla core's KeyValueStorage (kept in PlayerPrefs under its own key prefix) and SoomlaUtils (logs through UnityEngine.Debug).
using UnityEngine;

namespace Soomla
{
    public static class KeyValueStorage
    {
        const string Onek = "Soomla:";

        /// <summary>The value stored under key, or null when there is none.</summary>
        public static string GetValue(string key) { return PlayerPrefs.HasKey(Onek + key) ? PlayerPrefs.GetString(Onek + key) : null; }
        public static void SetValue(string key, string val) { PlayerPrefs.SetString(Onek + key, val ?? ""); }
    }

    public static class SoomlaUtils
    {
        public static void LogDebug(string tag, string message) { Debug.Log("[Soomla " + tag + "] " + message); }
        public static void LogError(string tag, string message) { Debug.LogError("[Soomla " + tag + "] " + message); }
    }
}
