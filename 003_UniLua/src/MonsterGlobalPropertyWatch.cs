/*
 * Global monster state that pairs condition and action Lua functions by position, each given as an
 * id into the Lua table. Enter parses both comma lists into parallel lists. About once a second,
 * Execute calls the conditions in order. For the first one that returns true, it calls the paired
 * action with the monster's UID, its attack target and the action's LuaParam. That pair is then
 * dropped, so each pair fires at most once and only one fires per check. The state removes itself
 * when none are left.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MonsterGlobalPropertyWatch : AIActorState
{
    private float _waitTime = 1;

    private List<int> _conditionLuaScript = new List<int>();
    private List<int> _actionLuaScript = new List<int>();

    public override void Enter()
    {
        // Empty entries are removed when splitting, and index i of each list forms one pair.
        string[] condition = Actor.AIConfigData.Condition.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
        string[] conditionAction = Actor.AIConfigData.ConditionAction.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < condition.Length; i++)
        {
            int id = int.Parse(condition[i]);
            _conditionLuaScript.Add(id);
            id = int.Parse(conditionAction[i]);
            _actionLuaScript.Add(id);
        }

        if (_conditionLuaScript.Count != _actionLuaScript.Count)
        {
            DebugEx.Error("MonsterAI table error, condition count != conditionAction count");
        }
    }

    public override void Execute()
    {
        _waitTime-=Time.deltaTime;
        if (_waitTime <= 0)
        {
            for (int i = 0; i < _conditionLuaScript.Count; i++)
            {
                bool bSuccess;
                int param1;
                // If the condition's LuaParam does not parse as an integer, that pair is skipped
                // for this check.
                if (!int.TryParse(Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_conditionLuaScript[i]).LuaParam, out param1))
                {
                    continue;
                }

                //调用对应actor的属性condition ，对记录的过程数据进行判定
                string luaName = Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_conditionLuaScript[i]).LuaFile + "_" + Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_conditionLuaScript[i]).LuaFunc;
                object[] ret = CsLua.CallLuaFun(luaName, out bSuccess, Actor.UID, param1);

                if (ret == null)
                {
                    continue;
                }
                // The first returned value is read as the condition's result.
                if (!(bool)ret[0])
                {
                    continue;
                }

                //如果判定成功，则对目标执行动作
                luaName = Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_actionLuaScript[i]).LuaFile + "_" + Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_actionLuaScript[i]).LuaFunc;
                ret = CsLua.CallLuaFun(luaName, out bSuccess, Actor.UID, Actor.AttackTargetUID, Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_actionLuaScript[i]).LuaParam);

                //执行完动作，移除状态约束
                _actionLuaScript.RemoveAt(i);
                _conditionLuaScript.RemoveAt(i);
                if (_actionLuaScript.Count == 0)
                {
                    Actor.StateMachine.RemoveGlobalState(this);
                }
                break;
            }
            // The one-second wait restarts whether or not anything fired.
            _waitTime = 1;
        }
    }

    public override void Exit()
    {
    }
}
