/*
 * Runs Lua scripts through one shared static UniLua state and lets C# call the functions they
 * export. InitLuaVM creates the state, opens the standard libraries and registers two C#
 * libraries. PreloadLuaScript (or LoadLuaScript directly) runs each script, which must return a
 * table, and stores a registry reference for every function field under a "path_name" key.
 * CallLuaFun looks that reference up, pushes the C# arguments, calls the function and converts its
 * results back, emptying the stack afterwards. Values cross the boundary through PushRawValue and
 * ToRawValue, with Lua tables and HybridDictionary converted into each other recursively.
 */
using System;
using System.IO;
using UniLua;
using UniLua.Tools;
using log4net;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Lua脚本执行管理器
/// </summary>
public class CsLua
{
    /// <summary>
    /// Null until InitLuaVM runs and again after Dispose; every other member uses it without a null
    /// check except PreloadLuaScript.
    /// </summary>
    private static ILuaState Lua = null;
    /// <summary>
    /// Points at the script's return value only while it is still on top, right after L_DoFile and
    /// again after the key loop has popped its last key.
    /// </summary>
    private const int LuaScriptTableIdx = -1;                           //脚本返回表位于栈中的索引位置
    /// <summary>
    /// Values are integer handles returned by L_Ref into the Lua registry.
    /// </summary>
    public static Dictionary<string, int> FunNameDict;                 //函数名和函数引用的映射
    /// <summary>
    /// Used as a set; every stored value is true.
    /// </summary>
    public static Dictionary<string, bool> LuaScriptList;              //加载的Lua脚本列表,string:脚本文件路径

    private static Dictionary<string, int> gu;                         

    /// <summary>
    /// 初始化lua虚拟机
    /// </summary>
    public static void InitLuaVM()
    {
        // Repeat calls are no-ops, so the state and both dictionaries are created once per
        // lifetime.
        if (Lua == null)
        {
            Lua = LuaAPI.NewState();
            Lua.L_OpenLibs();
            CsLua.FunNameDict = new Dictionary<string, int>();
            CsLua.LuaScriptList = new Dictionary<string, bool>();

            Lua.L_RequireF("InterfaceForLua.cs", InterfaceForLua.OpenLib,false);
            Lua.L_RequireF("SkillInterfaceForLua.cs", SkillInterfaceForLua.OpenLib,false);
        }
    }

    public static void Dispose()
    {
        // Only drops the references; a later InitLuaVM builds a fresh state with empty
        // dictionaries, so every script must be loaded again.
        CsLua.Lua = null;
        CsLua.FunNameDict = null;
        CsLua.LuaScriptList = null;
    }

    //预加载每个脚本，把所有脚本的函数预注册(保存CsLua.FunNameDict[funNameREF]的引用)
    public static void PreloadLuaScript()
    {
        if (Lua == null)
        {
            CsLua.InitLuaVM();
        }

        List<string> LuaFile = new List<string>();
        // Gathers distinct paths in config order, so a script named by several config rows is run
        // only once.
        foreach (KeyValuePair<int, LuaConfig> item in Singleton<ConfigMG>.Ins.m_LuaTable.GetConfig())
        {
            // An empty path returns before the loading loop, so no script is loaded at all.
            if (string.Empty == item.Value.LuaFile)
            {
                ULDebug.LogError(("LuaScriptFile Path Not Null: " + item.Value.ID));
                return;
            }
            if (!LuaFile.Contains(item.Value.LuaFile))
                LuaFile.Add(item.Value.LuaFile);
        }
        foreach (string path in LuaFile)
        {
            CsLua.LoadLuaScript(path);
        }
    }

    //加载lua脚本,并注册脚本返回表中的函数(已加载过的脚本不再重复加载)
    public static bool LoadLuaScript(string LuaScriptFile)
    {
        if (string.IsNullOrEmpty(LuaScriptFile))
        {
            ULDebug.LogError("LuaScriptFile Path Not Null: " + LuaScriptFile);
            return false;
        }

        // Returns true without rerunning, so a script's top-level code runs once per state.
        if (CsLua.LuaScriptList.ContainsKey(LuaScriptFile))
        {
            return true;
        }

        // On failure the error message is on top of the stack; on success index -1 holds the last
        // value the script returned.
        ThreadStatus sts = Lua.L_DoFile(LuaScriptFile);
        if (sts != ThreadStatus.LUA_OK)
        {
            ULDebug.LogError(string.Format("Load {0} Error:{1}", LuaScriptFile, Lua.ToString(LuaScriptTableIdx)));
            return false;
        }

        if (!Lua.IsTable(LuaScriptTableIdx))
        {
            ULDebug.LogError(string.Format("Load {0} Error: return value is not a table", LuaScriptFile));
            return false;
        }

        // Nil seeds the traversal; each Next pops the key and pushes the next key and value, and
        // popping the value leaves the key for the following step. When Next returns false the
        // table is back at -1. Keys are collected first because RegisterLuaFun pushes onto the
        // stack.
        Lua.PushNil();
        List<string> keys = new List<string>();
        while (Lua.Next(-2) == true)
        {
            //pop value
            keys.Add(Lua.ToString(-2));
            Lua.Pop(1);
        }
        
        foreach (string key in keys)
        {
            RegisterLuaFun(LuaScriptFile, key);
        }

        // Reached only after success, so a script that failed above is tried again on the next
        // call.
        CsLua.LuaScriptList.Add(LuaScriptFile, true);
        // Drops the returned table; the registered functions stay alive through their registry
        // references.
        Lua.SetTop(0);
        return true;
    }

