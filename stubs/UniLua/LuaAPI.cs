// Stand-in for UniLua's LuaAPI and its state: each ILuaState call is handed on to a KeraLua (Lua 5.4) state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using KeraLua;

namespace UniLua
{
    public static class LuaAPI
    {
        public static ILuaState NewState()
        {
            return LuaState.Create();
        }
    }

    internal class LuaState : ILuaState
    {
        // What the main state and its threads share: C# objects behind light userdata, live delegates.
        private class Shared
        {
            public List<object> Objects = new List<object>();
            public Dictionary<object, int> Handles = new Dictionary<object, int>(new HandleComparer());
            public List<LuaFunction> Functions = new List<LuaFunction>();
            public object ErrorMark = new object();
            public int WrapRef;
        }

        // Reference types are one handle per instance, boxed values one per value.
        private class HandleComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b)
            {
                return a.GetType().IsValueType ? a.Equals(b) : ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return o.GetType().IsValueType ? o.GetHashCode() : System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
            }
        }

        private class ArgException : Exception
        {
            public ArgException(string msg) : base(msg) { }
        }

        // A C# function reports an error by returning the mark and the message; this wrapper raises it in Lua,
        // so no Lua error unwinds through C# frames.
        private const string WrapChunk =
            "local mark = ...\n" +
            "local function check(a, ...) if a == mark then error((...), 2) end return a, ... end\n" +
            "return function(f) return function(...) return check(f(...)) end end";

        private static readonly Dictionary<IntPtr, LuaState> s_States = new Dictionary<IntPtr, LuaState>();

        private readonly Lua m_Lua;
        private readonly Shared m_Shared;

        private LuaState(Lua lua, Shared shared)
        {
            m_Lua = lua;
            m_Shared = shared;
            s_States[lua.Handle] = this;
        }

        public static LuaState Create()
        {
            LuaState state = new LuaState(new Lua(false), new Shared());
            Lua lua = state.m_Lua;
            lua.LoadString(WrapChunk, "=UniLua");
            state.PushLightUserData(state.m_Shared.ErrorMark);
            lua.Call(1, 1);
            state.m_Shared.WrapRef = lua.Ref(LuaRegistry.Index);
            return state;
        }

        private static LuaState FromPtr(IntPtr p)
        {
            LuaState state;
            if (!s_States.TryGetValue(p, out state))
            {
                // A coroutine's thread: a wrapper sharing its main state's handle table.
                Lua thread = Lua.FromIntPtr(p);
                state = new LuaState(thread, s_States[thread.MainThread.Handle].m_Shared);
            }
            return state;
        }

        /// <summary>
        /// A thrown exception leaves just two results: the mark and its message. For functions
        /// pushed through PushCSharpFunction, the wrapper then raises these as a Lua error.
        /// Argument errors keep their text, and other errors get the exception's type name in
        /// front, e.g. "NullReferenceException: ...".
        /// </summary>
        private static int Invoke(IntPtr p, CSharpFunctionDelegate f)
        {
            LuaState state = FromPtr(p);
            try
            {
                return f(state);
            }
            catch (Exception e)
            {
                string msg = e is ArgException ? e.Message : e.GetType().Name + ": " + e.Message;
                state.m_Lua.SetTop(0);
                state.PushLightUserData(state.m_Shared.ErrorMark);
                state.m_Lua.PushString(msg);
                return 2;
            }
        }

        /// <summary>
        /// Each delegate handed to native Lua is kept in Functions so the garbage collector cannot
        /// free it while Lua may still call it. The list is never emptied.
        /// </summary>
        private LuaFunction Keep(CSharpFunctionDelegate f)
        {
            LuaFunction fn = p => Invoke(p, f);
            m_Shared.Functions.Add(fn);
            return fn;
        }

        // Script names come without folder or extension: tried as given, with ".lua", and under streamingAssetsPath.
        private static string ResolvePath(string filename)
        {
            foreach (string root in new string[] { "", UnityEngine.Application.streamingAssetsPath })
            {
                foreach (string name in new string[] { filename, filename + ".lua" })
                {
                    string path = Path.Combine(root, name);
                    if (File.Exists(path))
                    {
                        return path;
                    }
                }
            }
            return filename;
        }

        public void L_OpenLibs()
        {
            m_Lua.OpenLibs();
        }

        private ThreadStatus L_LoadFile(string filename)
        {
            return (ThreadStatus)m_Lua.LoadFile(ResolvePath(filename));
        }

        public ThreadStatus L_DoFile(string filename)
        {
            ThreadStatus status = L_LoadFile(filename);
            return status != ThreadStatus.LUA_OK ? status : PCall(0, LuaDef.LUA_MULTRET, 0);
        }

        public void L_RequireF(string moduleName, CSharpFunctionDelegate openFunc, bool global)
        {
            m_Lua.RequireF(moduleName, Keep(openFunc), global);
        }

        public void L_NewLib(NameFuncPair[] define)
        {
            m_Lua.CreateTable(0, define.Length);
            foreach (NameFuncPair pair in define)
            {
                PushCSharpFunction(pair.Func);
                m_Lua.SetField(-2, pair.Name);
            }
        }

        public int L_Ref(int t)
        {
            return m_Lua.Ref((LuaRegistry)t);
        }

        private double CheckNumber(int narg)
        {
            double? d = m_Lua.ToNumberX(narg);
            if (d == null)
            {
                throw new ArgException(string.Format("bad argument #{0} (number expected, got {1})", narg, m_Lua.TypeName(m_Lua.Type(narg))));
            }
            return d.Value;
        }

        public int L_CheckInteger(int narg)
        {
            return (int)CheckNumber(narg);
        }

        public double L_CheckNumber(int narg)
        {
            return CheckNumber(narg);
        }

        public string L_CheckString(int narg)
        {
            string s = ToString(narg);
            if (s == null)
            {
                throw new ArgException(string.Format("bad argument #{0} (string expected, got {1})", narg, m_Lua.TypeName(m_Lua.Type(narg))));
            }
            return s;
        }

        public ThreadStatus PCall(int numArgs, int numResults, int errFunc)
        {
            return (ThreadStatus)m_Lua.PCall(numArgs, numResults, errFunc);
        }

        public int GetTop()
        {
            return m_Lua.GetTop();
        }

        public void SetTop(int index)
        {
            m_Lua.SetTop(index);
        }

        public void Pop(int n)
        {
            m_Lua.Pop(n);
        }

        public void PushValue(int index)
        {
            m_Lua.PushCopy(index);
        }

        public void PushNil()
        {
            m_Lua.PushNil();
        }

        public void PushBoolean(bool b)
        {
            m_Lua.PushBoolean(b);
        }

        // Whole numbers go in as Lua integers so scripts see 3, not 3.0, as under a double-only Lua.
        public void PushNumber(double n)
        {
            if (Math.Floor(n) == n && Math.Abs(n) < 9007199254740992.0)
            {
                m_Lua.PushInteger((long)n);
            }
            else
            {
                m_Lua.PushNumber(n);
            }
        }

        /// <summary>
        /// Lua code sees the value as light userdata rather than a number. Only Type and ToUserData
        /// here tell it apart as a UInt64.
        /// </summary>
        public void PushUInt64(ulong n)
        {
            PushLightUserData(n);
        }

        public void PushString(string s)
        {
            m_Lua.PushString(s);
        }

        /// <summary>
        /// Lua gets a 1-based index into Objects rather than the object itself, e.g. the first
        /// object pushed is 1. The same instance, or an equal boxed value, always gets the same
        /// index, and no entry is ever removed.
        /// </summary>
        public void PushLightUserData(object o)
        {
            int handle;
            if (!m_Shared.Handles.TryGetValue(o, out handle))
            {
                m_Shared.Objects.Add(o);
                handle = m_Shared.Objects.Count;
                m_Shared.Handles.Add(o, handle);
            }
            m_Lua.PushLightUserData(new IntPtr(handle));
        }

        /// <summary>
        /// The function Lua receives is a Lua closure made by the wrapper from WrapChunk, not a
        /// bare C function. This is why errors reported by Invoke are raised inside Lua.
        /// </summary>
        private void PushCSharpFunction(CSharpFunctionDelegate f)
        {
            m_Lua.RawGetInteger(LuaRegistry.Index, m_Shared.WrapRef);
            m_Lua.PushCFunction(Keep(f));
            m_Lua.Call(1, 1);
        }

        public void NewTable()
        {
            m_Lua.NewTable();
        }

        public void GetField(int index, string key)
        {
            m_Lua.GetField(index, key);
        }

        public void RawGetI(int index, int n)
        {
            m_Lua.RawGetInteger(index, n);
        }

        public void RawSet(int index)
        {
            m_Lua.RawSet(index);
        }

        public bool Next(int index)
        {
            return m_Lua.Next(index);
        }

        public LuaType Type(int index)
        {
            LuaType t = (LuaType)(int)m_Lua.Type(index);
            return t == LuaType.LUA_TLIGHTUSERDATA && ToUserData(index) is ulong ? LuaType.LUA_TUINT64 : t;
        }

        public bool IsTable(int index)
        {
            return m_Lua.IsTable(index);
        }

        public bool IsFunction(int index)
        {
            return m_Lua.IsFunction(index);
        }

        public bool ToBoolean(int index)
        {
            return m_Lua.ToBoolean(index);
        }

        public double ToNumber(int index)
        {
            return m_Lua.ToNumber(index);
        }

        // Strings and numbers as text (whole numbers without ".0"); the value on the stack is left as it is.
        public string ToString(int index)
        {
            switch (m_Lua.Type(index))
            {
                case KeraLua.LuaType.String:
                    return m_Lua.ToString(index, false);
                case KeraLua.LuaType.Number:
                    double d = m_Lua.ToNumber(index);
                    if (m_Lua.IsInteger(index) || (Math.Floor(d) == d && Math.Abs(d) < 1e15))
                    {
                        return ((long)d).ToString(CultureInfo.InvariantCulture);
                    }
                    return d.ToString("R", CultureInfo.InvariantCulture);
                default:
                    return null;
            }
        }

        public object ToUserData(int index)
        {
            if (m_Lua.Type(index) != KeraLua.LuaType.LightUserData)
            {
                return null;
            }
            long handle = m_Lua.ToUserData(index).ToInt64();
            return handle > 0 && handle <= m_Shared.Objects.Count ? m_Shared.Objects[(int)handle - 1] : null;
        }

        public ILuaState ToThread(int index)
        {
            Lua thread = m_Lua.ToThread(index);
            return thread == null ? null : FromPtr(thread.Handle);
        }
    }
}
