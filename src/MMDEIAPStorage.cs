/*
 * Static wrappers over Soomla's KeyValueStorage that keep ints as decimal text. GetInt returns 0
 * whenever the stored value does not parse as an int, for example an unset key.
 */
using Soomla;
using System.Runtime.CompilerServices;
using UnityEngine;

public class MMDEIAPStorage : MonoBehaviour
{
    internal static void SetInt(string key, int value)
    {
        KeyValueStorage.SetValue(key, value.ToString());
    }

    internal static void SetString(string key, string value)
    {
        KeyValueStorage.SetValue(key, value);
    }

    internal static int GetInt(string key)
    {
        string value = KeyValueStorage.GetValue(key);
        if (int.TryParse(value, out var result))
        {
            return result;
        }
        return 0;
    }

    internal static string GetString(string key)
    {
        return KeyValueStorage.GetValue(key);
    }
}
