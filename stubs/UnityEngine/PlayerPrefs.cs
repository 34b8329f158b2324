// Stand-in for the Unity engine, not Unity itself: PlayerPrefs kept in memory and saved to
// PlayerPrefs.txt beside the program, and Debug writing to standard error.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Ints and strings by key; a missing key reads 0 or "".
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static Dictionary<string, object> values;

        /// <summary>
        /// The values, read from the file at the first use.
        /// </summary>
        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
                    {
                        string[] parts = line.Split('\t', 3);
                        values[parts[1]] = parts[0] == "i" ? int.Parse(parts[2]) : parts[2];
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static string GetString(string key)
        {
            return Values.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        /// <summary>
        /// Writes every value to the file, one "i" or "s", key and value a line, split by tabs.
        /// </summary>
        public static void Save()
        {
            var lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in Values)
            {
                lines.Add((pair.Value is int ? "i\t" : "s\t") + pair.Key + "\t" + pair.Value);
            }
            File.WriteAllLines(path, lines);
        }
    }

    /// <summary>
    /// The engine's log.
    /// </summary>
    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