    /// <summary>
    /// Passes null, so no arguments are pushed.
    /// </summary>
    public static object[] CallLuaFun(string luaFileAndFunName, out bool isCallSucc) { return CallLuaFun(luaFileAndFunName, out isCallSucc, null); }
    public static object[] CallLuaFun(string luaFileAndFunName, out bool isCallSucc, params object[] args)
    {
        if (!FunNameDict.ContainsKey(luaFileAndFunName))
        {
            ULDebug.Log(string.Format("CallLuaFun {0} Not Register", luaFileAndFunName));
        }

        if (!CsLua.FunNameDict.ContainsKey(luaFileAndFunName))
        {
            ULDebug.Log(string.Format("CallLuaFun {0} Not Register", luaFileAndFunName));
            isCallSucc = false;
            return null;
        }

        //清空栈数据!
        Lua.SetTop(0);
        // Pushes the stored function from the registry onto the now empty stack.
        Lua.RawGetI((int)LuaDef.LUA_REGISTRYINDEX, CsLua.FunNameDict[luaFileAndFunName]);
        
        //处理参数个数
        int argCount = 0;
        if (args != null)
        {
            argCount += args.Length;
            for (int i = 0; i < args.Length; ++i)
            {
                PushRawValue(args[i]);
            }
        }

        
        // -1 keeps every result, so afterwards the stack holds exactly the function's results.
        ThreadStatus sts = Lua.PCall(argCount, -1, 0);
        if (sts != ThreadStatus.LUA_OK)
        {
            ULDebug.LogError(string.Format("CallLuaFun {0} Error:{1}", luaFileAndFunName, Lua.ToString(-1)));
            isCallSucc = false;
            return null;
        }

        isCallSucc = true;
        // Returns null when the function returned nothing.
        return PopLuaData();
    }

    private static bool RegisterLuaFun(string ScriptFile, string funName)
    {
        Lua.GetField(LuaScriptTableIdx, funName);   //压入Function
        
        // Non-function fields such as numbers or nested tables are popped and skipped, leaving the
        // script table on top again.
        if (!Lua.IsFunction(-1))                    //检测"Function引用是否存在"
        {
            Lua.Pop(1);
            return false;
        }

        // The key has backslashes replaced before both the check and the store, so
        // callers must use forward slashes.
        string combineKey = (ScriptFile + "_" + funName).Replace('\\', '/');
        // Example: script "a\b.lua" with field "Init" gives the key "a/b.lua_Init".
        if (!CsLua.FunNameDict.ContainsKey(combineKey))
        {
            // L_Ref pops the function into the registry, so both branches leave the stack as it
            // was before GetField.
            CsLua.FunNameDict.Add(combineKey, Lua.L_Ref((int)LuaDef.LUA_REGISTRYINDEX));
        }
        else
        {
            // On a duplicate key the first registered function is kept and this one is discarded.
            Lua.Pop(1);
        }

        return true;
    }

    //Lua中调用Cs函数时获取参数
    private static object[] GetLuaCallCsFunParams(ILuaState lua)
    {
        // Arguments sit at indices 1 to n and are copied in that order.
        int n = lua.GetTop();
        if (n == 0)
        {
            return null;
        }
        object[] args = new object[n];
        for (int i = 1; i <= n; ++i)
        {
            args[i - 1] = ToRawValue(i);
        }
        lua.SetTop(0);
        return args;
    }

    public static object[] PopLuaData()
    {
        // Index 1 is the first result, so the array keeps Lua's return order.
        int n = Lua.GetTop();
        if (n == 0)
        {
            return null;
        }

        object[] args = new object[n];
        for (int i = 1; i <= n; ++i)
        {
            args[i - 1] = ToRawValue(i);
        }
        //清空栈数据!
        Lua.SetTop(0);
        return args;
    }

