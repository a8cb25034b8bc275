// Stands in for the Unity engine: PlayerPrefs, a working store of int, float and string values.
// Save writes every key with its type to a file that the next run reads first.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Unity has no path and keeps the store in the platform's own storage, such as the
        /// registry on Windows, not in a file here.
        /// </summary>
        static string file = "PlayerPrefs.txt";
        static Dictionary<string, object> values;

        /// <summary>The store's file, in the working folder by default; setting it reads that file anew.</summary>
        public static string path
        {
            get { return file; }
            set { file = value; values = null; }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
                    {
                        string[] parts = line.Split('\t', 3);
                        values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2])
                            : parts[0] == "float" ? float.Parse(parts[2], CultureInfo.InvariantCulture)
                            : (object)parts[2];
                    }
                }
                return values;
            }
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;

        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;

        public static void SetInt(string key, int value) => Values[key] = value;

        public static void SetFloat(string key, float value) => Values[key] = value;

        public static void SetString(string key, string value) => Values[key] = value;

        public static void DeleteKey(string key) => Values.Remove(key);

        public static void DeleteAll() => Values.Clear();

        /// <summary>
        /// Only Save writes here; Unity also saves on quitting.
        /// </summary>
        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in Values)
            {
                string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
                lines.Add(type + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(file, lines);
        }
    }

    public class PlayerPrefsException : Exception
    {
        public PlayerPrefsException(string message) : base(message)
        {
        }
    }
}
