// Stand-in for the Unity engine, not the engine: saved settings, in memory; where PLAYERPREFS names a file, read from it at first use and written back on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        static string file = Environment.GetEnvironmentVariable("PLAYERPREFS");

        // a line a key: its type (int, float or string), the key and the value
        static Dictionary<string, object> all()
        {
            if (prefs == null)
            {
                prefs = new Dictionary<string, object>();
                if (file != null && File.Exists(file))
                {
                    foreach (string[] line in File.ReadAllLines(file).Select(l => l.Split(' ', 3)).Where(l => l.Length == 3))
                    {
                        prefs[line[1]] = line[0] == "int" ? int.Parse(line[2]) : line[0] == "float" ? float.Parse(line[2], CultureInfo.InvariantCulture) : line[2];
                    }
                }
            }
            return prefs;
        }

        static void set(string key, object value)
        {
            all()[key] = value;
            // Unity keeps changes in memory and writes them to disk only on PlayerPrefs.Save or
            // when the application quits, while this stub rewrites the whole file after every
            // single set.
            save();
        }

        static void save()
        {
            if (file == null) return;
            File.WriteAllLines(file, prefs.Select(p => (p.Value is int ? "int" : p.Value is float ? "float" : "string") + " " + p.Key + " "
                + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }

        static T get<T>(string key, T missing)
        {
            object value;
            return all().TryGetValue(key, out value) && value is T ? (T)value : missing;
        }

        public static void SetInt(string key, int value) { set(key, value); }
        public static int GetInt(string key) { return get(key, 0); }
        public static void SetFloat(string key, float value) { set(key, value); }
        public static float GetFloat(string key) { return get(key, 0f); }
        public static void SetString(string key, string value) { set(key, value); }
        public static string GetString(string key) { return get(key, ""); }

        public static bool HasKey(string key)
        {
            return all().ContainsKey(key);
        }

        public static void DeleteAll()
        {
            all().Clear();
            save();
        }
    }
}
