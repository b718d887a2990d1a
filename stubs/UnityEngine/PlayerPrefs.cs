// Stands in for the Unity engine: UnityEngine.PlayerPrefs, kept in the file PlayerPrefs.txt under
// Application.persistentDataPath. One entry a line: kind (i, f or s), tab, key, tab, value, with
// backslash, tab and line breaks escaped. Every change is written to the file at once.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> entries;

        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        static Dictionary<string, object> Entries
        {
            get
            {
                if (entries == null)
                {
                    entries = new Dictionary<string, object>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                        {
                            string[] parts = line.Split('\t');
                            if (parts.Length != 3)
                            {
                                continue;
                            }
                            string key = Unescape(parts[1]);
                            string value = Unescape(parts[2]);
                            if (parts[0] == "i")
                            {
                                entries[key] = int.Parse(value, CultureInfo.InvariantCulture);
                            }
                            else if (parts[0] == "f")
                            {
                                entries[key] = float.Parse(value, CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                entries[key] = value;
                            }
                        }
                    }
                }
                return entries;
            }
        }

        public static bool HasKey(string key)
        {
            return Entries.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            if (Entries.Remove(key))
            {
                Save();
            }
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            object value;
            return Entries.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            object value;
            return Entries.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            object value;
            return Entries.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        /// <summary>
        /// Each Set and DeleteKey here rewrites the whole file at once, unlike Unity, which keeps
        /// changes in memory until Save is called or the application quits.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Entries[key] = value;
            Save();
        }

        public static void SetFloat(string key, float value)
        {
            Entries[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            Entries[key] = value ?? "";
            Save();
        }

        public static void Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, object> entry in Entries)
            {
                string kind = entry.Value is int ? "i" : (entry.Value is float ? "f" : "s");
                string value = entry.Value is float ? ((float)entry.Value).ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(entry.Value, CultureInfo.InvariantCulture);
                text.Append(kind).Append('\t').Append(Escape(entry.Key)).Append('\t').Append(Escape(value)).Append('\n');
            }
            File.WriteAllText(FilePath, text.ToString(), Encoding.UTF8);
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char next = s[++i];
                    result.Append(next == 't' ? '\t' : next == 'n' ? '\n' : next == 'r' ? '\r' : next);
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }
    }
}
