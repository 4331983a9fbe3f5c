// Stand-in for UnityEngine's coroutine types: YieldInstruction, Coroutine, WaitForSeconds, AsyncOperation.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
        // True while a coroutine that yielded this must keep waiting.
        internal virtual bool KeepWaiting
        {
            get { return false; }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;

        public WaitForSeconds(float seconds)
        {
            m_seconds = seconds;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_done;

        internal override bool KeepWaiting
        {
            get { return !m_done; }
        }
    }

    // A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested) and what the top one waits for.
    public sealed class Coroutine : YieldInstruction
    {
        private readonly MonoBehaviour m_owner;
        private readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        private object m_wait;
        private float m_resumeAt;
        private int m_stepFrame;
        internal bool m_done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_stack.Push(routine);
        }

        internal override bool KeepWaiting
        {
            get { return !m_done; }
        }

        // Whether the coroutine may go on in this frame.
        internal bool Ready()
        {
            if (m_done || m_stepFrame == Time.frameCount)
            {
                return false;
            }
            if (m_wait is WaitForSeconds)
            {
                return Time.time >= m_resumeAt - 1e-5f;
            }
            if (m_wait is YieldInstruction)
            {
                return !((YieldInstruction)m_wait).KeepWaiting;
            }
            return true;
        }

        // Runs the coroutine up to its next yield.
        internal void Step()
        {
            // Stepped between frames (by a test or the Player), it may go on in the next frame.
            m_stepFrame = EngineLoop.InFrame ? Time.frameCount : Time.frameCount - 1;
            while (!m_done)
            {
                IEnumerator top = m_stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (m_done)
                {
                    return;
                }
                if (!more)
                {
                    m_stack.Pop();
                    if (m_stack.Count == 0)
                    {
                        Stop();
                        return;
                    }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator)
                {
                    m_stack.Push((IEnumerator)y);
                    continue;
                }
                m_wait = y;
                if (y is WaitForSeconds)
                {
                    m_resumeAt = Time.time + ((WaitForSeconds)y).m_seconds;
                }
                return;
            }
        }

        internal void Stop()
        {
            m_done = true;
            m_owner.m_coroutines.Remove(this);
        }
    }
}
