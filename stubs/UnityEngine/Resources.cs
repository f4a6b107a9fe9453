// Stand-in for UnityEngine.Resources (Unity engine): text assets come from the data/ folder beside the build output; a prefab that no file provides is a blank placeholder GameObject named after the path's last part.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly string[] s_TextExtensions = { "", ".txt", ".bytes", ".json", ".xml", ".csv" };
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        // Called with each placeholder prefab as it is made, so the game side can give it what its panel reads.
        public static event Action<string, GameObject> placeholderCreated;

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string key = systemTypeInstance.Name + ":" + path;
            if (s_Loaded.TryGetValue(key, out Object cached) && cached) return cached;
            Object asset = Make(path, systemTypeInstance);
            if (asset != null) s_Loaded[key] = asset;
            return asset;
        }

        // Puts an asset at a path (a prefab built in code, a test's own data).
        public static void Register(string path, Object asset)
        {
            if (asset is GameObject go && !go.m_IsAsset) go.MakeAsset();
            s_Loaded[asset.GetType().Name + ":" + path] = asset;
            if (!(asset is TextAsset) && !(asset is GameObject)) return;
            s_Loaded["Object:" + path] = asset;
        }

        public static void UnloadUnusedAssets() { }
        public static void UnloadAsset(Object asset) { }

        static Object Make(string path, Type type)
        {
            string name = path.Replace('\\', '/');
            name = name.Substring(name.LastIndexOf('/') + 1);
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                string file = FindDataFile(path);
                if (file != null) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
                if (type == typeof(TextAsset)) return null;
            }
            if (type == typeof(GameObject) || type == typeof(Object))
            {
                var go = new GameObject(name) { m_IsBlank = true };
                go.MakeAsset();
                placeholderCreated?.Invoke(path, go);
                return go;
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                var go = new GameObject(name) { m_IsBlank = true };
                go.MakeAsset();
                Component c = go.AddComponent(type);
                placeholderCreated?.Invoke(path, go);
                return c;
            }
            if (!type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
            {
                var o = (Object)Activator.CreateInstance(type);
                o.name = name;
                return o;
            }
            return null;
        }

        static string FindDataFile(string path)
        {
            string basePath = Path.Combine(Application.dataPath, path);
            foreach (string ext in s_TextExtensions)
                if (File.Exists(basePath + ext)) return basePath + ext;
            return null;
        }
    }
}
