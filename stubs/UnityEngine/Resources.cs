// Stand-in for UnityEngine's Resources: prefabs come from their placeholders, text assets from their files, other art is a blank object of the asked type.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly string[] kTextExtensions = { ".txt", ".bytes", ".json", ".xml", ".csv", ".html", ".htm", ".yaml", ".fnt" };
        private static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        // 003_UniLua/Resources, beside the streaming assets.
        private static string Root
        {
            get { return Path.Combine(Path.GetDirectoryName(Application.streamingAssetsPath.TrimEnd('/', '\\')), "Resources"); }
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null)
            {
                return null;
            }
            string key = path + "|" + systemTypeInstance.FullName;
            Object cached;
            if (s_Loaded.TryGetValue(key, out cached))
            {
                return cached;
            }
            Object asset = Find(path, systemTypeInstance);
            if (asset != null)
            {
                s_Loaded[key] = asset;
            }
            return asset;
        }

        private static Object Find(string path, Type type)
        {
            string file = Path.Combine(Root, path);
            string name = Path.GetFileName(path);
            if (type.IsAssignableFrom(typeof(GameObject)) && File.Exists(file + ".prefab"))
            {
                return PrefabPlaceholders.Build(name, File.ReadAllLines(file + ".prefab"));
            }
            if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                foreach (string ext in kTextExtensions)
                {
                    if (File.Exists(file + ext))
                    {
                        TextAsset text = new TextAsset();
                        text.name = name;
                        text.bytes = File.ReadAllBytes(file + ext);
                        text.text = File.ReadAllText(file + ext);
                        return text;
                    }
                }
                if (type == typeof(TextAsset))
                {
                    return null;
                }
            }
            if (type.IsAssignableFrom(typeof(GameObject)))
            {
                if (path.StartsWith("Prefab/"))
                {
                    Debug.LogWarning("No placeholder for prefab " + path + "; a blank object stands in.");
                }
                // A GameObject asked for with no .prefab file still gives a blank object here,
                // where Unity's Resources.Load gives null for a missing asset.
                return PrefabPlaceholders.Build(name, new string[0]);
            }
            if (type.IsAbstract || typeof(Component).IsAssignableFrom(type))
            {
                return null;
            }
            // Art (textures, atlases, sounds, materials ...): a blank object of the asked type.
            Object blank = (Object)Activator.CreateInstance(type, true);
            blank.name = name;
            return blank;
        }
    }
}
