// Stand-in for Unity's saved prefabs: builds a prefab asset from its placeholder (root components, "child/path: Component" lines,
// "child/path: Component.member = value" saved values), filling its null object fields as the editor's saved references would.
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
            List<string> settings = new List<string>();
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                int colon = line.IndexOf(':');
                if (colon >= 0 && line.IndexOf('=') > colon)
                {
                    settings.Add(line);
                    continue;
                }
                GameObject target = colon < 0 ? root : ChildAt(root, line.Substring(0, colon).Trim());
                foreach (string comp in (colon < 0 ? line : line.Substring(colon + 1)).Split(','))
                {
                    if (comp.Trim().Length > 0)
                    {
                        Add(target, FindType(comp.Trim()));
                    }
                }
            }
            foreach (string line in settings)
            {
                Set(root, line);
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

        // "child/path: Component.member = value" sets a saved value; a GameObject or Component value is a path from the root
        // ("/" is the root).
        private static void Set(GameObject root, string line)
        {
            int colon = line.IndexOf(':');
            int eq = line.IndexOf('=');
            string[] target = line.Substring(colon + 1, eq - colon - 1).Trim().Split('.');
            string text = line.Substring(eq + 1).Trim();
            Component c = ChildAt(root, line.Substring(0, colon).Trim()).GetComponent(FindType(target[0]));
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            PropertyInfo pi = c.GetType().GetProperty(target[1], flags);
            FieldInfo fi = pi == null ? c.GetType().GetField(target[1], flags) : null;
            Type type = pi != null ? pi.PropertyType : fi.FieldType;
            object value;
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = text == "/" ? root : ChildAt(root, text);
                value = type == typeof(GameObject) ? (object)go : go.GetComponent(type);
            }
            else
            {
                value = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type);
            }
            if (pi != null)
            {
                pi.SetValue(c, value);
            }
            else
            {
                fi.SetValue(c, value);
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

        // The nearest object under t (breadth first) named name, as a saved reference may point anywhere below.
        private static GameObject Descendant(Transform t, string name)
        {
            Queue<Transform> queue = new Queue<Transform>();
            queue.Enqueue(t);
            while (queue.Count > 0)
            {
                Transform cur = queue.Dequeue();
                for (int i = 0; i < cur.childCount; i++)
                {
                    Transform child = cur.GetChild(i);
                    if (child.name == name)
                    {
                        return child.gameObject;
                    }
                    queue.Enqueue(child);
                }
            }
            return null;
        }

        private static Component Add(GameObject go, Type type)
        {
            Component c = go.GetComponent(type);
            return c != null ? c : go.AddComponent(type);
        }

        // Each null public or [SerializeField] field of a GameObject or Component type gets a child named after it; a
        // null or empty list of them gets the children of the child named after it (the saved list replaces the
        // initializer's).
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
                    // A HideInInspector field is never filled here, though Unity still serializes
                    // such a field and keeps its saved reference.
                    if (f.IsInitOnly || f.IsNotSerialized || f.GetCustomAttribute<HideInInspector>() != null
                        || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null))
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
                    // Every null reference field that gets this far ends up holding an object
                    // here, while in a Unity prefab a reference left unassigned stays null.
                    GameObject child = Descendant(c.gameObject.transform, f.Name) ?? Child(c.gameObject, f.Name);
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
            System.Collections.IList list = (System.Collections.IList)f.GetValue(c);
            if ((list != null && list.Count > 0) || (!isObject && (!typeof(Component).IsAssignableFrom(et) || et.IsAbstract)))
            {
                return;
            }
            list = (System.Collections.IList)Activator.CreateInstance(f.FieldType);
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
