// Stand-in for Unity's saved prefabs: builds a prefab asset from its placeholder (root components, "child/path: Component" lines,
// a component optionally with saved values "Component(field=value; field=@path; field=null)", @path naming an object of the prefab,
// @ its root, null a reference left unassigned),
// filling its null object fields and lists as the editor's saved references would.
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
        // Reference fields the placeholder leaves unassigned (component, field), while one is built.
        private static readonly HashSet<KeyValuePair<Component, string>> s_Unassigned = new HashSet<KeyValuePair<Component, string>>();

        // The asset is not live: no lifecycle runs on it and Find does not see it; Instantiate wakes its copies.
        public static GameObject Build(string name, string[] lines)
        {
            GameObject root = new GameObject(name);
            root.SetActiveSilently(false);
            List<KeyValuePair<Component, string>> saved = new List<KeyValuePair<Component, string>>();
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
                    string spec = comp.Trim();
                    int paren = spec.IndexOf('(');
                    if (spec.Length == 0)
                    {
                        continue;
                    }
                    Component c = Add(target, FindType(paren < 0 ? spec : spec.Substring(0, paren).Trim()));
                    if (paren >= 0)
                    {
                        saved.Add(new KeyValuePair<Component, string>(c, spec.Substring(paren + 1).TrimEnd(')')));
                    }
                }
            }
            foreach (KeyValuePair<Component, string> pair in saved)
            {
                SetSaved(root, pair.Key, pair.Value);
            }
            foreach (GameObject go in root.Hierarchy(true))
            {
                foreach (Component c in go.m_components.ToArray())
                {
                    Fill(c, new List<Type>(), 0);
                }
            }
            s_Unassigned.Clear();
            root.SetActiveSilently(true);
            foreach (GameObject go in root.Hierarchy(true))
            {
                EngineLoop.Unregister(go);
            }
            return root;
        }

        // "field=value; field=@path": a value for each named field (a reference when it starts with @).
        private static void SetSaved(GameObject root, Component c, string values)
        {
            foreach (string assignment in values.Split(';'))
            {
                int eq = assignment.IndexOf('=');
                if (eq < 0)
                {
                    continue;
                }
                string fieldName = assignment.Substring(0, eq).Trim();
                string value = assignment.Substring(eq + 1).Trim();
                FieldInfo f = null;
                for (Type t = c.GetType(); f == null && t != null; t = t.BaseType)
                {
                    f = t.GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                }
                if (f == null)
                {
                    throw new ArgumentException("Prefab placeholder sets an unknown field: " + c.GetType().Name + "." + fieldName);
                }
                if (value == "null")
                {
                    s_Unassigned.Add(new KeyValuePair<Component, string>(c, fieldName));
                }
                else if (value.StartsWith("@"))
                {
                    GameObject go = value.Length == 1 ? root : root.transform.Find(value.Substring(1)).gameObject;
                    f.SetValue(c, f.FieldType == typeof(GameObject) ? (object)go : go.GetComponent(f.FieldType));
                }
                else
                {
                    f.SetValue(c, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, value) : Convert.ChangeType(value, f.FieldType, System.Globalization.CultureInfo.InvariantCulture));
                }
            }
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

        // Each null public or [SerializeField] field of a GameObject or Component type gets a child named after it; a
        // null list of them gets the children of the child named after it (an empty list when there is none).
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
                        || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
                        || s_Unassigned.Contains(new KeyValuePair<Component, string>(c, f.Name)))
                    {
                        continue;
                    }
                    Type ft = f.FieldType;
                    if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        FillList(c, f, path, depth);
                        continue;
                    }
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

        private static void FillList(Component c, FieldInfo f, List<Type> path, int depth)
        {
            Type et = f.FieldType.GetGenericArguments()[0];
            bool isObject = et == typeof(GameObject);
            if (f.GetValue(c) != null || (!isObject && (!typeof(Component).IsAssignableFrom(et) || et.IsAbstract)))
            {
                return;
            }
            System.Collections.IList list = (System.Collections.IList)Activator.CreateInstance(f.FieldType);
            f.SetValue(c, list);
            Transform holder = c.transform.Find(f.Name);
            if (holder == null)
            {
                return;
            }
            foreach (Transform item in holder.m_children)
            {
                if (isObject)
                {
                    list.Add(item.gameObject);
                    continue;
                }
                Component ic = Add(item.gameObject, et);
                list.Add(ic);
                if (!path.Contains(et))
                {
                    Fill(ic, new List<Type>(path), depth + 1);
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
