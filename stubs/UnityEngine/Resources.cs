// Stand-in for Unity's UnityEngine.Resources, TextAsset, ScriptableObject and AssetBundle (the host
// engine is not rebuilt): Resources reads files under HostLoop.ResourcesFolder (the output's
// Resources/ folder). A path names a file with or without its extension on disk; such a file
// loads as a TextAsset. Other asset kinds (prefabs, sprites, clips) are not files here, so they
// load as null, as Unity answers for a missing asset, unless the host gave an object for the path
// in HostLoop.Prefabs. FindObjectsOfTypeAll answers every live object of a type. Asset bundles
// cannot be read: LoadFromFile answers null, as Unity does for a file it cannot open.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] data;

        internal TextAsset(string name, byte[] data)
        {
            this.name = name;
            this.data = data;
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(data); }
        }

        public byte[] bytes
        {
            get { return (byte[])data.Clone(); }
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }
    }

    public class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> found = new List<T>();
            string folder = Path.Combine(HostLoop.ResourcesFolder, path);
            if (typeof(T).IsAssignableFrom(typeof(TextAsset)) && Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    found.Add((T)(Object)Read(file));
                }
            }
            return found.ToArray();
        }

        // Every live object of the type, active or not, the host's prefabs included.
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return HostLoop.FindAll<T>(true);
        }

        public static ResourceRequest LoadAsync(string path)
        {
            ResourceRequest request = new ResourceRequest();
            request.loaded = Load(path, typeof(Object));
            return request;
        }

        private static Object Load(string path, Type type)
        {
            Object prefab;
            if (HostLoop.Prefabs.TryGetValue(path, out prefab))
            {
                return type.IsInstanceOfType(prefab) ? prefab : null;
            }
            if (!type.IsAssignableFrom(typeof(TextAsset)))
            {
                return null;
            }
            string full = Path.Combine(HostLoop.ResourcesFolder, path);
            if (File.Exists(full))
            {
                return Read(full);
            }
            string folder = Path.GetDirectoryName(full);
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, Path.GetFileName(full) + ".*"))
                {
                    if (Path.GetFileNameWithoutExtension(file) == Path.GetFileName(full))
                    {
                        return Read(file);
                    }
                }
            }
            return null;
        }

        private static TextAsset Read(string file)
        {
            return new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file));
        }
    }

    public sealed class AssetBundle : Object
    {
        private AssetBundle()
        {
        }

        public static AssetBundle LoadFromFile(string path)
        {
            return null;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return null;
        }

        public T[] LoadAllAssets<T>() where T : Object
        {
            return new T[0];
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
        }
    }
}
