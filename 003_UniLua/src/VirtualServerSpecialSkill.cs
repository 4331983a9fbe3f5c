/*
 * Lua-driven listeners for special skills: each VirtualServerSpecialSkill takes its Lua file from
 * the config's Lua entry and calls functions named from it with the suffixes _isListened,
 * _timeTriggered, _actorAreTargeted and _actorCastSkill. isListened must follow
 * initializeWithConfig; an "Interval" answer creates a VirtualServerHolder whose Unity Invoke
 * timer calls timeTriggered until skillDie destroys its GameObject. The cast and targeted hooks
 * pass data through unchanged when the count is not positive or the Lua function is not
 * registered.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VirtualServerHolder : MonoBehaviour
{
    VirtualServerSpecialSkill _currskill;
    /// <summary>
    /// Creates a new GameObject on every call, so each timed skill gets its own holder.
    /// </summary>
    public static VirtualServerHolder Initialize()
    {
        GameObject go=new GameObject("Virtual Server Helper");
        return go.AddComponent<VirtualServerHolder>();
    }

    /// <summary>
    /// repeatInterval 0 schedules one call after startTimer seconds; any other value repeats every
    /// repeatInterval seconds. A later registration replaces _currskill for pending calls.
    /// </summary>
    public void registerTrigger(VirtualServerSpecialSkill vs, float startTimer, float repeatInterval)
    {
        _currskill = vs;
        if (repeatInterval == 0)
        {
            Invoke("_invoke", startTimer);
        }
        else
        {
            InvokeRepeating("_invoke", startTimer, repeatInterval);
        }
    }

    public void _invoke()
    {
        _currskill.timeTriggered();
    }
}

public class VirtualServerSpecialSkill
{
    public SkillMainConfig m_MainConfig;
    public int m_uiSkillID;
    public int m_uiFromID;
    public int m_uiTargetID;
    public List<Cmd.Skill_Response.Target> m_TargetList;

    public int listendUId;
    public int _times;

    LuaConfig _luacfg;
    VirtualServerHolder _holder;
    /// <summary>
    /// Default, replaced by initializeWithConfig.
    /// </summary>
    string _luafile= "SpecialSkill/SpKillAtOnce";
    string _type;

    /// <summary>
    /// Here AffectData is parsed as a single Lua config id; a comma list would make int.Parse
    /// throw.
    /// </summary>
    public void initializeWithConfig(SkillMainConfig cfg)
    {
        m_MainConfig = cfg;
        int luaid = int.Parse(m_MainConfig.AffectData);
        _luacfg=Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(luaid);
        _luafile = _luacfg.LuaFile;
    }

    public void ontrigger()
    {
        
    }

    /// <summary>
    /// Example: 1500 gives a first call after 1.5 s and then one every 1.5 s.
    /// </summary>
    void _startCounting(int interval)
    {
        UnityEngine.Debug.Log("start trigger!");
        _holder = VirtualServerHolder.Initialize();
        _holder.registerTrigger(this, interval / 1000f, interval / 1000f);
    }


    /// <summary>
    /// Lua receives (caster, target, skill id) and returns a register flag, a trigger type and a
    /// count; _times keeps the count, which gates the cast and targeted hooks. The Interval timer
    /// starts here whether or not the flag is set.
    /// </summary>
    public bool isListened()
    {
        bool retvalue;
        ///1、调用Lua脚本中查询是否需要触发
        object[] objs = { m_uiFromID, m_uiTargetID, m_uiSkillID };
        object[] reArray = CsLua.CallLuaFun(_luafile + "_isListened", out retvalue, objs);
        bool register = (bool)InterfaceForLua.reConvertLuaparam(typeof(bool), reArray[0]);
        _type = Convert.ToString(reArray[1]);
        _times = Convert.ToInt32(reArray[2]);

        switch (_type)
        {
            case "Interval":
                // The count is in milliseconds; _startCounting converts it to seconds.
                _startCounting(_times);
                break;
            case "TriggerTimes":
                break;
            case "TriggerTimeSpan":
                break;
        }
        return register;
    }

    /// <summary>
    /// Destroying the holder's GameObject ends its Invoke timer; a skill without a timer has no
    /// holder, so nothing happens.
    /// </summary>
    public void skillDie()
    {
        if (this._holder != null)
        {
            GameObject.Destroy(this._holder.gameObject);
        }
    }

    /// <summary>
    /// Called by the holder on each interval; the Lua result is ignored.
    /// </summary>
    public void timeTriggered()
    {
        string funcname = _luafile + "_timeTriggered";
        bool retvalue;
        object[] objs = { m_uiSkillID, m_uiFromID,null };
        CsLua.CallLuaFun(funcname, out retvalue, objs);
    }

    /// <summary>
    /// The Lua function's second return value is read as a table and converted into a new Target,
    /// which replaces the input for the next listener.
    /// </summary>
    public Cmd.Skill_Response.Target actorAreTargeted(int skillid,int fromid,Cmd.Skill_Response.Target _target)
    {
        if (_times <= 0)
        {
            return _target;
        }
        
        string funcname = _luafile;

        funcname += "_actorAreTargeted";
        if (!CsLua.FunNameDict.ContainsKey(funcname))
        {
            return _target;
        }
        bool retvalue;
        object[] objs = { skillid,fromid, SkillInterfaceForLua.ConvertSklllTarget(_target) };

        object[] retobjs = CsLua.CallLuaFun(funcname, out retvalue, objs);
        System.Collections.Specialized.HybridDictionary hashtable = (System.Collections.Specialized.HybridDictionary)retobjs[1];
        Cmd.Skill_Response.Target newTarget = SkillInterfaceForLua.ConvertToTarget(hashtable);
        return newTarget;
    }
    /// <summary>
    /// With iscast the converted response goes to _actorCastSkill, and its second return value is
    /// handed together with the original response to ConvertToSkillResponse; nothing new is
    /// returned, so changes reach the caller only through that object.
    /// </summary>
    public void actorCastSkill(Cmd.Skill_Response skillresponse, bool iscast)
    {
        if (_times <= 0)
        {
            return;
        }
        string funcname= _luafile;
        if (iscast)
        {
            funcname += "_actorCastSkill";
        }
        else
        {
            // Each target goes through the targeted hook with the response's skill and caster.
            for (int i = 0; i < skillresponse.list.Count; i++)
            {
                skillresponse.list[i] = actorAreTargeted(skillresponse.skillIdx, skillresponse.uid, skillresponse.list[i]);
            }
            return;
        }
        if (!CsLua.FunNameDict.ContainsKey(funcname))
        {
            return ;
        }
        bool retvalue;
        object[] objs = {  SkillInterfaceForLua.ConvertSkillResponse(skillresponse) };

        object[] retobjs=CsLua.CallLuaFun(funcname, out retvalue, objs);
        System.Collections.Specialized.HybridDictionary hashtable=(System.Collections.Specialized.HybridDictionary)retobjs[1];
        SkillInterfaceForLua.ConvertToSkillResponse(hashtable,skillresponse);
    }
}
