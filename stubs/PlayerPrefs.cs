// Stand-in for Unity's PlayerPrefs: kept in memory, written to one text file on Save and on quit,
// read back at start. The file is $PLAYERPREFS_PATH, or playerprefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = Read();

        static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt"; } }

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value ?? ""; }
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }

        /// <summary>Empties the prefs in memory without touching the file (a test's fresh start).</summary>
        internal static void Clear() { values.Clear(); }

        // One line a key: type, key and value, tab-separated, with backslash escapes.
        public static void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in values)
            {
                string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
                string value = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : kv.Value.ToString();
                sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(value)).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString());
        }

        /// <summary>Replaces what is in memory with the file's content, as a new start of the program does.</summary>
        public static void Load()
        {
            values.Clear();
            foreach (KeyValuePair<string, object> kv in Read()) values[kv.Key] = kv.Value;
        }

        static Dictionary<string, object> Read()
        {
            Dictionary<string, object> read = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return read;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3) continue;
                string key = Unescape(parts[1]), value = Unescape(parts[2]);
                if (parts[0] == "int") read[key] = int.Parse(value, CultureInfo.InvariantCulture);
                else if (parts[0] == "float") read[key] = float.Parse(value, CultureInfo.InvariantCulture);
                else read[key] = value;
            }
            return read;
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }
    }
}
