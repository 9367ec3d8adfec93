// Stand-in for CodeStage Anti-Cheat Toolkit's ObscuredPrefs: its own store, kept through PlayerPrefs under its own key names.
using System.Linq;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        const string Onek = "ObscuredPrefs:";

        /// <summary>
        /// This stub stores the plain value under a prefixed key, unlike the real ObscuredPrefs,
        /// which encrypts what it saves.
        /// </summary>
        public static void SetInt(string key, int value) { PlayerPrefs.SetInt(Onek + key, value); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return PlayerPrefs.GetInt(Onek + key, defaultValue); }
        public static void SetFloat(string key, float value) { PlayerPrefs.SetFloat(Onek + key, value); }
        public static float GetFloat(string key, float defaultValue = 0f) { return PlayerPrefs.GetFloat(Onek + key, defaultValue); }
        public static void SetBool(string key, bool value) { PlayerPrefs.SetInt(Onek + key, value ? 1 : 0); }
        public static bool GetBool(string key, bool defaultValue = false) { return PlayerPrefs.GetInt(Onek + key, defaultValue ? 1 : 0) == 1; }
        public static void DeleteAll() { foreach (var k in PlayerPrefs.Keys.Where(k => k.StartsWith(Onek))) PlayerPrefs.DeleteKey(k); }
    }
}
