using UniLua;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

/// <summary>
/// Data conversion between the skill scripts and C#: skill responses and targets into Lua tables (HybridDictionary),
/// and read back from Lua tables.
/// </summary>
public static class SkillInterfaceForLua
{
    // No skill script calls a C# function of this library yet: it opens empty.
    public static int OpenLib(ILuaState lua)
    {
        NameFuncPair[] define = { };
        lua.L_NewLib(define);
        return 1;
    }

    public static HybridDictionary ConvertSklllTarget(Cmd.Skill_Response.Target target)
    {
        HybridDictionary dict = new HybridDictionary();
        dict.Add("uid", target.uid);
        dict.Add("type", target.type);
        dict.Add("value", target.value);
        dict.Add("hitstate", target.hitstate);
        dict.Add("triggerlist", ConvertTargetList(target.triggerlist));
        return dict;
    }

    public static HybridDictionary ConvertSkillResponse(Cmd.Skill_Response response)
    {
        HybridDictionary dict = new HybridDictionary();
        dict.Add("uid", response.uid);
        dict.Add("skillIdx", response.skillIdx);
        dict.Add("targetUid", response.targetUid);
        dict.Add("list", ConvertTargetList(response.list));
        return dict;
    }

    // Keys missing from the table leave the target's defaults.
    public static Cmd.Skill_Response.Target ConvertToTarget(HybridDictionary dict)
    {
        Cmd.Skill_Response.Target target = new Cmd.Skill_Response.Target();
        target.uid = GetInt(dict, "uid", target.uid);
        target.type = GetInt(dict, "type", target.type);
        target.value = GetInt(dict, "value", target.value);
        target.hitstate = GetInt(dict, "hitstate", target.hitstate);
        ConvertToTargetList(dict["triggerlist"] as HybridDictionary, target.triggerlist);
        return target;
    }

    // Writes the table back into the given response; a table without "list" keeps the response's targets.
    public static void ConvertToSkillResponse(HybridDictionary dict, Cmd.Skill_Response response)
    {
        response.uid = GetInt(dict, "uid", response.uid);
        response.skillIdx = GetInt(dict, "skillIdx", response.skillIdx);
        response.targetUid = GetInt(dict, "targetUid", response.targetUid);
        ConvertToTargetList(dict["list"] as HybridDictionary, response.list);
    }

    // A Lua array: keys 1..n.
    private static HybridDictionary ConvertTargetList(List<Cmd.Skill_Response.Target> list)
    {
        HybridDictionary dict = new HybridDictionary();
        for (int i = 0; i < list.Count; ++i)
        {
            dict.Add(i + 1, ConvertSklllTarget(list[i]));
        }
        return dict;
    }

    // Entries are taken in the order of their keys, as Lua numbers them.
    private static void ConvertToTargetList(HybridDictionary dict, List<Cmd.Skill_Response.Target> list)
    {
        if (dict == null)
        {
            return;
        }
        List<DictionaryEntry> entries = new List<DictionaryEntry>();
        foreach (DictionaryEntry kv in dict)
        {
            entries.Add(kv);
        }
        entries.Sort((a, b) => Convert.ToDouble(a.Key).CompareTo(Convert.ToDouble(b.Key)));
        list.Clear();
        foreach (DictionaryEntry kv in entries)
        {
            list.Add(ConvertToTarget((HybridDictionary)kv.Value));
        }
    }

    // Lua gives every number back as a double.
    private static int GetInt(HybridDictionary dict, string key, int defaultValue)
    {
        object o = dict[key];
        return o == null ? defaultValue : Convert.ToInt32(o);
    }
}
