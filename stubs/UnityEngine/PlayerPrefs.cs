// Stand-in for Unity's UnityEngine.PlayerPrefs (the host engine is not rebuilt): int, float and
// string values by key, kept in PlayerPrefs.json under Application.persistentDataPath. The file
// is read on first use (and again when the host moves persistentDataPath) and written on every
// change, so nothing is lost when the host stops without quitting.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public class PlayerPrefs
    {
        private sealed class Store
        {
            public Dictionary<string, int> ints = new Dictionary<string, int>();
            public Dictionary<string, float> floats = new Dictionary<string, float>();
            public Dictionary<string, string> strings = new Dictionary<string, string>();
        }

        private static Store store;
        private static string storePath;

        private static Store Current
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (store == null || storePath != path)
                {
                    storePath = path;
                    store = File.Exists(path) ? JsonConvert.DeserializeObject<Store>(File.ReadAllText(path)) : null;
                    store = store ?? new Store();
                }
                return store;
            }
        }

        public static void Save()
        {
            Store s = Current;
            Directory.CreateDirectory(Path.GetDirectoryName(storePath));
            File.WriteAllText(storePath, JsonConvert.SerializeObject(s));
        }

        private static Store Remove(string key)
        {
            Store s = Current;
            s.ints.Remove(key);
            s.floats.Remove(key);
            s.strings.Remove(key);
            return s;
        }

        public static void SetInt(string key, int value)
        {
            Remove(key).ints[key] = value;
            Save();
        }

        public static void SetFloat(string key, float value)
        {
            Remove(key).floats[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            Remove(key).strings[key] = value;
            Save();
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return Current.ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            float value;
            return Current.floats.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static string GetString(string key)
        {
            return GetString(key, string.Empty);
        }

        public static string GetString(string key, string defaultValue)
        {
            string value;
            return Current.strings.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static bool HasKey(string key)
        {
            Store s = Current;
            return s.ints.ContainsKey(key) || s.floats.ContainsKey(key) || s.strings.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Remove(key);
            Save();
        }

        public static void DeleteAll()
        {
            Store s = Current;
            s.ints.Clear();
            s.floats.Clear();
            s.strings.Clear();
            Save();
        }
    }
}
