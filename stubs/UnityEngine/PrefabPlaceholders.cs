// Stand-in for Unity's saved prefabs: builds a prefab asset from its placeholder (root components, "child/path: Component" lines), filling its null object fields as the editor's saved references would.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class PrefabPlaceholders
    {
        private const int kMaxDepth = 4;
        private static readonly string[] kNamespaces = { "UnityEngine" };
        private static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        // The asset is not live: no lifecycle runs on it and Find does not see it; Instantiate wakes its copies.
        public static GameObject Build(string name, string[] lines)
        {
            GameObject root = new GameObject(name);
            root.SetActiveSilently(false);
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                int colon = line.IndexOf(':');
                GameObject target = colon < 0 ? root : ChildAt(root, line.Substring(0, colon).Trim());
                foreach (string comp in (colon < 0 ? line : line.Substring(colon + 1)).Split(','))
                {
                    if (comp.Trim().Length > 0)
                    {
                        Add(target, FindType(comp.Trim()));
                    }
                }
            }
            foreach (GameObject go in root.Hierarchy(true))
            {
                foreach (Component c in go.m_components.ToArray())
                {
                    Fill(c, new List<Type>(), 0);
                }
            }
            root.SetActiveSilently(true);
            foreach (GameObject go in root.Hierarchy(true))
            {
                EngineLoop.Unregister(go);
            }
            return root;
        }

        private static GameObject ChildAt(GameObject root, string path)
        {
            GameObject go = root;
            foreach (string part in path.Split('/'))
            {
                go = Child(go, part);
            }
            return go;
        }

        private static GameObject Child(GameObject parent, string name)
        {
            Transform t = parent.transform.Find(name);
            if (t != null)
            {
                return t.gameObject;
            }
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        private static Component Add(GameObject go, Type type)
        {
            Component c = go.GetComponent(type);
            return c != null ? c : go.AddComponent(type);
        }

        // Each null public or [SerializeField] field of a GameObject or Component type gets a child named after it.
        private static void Fill(Component c, List<Type> path, int depth)
        {
            if (c is Transform || depth > kMaxDepth)
            {
                return;
            }
            path.Add(c.GetType());
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || f.GetCustomAttribute<HideInInspector>() != null
                        || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null))
                    {
                        continue;
                    }
                    Type ft = f.FieldType;
                    bool isObject = ft == typeof(GameObject);
                    if (!isObject && (!typeof(Component).IsAssignableFrom(ft) || ft.IsAbstract || path.Contains(ft)))
                    {
                        continue;
                    }
                    if ((Object)f.GetValue(c) != null)
                    {
                        continue;
                    }
                    GameObject child = Child(c.gameObject, f.Name);
                    if (isObject)
                    {
                        f.SetValue(c, child);
                        continue;
                    }
                    Component fc = Add(child, ft);
                    f.SetValue(c, fc);
                    Fill(fc, new List<Type>(path), depth + 1);
                }
            }
        }

        // A component type by its name: a game or NGUI class, or an engine one (UnityEngine namespace).
        private static Type FindType(string name)
        {
            Type found;
            if (!s_Types.TryGetValue(name, out found))
            {
                found = GameServer.Server.FindType(name, kNamespaces);
                if (found == null || !typeof(Component).IsAssignableFrom(found))
                {
                    throw new ArgumentException("Prefab placeholder names an unknown component: " + name);
                }
                s_Types[name] = found;
            }
            return found;
        }
    }
}
