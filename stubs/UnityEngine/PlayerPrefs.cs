// Stand-in for UnityEngine's PlayerPrefs: typed key/value settings kept in a JSON file under Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // key -> [type ("i", "s"), value as text]
        private static Dictionary<string, string[]> s_values;
        private static string s_file;

        private static Dictionary<string, string[]> Values
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "playerprefs.json");
                if (s_values == null || file != s_file)
                {
                    s_file = file;
                    s_values = File.Exists(file)
                        ? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(file))
                        : new Dictionary<string, string[]>();
                }
                return s_values;
            }
        }

        internal static void Reload()
        {
            s_values = null;
        }

        private static string Get(string key, string type)
        {
            string[] v;
            return Values.TryGetValue(key, out v) && v[0] == type ? v[1] : null;
        }

        private static void Set(string key, string type, string value)
        {
            Values[key] = new string[] { type, value };
            // Each set writes the whole file at once, unlike Unity, which keeps changes in memory
            // until Save is called or the application quits.
            Save();
        }

        public static int GetInt(string key, int defaultValue)
        {
            string v = Get(key, "i");
            return v == null ? defaultValue : int.Parse(v);
        }

        public static string GetString(string key, string defaultValue)
        {
            return Get(key, "s") ?? defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, "i", value.ToString());
        }

        public static void SetString(string key, string value)
        {
            Set(key, "s", value ?? "");
        }

        public static void Save()
        {
            File.WriteAllText(Path.Combine(Application.persistentDataPath, "playerprefs.json"), JsonSerializer.Serialize(Values));
        }
    }
}
