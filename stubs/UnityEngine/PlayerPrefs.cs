// Stand-in for the Unity engine: PlayerPrefs, kept in a text file (path from the PLAYERPREFS environment
// variable, default playerprefs.txt in the working directory) that is rewritten on every change.
// One entry a line: key TAB type(i/f/s) TAB value, with backslash, tab and line breaks escaped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// The file is read once, on first access, and the in-memory values are used until Unload
    /// clears them. Lines without exactly three tab-separated fields, with an unknown type letter
    /// or with a number that does not parse are dropped, and the next write leaves them out of the
    /// file.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static string FilePath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("PLAYERPREFS");
                return string.IsNullOrEmpty(p) ? "playerprefs.txt" : p;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static void Save() => Write();

        internal static void Unload() => values = null;

        static void Set(string key, object value)
        {
            Values[key] = value;
            Write();
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (!File.Exists(FilePath)) return values;
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length != 3) continue;
                    string key = Unescape(parts[0]), raw = Unescape(parts[2]);
                    switch (parts[1])
                    {
                        case "i": if (int.TryParse(raw, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) values[key] = i; break;
                        case "f": if (float.TryParse(raw, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) values[key] = f; break;
                        case "s": values[key] = raw; break;
                    }
                }
                return values;
            }
        }

        static void Write()
        {
            var sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Values)
            {
                string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string raw = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(Escape(kv.Key)).Append('\t').Append(type).Append('\t').Append(Escape(raw)).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString());
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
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
