// Stand-in for UnityEngine's Object, GameObject, Component, Behaviour and MonoBehaviour: live objects, components, lifecycle, messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }

    public class Object
    {
        private static int s_nextId = 1;
        private string m_name = "";
        internal bool m_destroyed;
        private readonly int m_id = s_nextId++;

        public virtual string name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        // Unity's null check: a destroyed object compares equal to null.
        private static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.m_destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return an && bn;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return m_destroyed;
            }
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return m_id;
        }

        public override string ToString()
        {
            return m_name + " (" + GetType().FullName + ")";
        }

        // Destroys the object at the end of the frame.
        public static void Destroy(Object obj)
        {
            if (IsNull(obj))
            {
                return;
            }
            EngineLoop.QueueDestroy(obj);
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj))
            {
                return;
            }
            obj.DestroyNow();
        }

        internal virtual void DestroyNow()
        {
            m_destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component)
            {
                go = ((Component)target).gameObject;
            }
            if (go != null)
            {
                // A child is not turned away here: its root is marked as persistent, whereas Unity
                // warns that DontDestroyOnLoad only works for root GameObjects and does not apply
                // it to the child.
                go.transform.root.gameObject.m_persistent = true;
            }
        }

        // The live, active objects' components of that type, as Unity's scene search gives them.
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in EngineLoop.LiveObjects())
            {
                if (go.activeInHierarchy)
                {
                    // Only components are collected, so asking for typeof(GameObject) gives an
                    // empty array here, while Unity returns the active GameObjects for it.
                    found.AddRange(Array.FindAll(go.GetComponents<Component>(), c => type.IsInstanceOfType(c)));
                }
            }
            return found.ToArray();
        }

        public static Object Instantiate(Object original)
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            return Cloner.Clone(original, null);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_persistent;
        private bool m_activeSelf = true;
        private Transform m_transform;
        /// <summary>
        /// A plain field takes any int here; Unity's layer property logs an error for a value
        /// outside 0 to 31.
        /// </summary>
        public int layer;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            EngineLoop.Register(this);
        }

        public Transform transform
        {
            get { return m_transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return m_activeSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_transform; t != null; t = t.parent)
                {
                    if (!t.gameObject.m_activeSelf)
                    {
                        return false;
                    }
                }
                return !m_destroyed;
            }
        }

        public Collider collider
        {
            get { return GetComponent<Collider>(); }
        }

        public Animation animation
        {
            get { return GetComponent<Animation>(); }
        }

        internal void SetActiveSilently(bool value)
        {
            m_activeSelf = value;
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            m_activeSelf = value;
            bool now = activeInHierarchy;
            if (was != now)
            {
                m_transform.ActivationChanged(now);
            }
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform))
            {
                return m_transform;
            }
            // A RequireComponent attribute on the type is not honoured here; Unity adds the
            // components it names along with the new one.
            Component c = (Component)Activator.CreateInstance(componentType, true);
            AttachComponent(c);
            if (activeInHierarchy)
            {
                c.OnActivate();
            }
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal void AttachComponent(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
            EngineLoop.Register(c);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
            {
                if (!c.m_destroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
            {
                if (!c.m_destroyed && c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Internal here, while Unity's GetComponents&lt;T&gt; is public.
        /// </summary>
        internal T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in m_components)
            {
                if (!c.m_destroyed && c is T)
                {
                    list.Add((T)(object)c);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>(false);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            foreach (GameObject go in Hierarchy(includeInactive))
            {
                list.AddRange(go.GetComponents<T>());
            }
            return list.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_transform; t != null; t = t.parent)
            {
                if (t.gameObject.activeInHierarchy)
                {
                    T c = t.gameObject.GetComponent<T>();
                    if (c != null)
                    {
                        return c;
                    }
                }
            }
            return default(T);
        }

        // This object and its descendants, depth first; inactive ones only when asked.
        internal List<GameObject> Hierarchy(bool includeInactive)
        {
            List<GameObject> list = new List<GameObject>();
            CollectHierarchy(m_transform, includeInactive, list);
            return list;
        }

        private static void CollectHierarchy(Transform t, bool includeInactive, List<GameObject> list)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy)
            {
                return;
            }
            list.Add(t.gameObject);
            foreach (Transform child in t.m_children.ToArray())
            {
                CollectHierarchy(child, includeInactive, list);
            }
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        // Calls the named method on every MonoBehaviour of this object (with the value when it takes one argument).
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_destroyed)
                {
                    continue;
                }
                received |= mb.CallByName(methodName, value, true);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        // Finds an active object by name, or by a path "a/b/c" (leading '/' = from a root).
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            bool rootOnly = name.StartsWith("/");
            string path = rootOnly ? name.Substring(1) : name;
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject go in EngineLoop.LiveObjects())
            {
                if (go.name != first || !go.activeInHierarchy || (rootOnly && go.transform.parent != null))
                {
                    continue;
                }
                if (slash < 0)
                {
                    return go;
                }
                Transform t = go.transform.Find(path.Substring(slash + 1));
                if (t != null && t.gameObject.activeInHierarchy)
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        internal override void DestroyNow()
        {
            if (m_destroyed)
            {
                return;
            }
            // Children first, as their components go with this object.
            foreach (Transform child in m_transform.m_children.ToArray())
            {
                child.gameObject.DestroyNow();
            }
            bool active = activeInHierarchy;
            for (int i = m_components.Count - 1; i >= 0; i--)
            {
                m_components[i].Teardown(active);
            }
            m_transform.DetachFromParent();
            m_destroyed = true;
            foreach (Component c in m_components)
            {
                c.m_destroyed = true;
            }
            EngineLoop.Unregister(this);
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject
        {
            get { return m_gameObject; }
        }

        public Transform transform
        {
            get { return m_gameObject == null ? null : m_gameObject.transform; }
        }

        public override string name
        {
            get { return m_gameObject == null ? base.name : m_gameObject.name; }
            set
            {
                if (m_gameObject != null)
                {
                    m_gameObject.name = value;
                }
                else
                {
                    base.name = value;
                }
            }
        }

        public Animation animation
        {
            get { return m_gameObject.animation; }
        }

        public T GetComponent<T>()
        {
            return m_gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return m_gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_gameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return m_gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        // The object became active in the hierarchy (or the component was added to an active one).
        internal virtual void OnActivate()
        {
        }

        // The object left the active hierarchy.
        internal virtual void OnDeactivate()
        {
        }

        // Called while the owner is destroyed; active = it was active in the hierarchy.
        internal virtual void Teardown(bool active)
        {
        }

        internal override void DestroyNow()
        {
            if (m_destroyed)
            {
                return;
            }
            if (this is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + name + "'.");
                return;
            }
            // A component that another component on the same object requires is still removed
            // here; Unity refuses to remove it and logs an error.
            Teardown(m_gameObject != null && m_gameObject.activeInHierarchy);
            m_destroyed = true;
            if (m_gameObject != null)
            {
                m_gameObject.m_components.Remove(this);
            }
        }
    }

    public class Behaviour : Component
    {
        private bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value)
                {
                    return;
                }
                m_enabled = value;
                if (m_gameObject != null && m_gameObject.activeInHierarchy && !m_destroyed)
                {
                    EnabledChanged(value);
                }
            }
        }

        /// <summary>
        /// Internal here, while Unity's isActiveAndEnabled is public.
        /// </summary>
        internal bool isActiveAndEnabled
        {
            get { return m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy; }
        }

        internal void SetEnabledSilently(bool value)
        {
            m_enabled = value;
        }

        internal virtual void EnabledChanged(bool value)
        {
        }
    }

    public class MonoBehaviour : Behaviour
    {
        private const BindingFlags kAll = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();

        internal bool m_awoken;
        internal bool m_started;
        internal bool m_onEnabled;
        internal readonly List<Coroutine> m_coroutines = new List<Coroutine>();

        // A method by name, looked up through the base types (private ones too), as Unity's messages are.
        internal MethodInfo FindMethod(string methodName, int argCount)
        {
            string key = GetType().FullName + ":" + methodName + ":" + argCount;
            MethodInfo found;
            if (s_methods.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(kAll | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == methodName && m.GetParameters().Length == argCount)
                    {
                        found = m;
                        break;
                    }
                }
                if (found != null)
                {
                    break;
                }
            }
            s_methods[key] = found;
            return found;
        }

        // Calls a message; with withValue it also tries the one-argument form. True when a method was found.
        internal bool CallByName(string methodName, object value, bool withValue)
        {
            MethodInfo m = withValue ? FindMethod(methodName, 1) : null;
            object[] args = null;
            if (m != null)
            {
                args = new object[] { value };
            }
            else
            {
                m = FindMethod(methodName, 0);
            }
            if (m == null)
            {
                return false;
            }
            Call(m, args, false);
            return true;
        }

        // Runs a lifecycle message.
        internal void Message(string methodName)
        {
            MethodInfo m = FindMethod(methodName, 0);
            if (m != null)
            {
                Call(m, null, true);
            }
        }

        // Calls a message method and starts the coroutine it returns (for a lifecycle message, only while active);
        // an exception it throws is logged, as Unity does, instead of passed on.
        private void Call(MethodInfo m, object[] args, bool lifecycle)
        {
            try
            {
                object ret = m.Invoke(this, args);
                // Any lifecycle message that returns an IEnumerator, Awake included, is run as a
                // coroutine here; Unity allows that for Start but not for Awake.
                if (ret is IEnumerator && (!lifecycle || m_gameObject.activeInHierarchy))
                {
                    StartCoroutine((IEnumerator)ret);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        internal override void OnActivate()
        {
            if (!m_awoken)
            {
                m_awoken = true;
                Message("Awake");
            }
            if (enabled && !m_destroyed && m_gameObject.activeInHierarchy && !m_onEnabled)
            {
                m_onEnabled = true;
                Message("OnEnable");
            }
        }

        internal override void OnDeactivate()
        {
            StopAllCoroutines();
            if (m_onEnabled)
            {
                m_onEnabled = false;
                Message("OnDisable");
            }
        }

        internal override void EnabledChanged(bool value)
        {
            if (value)
            {
                OnActivate();
            }
            else if (m_onEnabled)
            {
                m_onEnabled = false;
                Message("OnDisable");
            }
        }

        internal override void Teardown(bool active)
        {
            if (active)
            {
                OnDeactivate();
            }
            StopAllCoroutines();
            EngineLoop.CancelInvokes(this);
            if (m_awoken)
            {
                Message("OnDestroy");
            }
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = value != null ? FindMethod(methodName, 1) : null;
            object[] args = m != null ? new object[] { value } : null;
            if (m == null)
            {
                m = FindMethod(methodName, 0);
            }
            if (m == null)
            {
                m = FindMethod(methodName, 1);
                args = new object[] { value };
            }
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return StartCoroutine((IEnumerator)m.Invoke(this, args));
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            if (m_gameObject == null || !m_gameObject.activeInHierarchy || m_destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine);
            m_coroutines.Add(co);
            co.Step();
            return co;
        }

        /// <summary>
        /// Internal here, while Unity's StopAllCoroutines is public.
        /// </summary>
        internal void StopAllCoroutines()
        {
            foreach (Coroutine co in m_coroutines.ToArray())
            {
                co.Stop();
            }
        }

        public void Invoke(string methodName, float time)
        {
            EngineLoop.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            EngineLoop.CancelInvokes(this);
        }
    }
}