    private static void PushRawValue(object o)
    {
        if (o == null)
        {
            Lua.PushNil();
            return;
        }

        // Matches the exact runtime type name, so any unlisted type, including subclasses, falls
        // through to default and becomes light userdata.
        switch (o.GetType().FullName)
        {
            case "System.Boolean":
                Lua.PushBoolean((bool)o);
                break;
            case "System.Char":
                Lua.PushString(((Char)o).ToString());
                break;
            case "System.Byte":
                Lua.PushNumber((Byte)o);
                break;
            case "System.SByte":
                Lua.PushNumber((SByte)o);
                break;
            case "System.Int16":
                Lua.PushNumber((Int16)o);
                break;
            case "System.UInt16":
                Lua.PushNumber((UInt16)o);
                break;
            case "System.Int32":
                Lua.PushNumber((Int32)o);
                break;
            case "System.UInt32":
                Lua.PushNumber((UInt32)o);
                break;
            case "System.Int64":
                Lua.PushNumber((Int64)o);
                break;
            case "System.UInt64":
                // Unsigned 64-bit values go through a dedicated push instead of being turned into
                // a Lua number.
                Lua.PushUInt64((UInt64)o);
                break;
            case "System.Single":
                Lua.PushNumber((Single)o);
                break;
            case "System.Double":
                Lua.PushNumber((Double)o);
                break;
            case "System.Decimal":
                // The boxed decimal is passed as light userdata, not as a Lua number.
                Lua.PushLightUserData((decimal)o);
                break;
            case "System.String":
                Lua.PushString(o as String);
                break;
            case "System.Object":
                Lua.PushLightUserData(o);
                break;
            case "System.Collections.Specialized.HybridDictionary":
                // Keys and values go back through PushRawValue, so nested dictionaries become
                // nested tables.
                CsDictToLuaTale(o as System.Collections.Specialized.HybridDictionary);
                break;
            default:
                Lua.PushLightUserData(o);
                break;
        }
    }

    private static object ToRawValue(int i)
    {

        switch (Lua.Type(i)) {
            case LuaType.LUA_TNIL:
                return null;

            case LuaType.LUA_TBOOLEAN:
                return Lua.ToBoolean(i);

            case LuaType.LUA_TNUMBER:
                // Every Lua number comes back as a double, whatever C# type was pushed.
                return Lua.ToNumber(i);

            case LuaType.LUA_TSTRING:
                return Lua.ToString(i);

            case LuaType.LUA_TTABLE:
                    // Copies the table to the top because LuaTableToCsDict reads it at -1; the Pop
                    // removes that copy.
                    Lua.PushValue(i);
                    System.Collections.Specialized.HybridDictionary table = LuaTableToCsDict();
                    Lua.Pop(1);
                    return table;
    
            case LuaType.LUA_TUSERDATA:
                return Lua.ToUserData(i);

            case LuaType.LUA_TLIGHTUSERDATA:
                return Lua.ToUserData(i);

            case LuaType.LUA_TUINT64:
                return Lua.ToUserData(i);

            case LuaType.LUA_TTHREAD:
                return Lua.ToThread(i);

            case LuaType.LUA_TFUNCTION:
                return Lua.ToUserData(i);

            default:
                return Lua.ToUserData(i);
        }
    }

    //Note:这个方法功能是 ―――>>> lua 虚拟机表装CsDicts 的过程!
    private static System.Collections.Specialized.HybridDictionary LuaTableToCsDict()
    {
        object key = null;
        object value = null;
        System.Collections.Specialized.HybridDictionary dict = new System.Collections.Specialized.HybridDictionary();
        Lua.PushNil();
        while (Lua.Next(-2) != false)
        {
            // Key is at -2 and value at -1; a nested table value pushes and pops its own copy, so
            // the stack is balanced before the Pop.
            key = ToRawValue(-2);
            value = ToRawValue(-1);
            dict.Add(key, value);
            Lua.Pop(1); // removes value; keeps key for next iteration
        }
        return dict;
    }

    private static void CsDictToLuaTale(System.Collections.Specialized.HybridDictionary dict)
    {
        // The table is pushed even for null input, so callers always gain exactly one stack value.
        Lua.NewTable();

        if (dict == null)
        {
            return;
        }

        foreach (System.Collections.DictionaryEntry kv in dict)
        {
            PushRawValue(kv.Key);
            PushRawValue(kv.Value);
            // The table sits at -3 under the key and value; RawSet pops both and bypasses
            // metamethods.
            Lua.RawSet(-3);
        }
    }
}
