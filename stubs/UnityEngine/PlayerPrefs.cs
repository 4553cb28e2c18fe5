// Stand-in for Unity's engine (not rebuilt): PlayerPrefs, kept in a JSON file under persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Values live in a JSON file named PlayerPrefs.json under persistentDataPath, read by Load and
    /// written only by Save, while Unity keeps them in platform storage such as the registry or a
    /// plist.
    /// </summary>
    public static class PlayerPrefs
    {
        internal class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store = new Store();

        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        internal static void Load()
        {
            store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(store));
        }

        public static void SetInt(string key, int value)
        {
            DeleteKey(key);
            store.ints[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            DeleteKey(key);
            store.floats[key] = value;
        }

        public static void SetString(string key, string value)
        {
            DeleteKey(key);
            store.strings[key] = value;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int v;
            return store.ints.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            float v;
            return store.floats.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string v;
            return store.strings.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return store.ints.ContainsKey(key) || store.floats.ContainsKey(key) || store.strings.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            store.ints.Remove(key);
            store.floats.Remove(key);
            store.strings.Remove(key);
        }

        public static void DeleteAll()
        {
            store = new Store();
        }
    }
}
