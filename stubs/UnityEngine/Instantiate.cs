// Stand-in for UnityEngine's Object.Instantiate: copies a hierarchy and its components' fields, remapping references inside it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        private const BindingFlags kFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static Object Clone(Object original, Transform parent)
        {
            GameObject srcGo = original as GameObject;
            if (srcGo == null && original is Component)
            {
                srcGo = ((Component)original).gameObject;
            }
            if (srcGo == null)
            {
                // A shallow MemberwiseClone, so array fields such as a Mesh's vertices stay shared
                // with the original, whereas a mesh made by Unity's Instantiate has data of its
                // own.
                Object copy = (Object)CopyPlain(original);
                copy.name = original.name + "(Clone)";
                return copy;
            }

            // Objects and components of the source hierarchy -> their copies.
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<GameObject, bool>> actives = new List<KeyValuePair<GameObject, bool>>();
            GameObject root = CopyObject(srcGo, map, actives);
            root.name = srcGo.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
            if (parent != null)
            {
                root.transform.SetParent(parent, false);
            }
            // The copies stay inactive while built; then they take the source's state and wake.
            foreach (KeyValuePair<GameObject, bool> pair in actives)
            {
                pair.Key.SetActiveSilently(pair.Value);
            }
            if (root.activeInHierarchy)
            {
                root.transform.ActivationChanged(true);
            }
            return original is Component ? (Object)map[original] : root;
        }

        private static GameObject CopyObject(GameObject src, Dictionary<object, object> map, List<KeyValuePair<GameObject, bool>> actives)
        {
            GameObject go = new GameObject(src.name);
            go.SetActiveSilently(false);
            actives.Add(new KeyValuePair<GameObject, bool>(go, src.activeSelf));
            go.layer = src.layer;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (Component c in src.m_components)
            {
                if (c is Transform || c.m_destroyed)
                {
                    continue;
                }
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.AttachComponent(copy);
                map[c] = copy;
            }
            foreach (Transform child in src.transform.m_children)
            {
                GameObject childCopy = CopyObject(child.gameObject, map, actives);
                childCopy.transform.SetParent(go.transform, false);
            }
            return go;
        }

        // Copies the saved state of a component: public and [SerializeField] fields of game types, every field of
        // stand-in types (they keep their state in fields); engine-internal fields stay as the new component has them.
        private static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                bool standIn = t.Assembly == typeof(Cloner).Assembly;
                foreach (FieldInfo f in t.GetFields(kFields))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType))
                    {
                        continue;
                    }
                    if (!standIn && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
                    {
                        continue;
                    }
                    // A game type's field of a kind Unity does not save (a dictionary, a set, a plain class) keeps
                    // what the new component's initializer made.
                    object value = f.GetValue(src);
                    if (!standIn && !Saved(value))
                    {
                        continue;
                    }
                    f.SetValue(dst, CopyValue(value, map));
                }
            }
            Behaviour sb = src as Behaviour;
            if (sb != null)
            {
                ((Behaviour)dst).SetEnabledSilently(sb.enabled);
            }
        }

        private static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum)
            {
                return v;
            }
            object mapped;
            if (map.TryGetValue(v, out mapped))
            {
                return mapped;
            }
            if (v is Object)
            {
                return v;
            }
            if (v is Array)
            {
                Array a = (Array)((Array)v).Clone();
                for (int i = 0; i < a.Length; i++)
                {
                    a.SetValue(CopyValue(a.GetValue(i), map), i);
                }
                return a;
            }
            Type t = v.GetType();
            if (v is IList && t.IsGenericType)
            {
                IList list = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v)
                {
                    list.Add(CopyValue(item, map));
                }
                return list;
            }
            // Only [Serializable] classes outside any namespace are copied here; others are handed
            // back shared or skipped, while Unity copies such classes in any namespace. The map
            // also lets two fields that held one instance share one copy, where Unity's serializer
            // gives each field a copy of its own.
            if (t.IsDefined(typeof(SerializableAttribute), false) && !t.IsValueType && t.Namespace == null)
            {
                object copy = CopyPlain(v);
                map[v] = copy;
                for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
                {
                    foreach (FieldInfo f in bt.GetFields(kFields))
                    {
                        f.SetValue(copy, CopyValue(f.GetValue(v), map));
                    }
                }
                return copy;
            }
            return v;
        }

        private static bool Saved(object v)
        {
            if (v == null || v is string || v is Object || v is Array || v.GetType().IsValueType)
            {
                return true;
            }
            Type t = v.GetType();
            return (v is IList && t.IsGenericType) || (t.IsDefined(typeof(SerializableAttribute), false) && t.Namespace == null);
        }

        private static object CopyPlain(object o)
        {
            return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, null);
        }
    }
}
