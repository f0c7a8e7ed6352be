// Stand-in for the PlayerPrefsX helper (bools and arrays on top of PlayerPrefs), written from its
// callers: a bool is an int 0/1; an array is a string of its length and items. A missing key
// reads as false or as an empty array.
using System;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
    const char Separator = '\u001f';

    public static bool SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); return true; }
    public static bool GetBool(string name) { return PlayerPrefs.GetInt(name) == 1; }

    public static bool SetIntArray(string key, int[] intArray) { return SetStringArray(key, intArray.Select(i => i.ToString()).ToArray()); }
    public static bool SetBoolArray(string key, bool[] boolArray) { return SetStringArray(key, boolArray.Select(b => b ? "1" : "0").ToArray()); }

    public static bool SetStringArray(string key, string[] stringArray)
    {
        PlayerPrefs.SetString(key, stringArray.Length + (stringArray.Length > 0 ? Separator + string.Join(Separator, stringArray) : ""));
        return true;
    }

    public static int[] GetIntArray(string key) { return GetStringArray(key).Select(int.Parse).ToArray(); }
    public static bool[] GetBoolArray(string key) { return GetStringArray(key).Select(s => s == "1").ToArray(); }

    public static string[] GetStringArray(string key)
    {
        string stored = PlayerPrefs.GetString(key);
        if (stored == "" || stored == "0") return new string[0];
        return stored.Split(Separator).Skip(1).ToArray();
    }
}
