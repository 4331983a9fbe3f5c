// Stand-in for Unity's player loop and UnityEngine.Time: the frame loop the Player and the tests drive (stand-in only API).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        // The fixed step each frame advances by (unscaled).
        internal const float kFrameStep = 1f / 30f;

        internal static float s_time;
        internal static float s_unscaledTime;
        internal static int s_frameCount;
        private static float s_timeScale = 1f;

        public static float deltaTime
        {
            // Always a fixed 1/30 s times timeScale, unlike Unity, where deltaTime is the measured
            // length of the last frame.
            get { return kFrameStep * s_timeScale; }
        }

        public static float time
        {
            get { return s_time; }
        }

        public static float realtimeSinceStartup
        {
            // Grows by the same fixed unscaled step on each Frame call, not by wall-clock time as
            // Unity's does.
            get { return s_unscaledTime; }
        }

        internal static int frameCount
        {
            get { return s_frameCount; }
        }

        public static float timeScale
        {
            get { return s_timeScale; }
            set { s_timeScale = value < 0f ? 0f : value; }
        }

        internal static void Reset()
        {
            s_time = 0f;
            s_unscaledTime = 0f;
            s_frameCount = 0;
            s_timeScale = 1f;
        }
    }

    public static class EngineLoop
    {
        private class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float at;
            public float repeat;
        }

        private static readonly List<GameObject> s_objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        private static readonly List<Object> s_destroys = new List<Object>();
        private static readonly List<Invocation> s_invokes = new List<Invocation>();
        private static readonly List<Action> s_pendingLoads = new List<Action>();

        internal static bool InFrame;

        internal static void Register(GameObject go)
        {
            s_objects.Add(go);
        }

        internal static void Register(Component c)
        {
            if (c is MonoBehaviour)
            {
                s_behaviours.Add((MonoBehaviour)c);
            }
        }

        internal static void Unregister(GameObject go)
        {
            s_objects.Remove(go);
        }

        // Live game objects, in creation order (a copy).
        internal static List<GameObject> LiveObjects()
        {
            return new List<GameObject>(s_objects);
        }

        internal static void QueueDestroy(Object obj)
        {
            s_destroys.Add(obj);
        }

        internal static void QueueLoad(Action load)
        {
            s_pendingLoads.Add(load);
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay, float repeat)
        {
            Invocation i = new Invocation();
            i.target = target;
            i.method = method;
            i.at = Time.time + delay;
            i.repeat = repeat;
            s_invokes.Add(i);
        }

        internal static void CancelInvokes(MonoBehaviour target)
        {
            s_invokes.RemoveAll(i => i.target == (object)target);
        }

        // One frame: pending level loads, Start, Update, Invoke, coroutines, LateUpdate, deferred destroys,
        // then Time advances.
        public static void Frame()
        {
            // Destroys asked between frames (a tap, a test's call) end the frame before: they come first.
            DestroyQueued();
            InFrame = true;
            if (s_pendingLoads.Count > 0)
            {
                List<Action> loads = new List<Action>(s_pendingLoads);
                s_pendingLoads.Clear();
                foreach (Action load in loads)
                {
                    load();
                }
            }
            s_behaviours.RemoveAll(b => b.m_destroyed);

            bool started = true;
            for (int pass = 0; started && pass < 10; pass++)
            {
                started = false;
                foreach (MonoBehaviour b in s_behaviours.ToArray())
                {
                    if (!b.m_started && b.m_awoken && !b.m_destroyed && b.isActiveAndEnabled)
                    {
                        b.m_started = true;
                        started = true;
                        b.Message("Start");
                    }
                }
            }

            RunMessage("Update");

            foreach (Invocation i in s_invokes.ToArray())
            {
                if (i.at > Time.time + 1e-5f || !s_invokes.Contains(i))
                {
                    continue;
                }
                if (i.repeat < 0f)
                {
                    s_invokes.Remove(i);
                }
                else
                {
                    i.at += Math.Max(i.repeat, Time.kFrameStep * 0.5f);
                }
                if (i.target.m_destroyed)
                {
                    s_invokes.Remove(i);
                    continue;
                }
                if (!i.target.CallByName(i.method, null, false))
                {
                    Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
                }
            }

            RunCoroutines();
            RunMessage("LateUpdate");
            DestroyQueued();

            InFrame = false;
            Time.s_frameCount++;
            Time.s_time += Time.deltaTime;
            Time.s_unscaledTime += Time.kFrameStep;
        }

        private static void DestroyQueued()
        {
            foreach (Object obj in s_destroys.ToArray())
            {
                s_destroys.Remove(obj);
                obj.DestroyNow();
            }
        }

        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        // Destroys every live object (persistent ones too), drops pending work and resets Time. For tests.
        public static void Reset()
        {
            InFrame = false;
            s_pendingLoads.Clear();
            foreach (GameObject go in LiveObjects())
            {
                if (!go.m_destroyed && go.transform.parent == null)
                {
                    go.DestroyNow();
                }
            }
            s_objects.Clear();
            s_behaviours.Clear();
            s_destroys.Clear();
            s_invokes.Clear();
            Time.Reset();
            Application.ResetState();
            PlayerPrefs.Reload();
        }

        // Destroys the objects of the current scene, keeping DontDestroyOnLoad ones (a level load).
        internal static void ClearScene()
        {
            foreach (GameObject go in LiveObjects())
            {
                if (!go.m_destroyed && go.transform.parent == null && !go.m_persistent)
                {
                    go.DestroyNow();
                }
            }
            s_destroys.RemoveAll(obj => obj.m_destroyed);
        }

        internal static void BroadcastAll(string method, object value)
        {
            foreach (MonoBehaviour b in s_behaviours.ToArray())
            {
                if (!b.m_destroyed && b.isActiveAndEnabled)
                {
                    b.CallByName(method, value, true);
                }
            }
        }

        private static void RunMessage(string method)
        {
            foreach (MonoBehaviour b in s_behaviours.ToArray())
            {
                if (b.m_started && !b.m_destroyed && b.isActiveAndEnabled)
                {
                    b.Message(method);
                }
            }
        }

        // Steps the coroutines that may go on; passes repeat so one waiting for a coroutine that just ended goes on too.
        private static void RunCoroutines()
        {
            bool stepped = true;
            for (int pass = 0; stepped && pass < 10; pass++)
            {
                stepped = false;
                foreach (MonoBehaviour b in s_behaviours.ToArray())
                {
                    if (b.m_destroyed || b.m_coroutines.Count == 0)
                    {
                        continue;
                    }
                    foreach (Coroutine co in b.m_coroutines.ToArray())
                    {
                        if (co.Ready())
                        {
                            co.Step();
                            stepped = true;
                        }
                    }
                }
            }
        }
    }
}
