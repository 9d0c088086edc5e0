// Stand-in for Unity's UnityEngine.PlayerPrefs: int, float and string values by key, kept in memory and written to
// a plain text file by Save(); a new process reads that file back on first use.
// Host.Reset() starts from empty preferences without reading the file; Restart() acts as a new process would.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();
        private static bool s_Loaded;

        // Subscribed when the stand-in assembly loads, so that even the first Host.Reset() keeps the file unread.
#pragma warning disable CA2255
        [ModuleInitializer]
#pragma warning restore CA2255
        internal static void Subscribe()
        {
            Host.Resetting += () =>
            {
                s_Values.Clear();
                s_Loaded = true;
            };
        }

        // The file Save() writes and a new process reads, in the build output. One "key<TAB>type<TAB>value" line per key.
        private static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        // Forgets what is in memory; the next use reads the file, as a new process would.
        internal static void Restart()
        {
            s_Values.Clear();
            s_Loaded = false;
        }

        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);

        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);

        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);

        public static void SetInt(string key, int value) => Values[key] = value;

        public static void SetFloat(string key, float value) => Values[key] = value;

        public static void SetString(string key, string value) => Values[key] = value ?? "";

        public static void DeleteKey(string key) => Values.Remove(key);

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in Values)
            {
                string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
                string text = System.Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                lines.Add(Escape(pair.Key) + "\t" + type + "\t" + Escape(text));
            }
            File.WriteAllLines(FilePath, lines);
        }

        private static Dictionary<string, object> Values
        {
            get
            {
                if (!s_Loaded)
                {
                    s_Loaded = true;
                    Load();
                }
                return s_Values;
            }
        }

        // A key stored with another type gives the default, as in Unity.
        private static T Get<T>(string key, T defaultValue)
        {
            return Values.TryGetValue(key, out object value) && value is T typed ? typed : defaultValue;
        }

        private static void Load()
        {
            if (!File.Exists(FilePath))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                {
                    continue;
                }
                string key = Unescape(parts[0]);
                string text = Unescape(parts[2]);
                switch (parts[1])
                {
                    case "int":
                        s_Values[key] = int.Parse(text, CultureInfo.InvariantCulture);
                        break;
                    case "float":
                        s_Values[key] = float.Parse(text, CultureInfo.InvariantCulture);
                        break;
                    default:
                        s_Values[key] = text;
                        break;
                }
            }
        }

        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string text)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length)
                {
                    i++;
                    builder.Append(text[i] == 't' ? '\t' : text[i] == 'n' ? '\n' : text[i] == 'r' ? '\r' : text[i]);
                }
                else
                {
                    builder.Append(text[i]);
                }
            }
            return builder.ToString();
        }
    }
}
