// Stand-in for HOTween: tweens a target's named fields or properties (int, float, Vector3) to their end values over
// frames, calling the update callback after each step, then the completion callback with its parameters.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween.Core
{
    public delegate void TweenCallback();
    public delegate void TweenCallbackWParms(Holoville.HOTween.TweenEvent p_callbackData);
}

namespace Holoville.HOTween
{
    using Holoville.HOTween.Core;

    public class TweenEvent
    {
        public object parms;
    }

    public class TweenParms
    {
        internal readonly List<KeyValuePair<string, object>> m_Props = new List<KeyValuePair<string, object>>();
        internal TweenCallbackWParms m_OnComplete;
        internal object[] m_OnCompleteParms;
        internal TweenCallbackWParms m_OnUpdate;

        public TweenParms Prop(string p_propName, object p_endVal)
        {
            m_Props.Add(new KeyValuePair<string, object>(p_propName, p_endVal));
            return this;
        }

        public TweenParms OnUpdate(TweenCallbackWParms p_function)
        {
            m_OnUpdate = p_function;
            return this;
        }

        public TweenParms OnComplete(TweenCallback p_function)
        {
            return OnComplete(delegate(TweenEvent e) { p_function(); });
        }

        public TweenParms OnComplete(TweenCallbackWParms p_function, params object[] p_funcParms)
        {
            m_OnComplete = p_function;
            m_OnCompleteParms = p_funcParms;
            return this;
        }
    }

    public class Tweener
    {
        internal object m_Target;
        internal float m_Duration;
        internal float m_Elapsed;
        internal TweenParms m_Parms;
        internal readonly List<object> m_From = new List<object>();
    }

    public static class HOTween
    {
        private class Runner : MonoBehaviour
        {
            void Update()
            {
                Step(Time.deltaTime);
            }
        }

        private static readonly List<Tweener> s_Tweens = new List<Tweener>();
        private static Runner s_Runner;

        public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
        {
            Tweener t = new Tweener();
            t.m_Target = p_target;
            t.m_Duration = p_duration;
            t.m_Parms = p_parms;
            foreach (KeyValuePair<string, object> p in p_parms.m_Props)
            {
                t.m_From.Add(Get(p_target, p.Key));
            }
            s_Tweens.Add(t);
            if (s_Runner == null)
            {
                GameObject go = new GameObject("HOTween");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_Runner = go.AddComponent<Runner>();
            }
            if (p_duration <= 0f)
            {
                Step(0f);
            }
            return t;
        }

        private static void Step(float dt)
        {
            foreach (Tweener t in s_Tweens.ToArray())
            {
                if (t.m_Target is UnityEngine.Object && (UnityEngine.Object)t.m_Target == null)
                {
                    s_Tweens.Remove(t);
                    continue;
                }
                t.m_Elapsed += dt;
                float k = t.m_Duration <= 0f ? 1f : Mathf.Clamp01(t.m_Elapsed / t.m_Duration);
                for (int i = 0; i < t.m_Parms.m_Props.Count; i++)
                {
                    KeyValuePair<string, object> p = t.m_Parms.m_Props[i];
                    Set(t.m_Target, p.Key, Lerp(t.m_From[i], p.Value, k));
                }
                if (t.m_Parms.m_OnUpdate != null)
                {
                    t.m_Parms.m_OnUpdate(new TweenEvent());
                }
                if (k >= 1f)
                {
                    s_Tweens.Remove(t);
                    if (t.m_Parms.m_OnComplete != null)
                    {
                        TweenEvent e = new TweenEvent();
                        e.parms = t.m_Parms.m_OnCompleteParms;
                        t.m_Parms.m_OnComplete(e);
                    }
                }
            }
        }

        /// <summary>
        /// Blends in a straight line and handles only int, float and Vector3. Any other type goes
        /// through Convert.ToSingle, which throws unless the value is a number. HOTween itself also
        /// tweens types such as Color and Vector2, and it shapes the progress by the tween's ease
        /// type.
        /// </summary>
        private static object Lerp(object from, object to, float k)
        {
            if (from is Vector3)
            {
                return Vector3.Lerp((Vector3)from, (Vector3)to, k);
            }
            if (from is int)
            {
                return (int)Math.Round((int)from + (Convert.ToDouble(to) - (int)from) * k);
            }
            float f = Convert.ToSingle(from);
            return f + (Convert.ToSingle(to) - f) * k;
        }

        private static object Get(object target, string name)
        {
            Type type = target.GetType();
            PropertyInfo pi = type.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (pi != null)
            {
                return pi.GetValue(target);
            }
            return type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        private static void Set(object target, string name, object value)
        {
            Type type = target.GetType();
            PropertyInfo pi = type.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (pi != null)
            {
                pi.SetValue(target, Convert.ChangeType(value, pi.PropertyType));
                return;
            }
            FieldInfo fi = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            fi.SetValue(target, Convert.ChangeType(value, fi.FieldType));
        }
    }
}
