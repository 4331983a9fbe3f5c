/*
 * Simulated skill resolution: RequestSkill decodes a Skill_Request, and PlaySkill selects live
 * actors by team (step 1), narrows them with a Lua range function (step 2), runs Lua effect
 * functions per actor (step 3) and expands buff or skill triggers (step 4) before broadcasting a
 * Skill_Response. Per-request state lives in protected fields set by RequestSkill, so the steps
 * must run after it. ChainedVirtualServer is the singleton entry point; it turns special-skill
 * types into VirtualServerSpecialSkill listeners kept per actor, and its hook overrides let those
 * listeners rewrite each cast response and each hit target.
 */
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Singleton that layers per-actor special-skill listeners on top of the base pipeline.
/// </summary>
public class ChainedVirtualServer : VirtualServerSkill
{
    private static ChainedVirtualServer _instance;

    /// <summary>
    /// Keyed by actor uid; an entry is created for the first special skill an actor registers and
    /// is never removed in this class, even after death.
    /// </summary>
    public Dictionary<int,VirtualServerSkillActor> _virtualActors = new Dictionary<int,VirtualServerSkillActor>();

    /// <summary>
    /// Creates a GameObject carrying this component on first use; once OnDestroy clears the field,
    /// the next access builds a fresh instance with an empty actor map.
    /// </summary>
    public static ChainedVirtualServer Ins
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("ChainedVirtualServer");
                _instance = go.AddComponent<ChainedVirtualServer>();
            }
            return _instance;
        }
    }

    public void OnDestroy()
    {
        _instance = null;
    }

    /// <summary>
    /// Finds or creates the entry for uid, then appends the skill; adding the same skill twice
    /// keeps both copies.
    /// </summary>
    public void addedSkToActor(int uid,VirtualServerSpecialSkill vs)
    {
        VirtualServerSkillActor actor;
        if (!_virtualActors.ContainsKey(uid))
        {
            actor = new VirtualServerSkillActor();
            actor.uid = uid;
            _virtualActors.Add(uid, actor);
        }
        else
        {
            actor = _virtualActors[uid];
        }
        actor.addOneVirtualServerSpecialSkill(vs);
    }
    /// <summary>
    /// Only flags the actor; its listeners are stopped and cleared on its next cast or hit by
    /// _testDead. Unknown uids are ignored.
    /// </summary>
    public void actorHasBeenDie(int uid)
    {
        if (_virtualActors.ContainsKey(uid))
        {
            VirtualServerSkillActor actor = _virtualActors[uid];
            actor.actorIsDied();
        }
    }
    /// <summary>
    /// Unknown uids are ignored; matching skills are only queued for removal.
    /// </summary>
    public void removeSpecialSkill(int uid,int skillid)
    {
        if (_virtualActors.ContainsKey(uid))
        {
            VirtualServerSkillActor actor = _virtualActors[uid];
            actor.removeSpecialSkill(skillid);
        }
    }
    /// <summary>
    /// Looks up the caster; null, meaning keep PlaySkill's own response, when it has no listeners.
    /// Otherwise the same response object returns after every listener has processed it.
    /// </summary>
    protected override Cmd.Skill_Response actorHasTriggeredOneSkill(Cmd.Skill_Response _response)
    {
        if (_virtualActors.ContainsKey(_response.uid))
        {
            VirtualServerSkillActor actor = _virtualActors[_response.uid];
            return actor.actorHasCastOneSkill(_response);
        }
        return null;
    }
    /// <summary>
    /// Keyed by the hit actor rather than the caster, so listeners registered by the target react
    /// to incoming hits; null keeps the original target.
    /// </summary>
    protected override Cmd.Skill_Response.Target oneActorHasBeenTargedOneSkill(int skillid, int fromid, Cmd.Skill_Response.Target _target)
    {
        if (_virtualActors.ContainsKey(_target.uid))
        {
            VirtualServerSkillActor actor = _virtualActors[_target.uid];
            return actor.actorHasTargedOneSkill(skillid, fromid, _target);
        }
        return null;
    }

    /// <summary>
    /// Special and level-up skill types resolve no effects here: they build a listener from the
    /// config and send no Skill_Response. initializeWithConfig and the id copies must precede
    /// isListened, which calls the Lua file chosen by the former and passes the latter.
    /// </summary>
    public override void PlaySkill()
    {
        if (m_MainConfig.SkillType == (int)SkillType.SP_SKILL_TYPE || m_MainConfig.SkillType==(int)SkillType.SP_LEVELUP_TYPE)
        {
            VirtualServerSpecialSkill vs = new VirtualServerSpecialSkill();
            vs.m_MainConfig = m_MainConfig;
            vs.initializeWithConfig(m_MainConfig);
            vs.m_uiSkillID = m_uiSkillID;
            vs.m_uiFromID = m_uiFromID;
            vs.m_uiTargetID = m_uiTargetID;
            // Only a listener that Lua accepts is stored under the caster; ontrigger runs either
            // way.
            if (vs.isListened())
            {
                addedSkToActor(m_uiFromID,vs);
            }
            vs.ontrigger();
        }
        else
        {
            base.PlaySkill();
        }
    }
    /// <summary>
    /// Range query for any caster and actor list that leaves request state untouched. For "Circle",
    /// inParam is parsed as an integer and Range/Circle_GetActorInRange receives (caster, candidate
    /// table keyed from 1, that integer).
    /// </summary>
    public int[] getAffectActors(int fromid,string typeAffect,int[] _ActorArray,string inParam)
    {
        string luafunc=null;
        object[] objs=null;
        switch(typeAffect)
        {
            case "Circle":
                objs = new object[] { fromid, null, int.Parse(inParam) };
                luafunc = "Range/Circle_GetActorInRange";
                break;
        }
        System.Collections.Specialized.HybridDictionary _ActorDict = new System.Collections.Specialized.HybridDictionary();
        for (int i = 0; i < _ActorArray.Length; i++)
        {
            _ActorDict[i + 1] = _ActorArray[i];
        }

        objs[1] = _ActorDict;

        bool retValue = false;
        object[] reArray = CsLua.CallLuaFun(luafunc, out retValue, objs);
        // A failed call or missing result yields null rather than an empty array.
        if (retValue == false || reArray == null)
        {
            return null;
        }
        int[] _ActorList = ParseLuaReturn(reArray[0]);
        return _ActorList;
    }

    /// <summary>
    /// Runs step 1 for any skill id and caster using only the given values, so the fields of a
    /// request in progress are not disturbed.
    /// </summary>
    public int[] _SP_SelectTarget(int skillid,int actorCastid)
    {
       SkillMainConfig _Config = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(skillid);
       return SkillStep1_SelectTarget(actorCastid, _Config);
    }

    /// <summary>
    /// Broadcasts an already built response on CP_ROLE_SKILL_BC through the same loopback PlaySkill
    /// uses.
    /// </summary>
    public void sendToClient(Cmd.Skill_Response _Response)
    {
        byte[] info = null;
        ProtoBuf.SerializerFunc.Serialize<Cmd.Skill_Response>(ref info, _Response);
        VirtualServer.sendMsg<Cmd.Skill_Response>(Net.NetProtocol.CP_ROLE_SKILL_BC, _Response);
    }
}


/// <summary>
/// Base pipeline; subclasses adjust it through PlaySkill and the two hook methods, whose null
/// result means keep the value unchanged.
/// </summary>
public class VirtualServerSkill : MonoBehaviour
{
    /// <summary>
    /// Request state written by RequestSkill under m_RequestLock and read by the steps that follow.
    /// </summary>
    protected int m_uiSkillID;
    protected int m_uiFromID;
    protected int m_uiTargetID;
    protected SkillMainConfig m_MainConfig;
    /// <summary>
    /// Rebuilt by SkillStep3_Affect on each request, then copied into the response by PlaySkill.
    /// </summary>
    protected List<Cmd.Skill_Response.Target> m_TargetList;
    private readonly object m_RequestLock = new object();
    /// <summary>
    /// A null buffer is ignored. Decoding happens outside the lock; the field writes and the entire
    /// PlaySkill run happen inside it, and the finally releases it even on the early return for a
    /// missing config.
    /// </summary>
    public void RequestSkill(byte[] _MsgBuffer)
    {
        
        if (_MsgBuffer == null)
        {
            return ;
        }

        Cmd.Skill_Request _MsgPack = ProtoBuf.SerializerFunc.Deserialize<Cmd.Skill_Request>(_MsgBuffer);

        Monitor.Enter(m_RequestLock);
        try
        {
            m_uiFromID = _MsgPack.uid;
            m_uiSkillID = _MsgPack.skillIdx;
            m_uiTargetID = _MsgPack.targetUid;
            // A zero target means the caster targets itself: uid 12 with targetUid 0 sets
            // m_uiTargetID to 12.
            if (m_uiTargetID == 0)
            {
                m_uiTargetID = _MsgPack.uid;
            }

            m_MainConfig = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(m_uiSkillID);
            if (m_MainConfig == null)
            {
                DebugEx.Error("failed find Skill config with id " + m_uiSkillID);
                return; 
            }
            PlaySkill();
        }
        finally
        {
            Monitor.Exit(m_RequestLock);
        }
    }

    /// <summary>
    /// Step 1 filters by the caster's team, while step 2 centres on m_uiTargetID. Step 3 fills
    /// m_TargetList, which must exist before the loop below; SkillStep3_Affect creates it even when
    /// it returns early.
    /// </summary>
    public virtual void PlaySkill()
    {
        int[] _ActorArray = SkillStep1_SelectTarget(m_uiFromID, m_MainConfig);
        _ActorArray = SkillStep2_CalcActorInRange(_ActorArray);
        SkillStep3_Affect(_ActorArray);

        Cmd.Skill_Response _Response = new Cmd.Skill_Response();
        _Response.uid = m_uiFromID;
        _Response.skillIdx = m_uiSkillID;
        _Response.targetUid = m_uiTargetID;
        foreach (Cmd.Skill_Response.Target tg in m_TargetList)
        {
            _Response.list.Add(tg);
        }

        // The hook may return a different response, and null keeps this one. The send reaches the
        // client handler synchronously, before PlaySkill returns.
        Cmd.Skill_Response newresponse = actorHasTriggeredOneSkill(_Response);
        if (newresponse != null)
        {
            _Response = newresponse;
        }

        VirtualServer.sendMsg<Cmd.Skill_Response>(Net.NetProtocol.CP_ROLE_SKILL_BC, _Response);
    }

    /// <summary>
    /// Returns null when no combat data exists; otherwise the live actors matching mainCfg.Target
    /// relative to fromid: 1 same team, 2 opposing team, 3 either. Any other Target value gives an
    /// empty array. Example: Target 2 with actor 5 an alive enemy, 6 an alive ally and 7 a dead
    /// enemy yields [5].
    /// </summary>
    public int[] SkillStep1_SelectTarget(int fromid, SkillMainConfig mainCfg)
    {
        List<int> _ids = new List<int>();
        if (Singleton<DataCenter>.Ins.m_CombatData == null)
        {
            return null;
        }
        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas == null)
        {
            return null;
        }
        foreach (System.Collections.Generic.KeyValuePair<int, ActorData> combo in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
        {
            if (false == ActorUtility.IsActorAlive(combo.Key))
            {
                continue;
            }
            int sameType = ActorUtility.IsSameTeamActor(fromid, combo.Key);
            // IsSameTeamActor gives 1 for the same team, 0 for the other team and -1 for neither.
            if (mainCfg.Target == 1 && sameType == 1) //自己 友军
            {
                _ids.Add(combo.Key);
            }
            else if (mainCfg.Target == 2 && sameType == 0)
            {
                _ids.Add(combo.Key);
            }
            else if (mainCfg.Target == 3 && sameType != -1)
            {
                _ids.Add(combo.Key);
            }
        }
        return _ids.ToArray();
    }

    /// <summary>
    /// Reads the Lua config named by m_MainConfig.Range and calls LuaFile_LuaFunc with (target id,
    /// candidate table keyed from 1, then each LuaParam entry as an int). Example: LuaParam "3,5"
    /// and candidates [5,9] give (target, {1:5, 2:9}, 3, 5). A zero or dead target is only logged;
    /// the call still proceeds.
    /// </summary>
    public int[] SkillStep2_CalcActorInRange(int[] _ActorArray)
    {
        
        LuaConfig _Config = Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(m_MainConfig.Range);
        if (m_uiTargetID == 0)
        {
            DebugEx.Error("Calc Actor In Range , id is 0");
        }
        if (false == ActorUtility.IsActorAlive(m_uiTargetID))
        {
            DebugEx.Error("Actor is not alive " + m_uiTargetID);
        }
        int param = 0;
        string[] paraArray = null;
        // An empty LuaParam adds no extra arguments, so objs holds only the target and the table.
        if(_Config.LuaParam!=string.Empty)
        {
            paraArray = _Config.LuaParam.Split(',');
            param = paraArray.Length;
        }
        object[] objs = new object[param + 2];
        objs[0] = m_uiTargetID;
        System.Collections.Specialized.HybridDictionary _ActorDict = new System.Collections.Specialized.HybridDictionary();
        for(int i=0;i<_ActorArray.Length;i++)
        {
            _ActorDict[i + 1] = _ActorArray[i];
        }
        objs[1] = _ActorDict;
        for (int i = 0; i < param; i++)
        {
            objs[i + 2] = Convert.ToInt32(paraArray[i]);
        }
        bool retValue=false;
        object[] reArray = CsLua.CallLuaFun(_Config.LuaFile + "_" + _Config.LuaFunc, out retValue, objs);
        // A failed call or empty result yields null, which SkillStep3_Affect treats as no targets.
        if (retValue == false || reArray==null)
        {
            return null;
        }
        int[] _ActorList = ParseLuaReturn(reArray[0]);
        
        return _ActorList;
    }

    /// <summary>
    /// m_TargetList is replaced first so targets from an earlier request never reach this response,
    /// and PlaySkill can always iterate it. Empty AffectData or no actors leave it empty.
    /// </summary>
    public void SkillStep3_Affect(int[] _ActorArray)
    {
        m_TargetList = new List<Cmd.Skill_Response.Target>(); 

        string affectSkillStr = m_MainConfig.AffectData;
        if (affectSkillStr == string.Empty)
        {
            return;
        }
        if (_ActorArray == null || _ActorArray.Length == 0)
        {
            return;
        }
        for (int i = 0; i < _ActorArray.Length; i++)
        {
            // A zero id is only logged; it is still affected.
            if (_ActorArray[i] == 0)
            {
                DebugEx.Error("Error with Actor Range,Actor list save id == 0");
            }
            AffectOneActor(affectSkillStr, _ActorArray[i], m_TargetList);
        }
    }

    /// <summary>
    /// AffectData is a comma list of Lua config ids applied in order; "4,7" calls
    /// AffectOneActorOneProperty with 4 and then 7. A non-numeric entry throws from
    /// Convert.ToInt32. Null results from failed Lua calls are dropped, so _List can gain fewer
    /// entries than there are ids.
    /// </summary>
    public void AffectOneActor(string _AffectData, int _ActorID, List<Cmd.Skill_Response.Target> _List)
    {
        string[] str = _AffectData.Split(',');
        for (int i = 0; i < str.Length; i++)
        {
            int AbliText = Convert.ToInt32(str[i]);
            Cmd.Skill_Response.Target _Target = AffectOneActorOneProperty(AbliText, _ActorID);
            if (_Target == null)
            {
                continue;
            }
            _List.Add(_Target);
        }
    }

    /// <summary>
    /// Calls LuaFile_LuaFunc with (caster, actor, then the LuaParam ints) and builds a Target from
    /// its results. Each result must be a boxed double, which is unboxed and truncated to int; a
    /// third value, when present, is the hit state, otherwise 0. Example: results (1, 250) give
    /// type 1, value 250, hitstate 0.
    /// </summary>
    public Cmd.Skill_Response.Target AffectOneActorOneProperty(int _iLuaID, int _ActorID)
    {
        LuaConfig LuaCfg = Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_iLuaID);
        int param = 0;
        string[] paraArray = null;
        if (LuaCfg.LuaParam != string.Empty)
        {
            paraArray = LuaCfg.LuaParam.Split(',');
            param = paraArray.Length;
        }
        object[] objs = new object[param + 2];
        objs[0] = m_uiFromID;
        objs[1] = _ActorID;

        for (int i = 0; i < param; i++)
        {
            objs[i + 2] = Convert.ToInt32(paraArray[i]);
        }
        bool retValue = false;
        object[] reArray = CsLua.CallLuaFun(LuaCfg.LuaFile+"_"+LuaCfg.LuaFunc, out retValue, objs);
        if (retValue == false || reArray == null)
        {
            return null;
        }

        Cmd.Skill_Response.Target _Target = new Cmd.Skill_Response.Target();
        _Target.uid = _ActorID;
        _Target.type = (int)((double)reArray[0]);
        _Target.value = (int)((double)reArray[1]);
        if (reArray.Length == 3)
        {
            _Target.hitstate = (int)((double)reArray[2]);
        }
        else
        {
            _Target.hitstate = 0;
        }
        // Triggers are expanded before the hook, so listeners see the target with its triggerlist
        // filled; the hook may swap in a different Target.
        SkillStep4_Tigger(_Target);

        Cmd.Skill_Response.Target newSkTarget = oneActorHasBeenTargedOneSkill(m_uiSkillID, m_uiFromID, _Target);
        if (newSkTarget != null)
        {
            _Target = newSkTarget;
        }

        return _Target;
    }

    /// <summary>
    /// Dispatches on the type Lua returned: buff and skill triggers nest further results under the
    /// target, while any other type adds nothing.
    /// </summary>
    public void SkillStep4_Tigger(Cmd.Skill_Response.Target _Target)
    {
        AllAttributeType _type = (AllAttributeType)_Target.type;
        if (_type == AllAttributeType.TriggerBuff)
        {
            TriggerBuff(_Target);
        }
        else if (_type == AllAttributeType.TrigerSkill)
        {
            TriggerSkill(_Target);
        }
        else if (_type == AllAttributeType.TriggerSceneBuff)
        {
        }
    }

    /// <summary>
    /// Treats value as a buff config id and applies that buff's AffectData to the same actor, still
    /// cast by m_uiFromID. Each result passes through AffectOneActorOneProperty again, so triggers
    /// can nest to any depth, and it lands in triggerlist rather than the top-level list.
    /// </summary>
    public void TriggerBuff(Cmd.Skill_Response.Target _Target)
    {
        MonomerBuffConfig _Config = Singleton<ConfigMG>.Ins.m_MonomerBuffTable.GetConfigByKey(_Target.value);
        string AffectStr = _Config.AffectData;
        List<Cmd.Skill_Response.Target> _List = new List<Cmd.Skill_Response.Target>();
        AffectOneActor(AffectStr, _Target.uid, _List);
        foreach (Cmd.Skill_Response.Target tg in _List)
        {
            _Target.triggerlist.Add(tg);
        }
    }

    /// <summary>
    /// Same as TriggerBuff but reads AffectData from the skill table; the triggered skill hits only
    /// this actor, with no selection or range step.
    /// </summary>
    public void TriggerSkill(Cmd.Skill_Response.Target _Target)
    {
        SkillMainConfig _Config = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(_Target.value);
        string AffectStr = _Config.AffectData;
        List<Cmd.Skill_Response.Target> _List = new List<Cmd.Skill_Response.Target>();
        AffectOneActor(AffectStr, _Target.uid, _List);
        foreach (Cmd.Skill_Response.Target tg in _List)
        {
            _Target.triggerlist.Add(tg);
        }
    }

    /// <summary>
    /// Expects the Lua table as a HybridDictionary and copies its values in enumeration order,
    /// ignoring the keys; null input gives null, and an empty table gives an empty array.
    /// </summary>
    public int[] ParseLuaReturn(object _Data)
    {
        if (_Data == null)
        {
            return null;
        }
        System.Collections.Specialized.HybridDictionary _Dict = (System.Collections.Specialized.HybridDictionary)_Data;
        int iIndex = 0;
        int[] _ArrayReturn = new int[_Dict.Count];
        foreach (System.Collections.DictionaryEntry _Obj in _Dict)
        {
            _ArrayReturn[iIndex] = Convert.ToInt32(_Obj.Value);
            iIndex++;
        }

        return _ArrayReturn;
    }

    /// <summary>
    /// Null means keep the value; ChainedVirtualServer overrides both hooks.
    /// </summary>
    protected virtual Cmd.Skill_Response actorHasTriggeredOneSkill(Cmd.Skill_Response _response)
    {
        return null;
    }
    protected virtual Cmd.Skill_Response.Target oneActorHasBeenTargedOneSkill(int skillid, int fromid, Cmd.Skill_Response.Target _target)
    {
        return null;
    }
}

/// <summary>
/// Special-skill listeners owned by one actor. Removal and death are recorded first and applied by
/// _testDead at the start of the next cast or hit, so the lists never change while a listener loop
/// runs.
/// </summary>
public class VirtualServerSkillActor
{
    public int uid;

    bool isdead;
    /// <summary>
    /// Set once a dead actor's listeners have been stopped and cleared.
    /// </summary>
    public bool isCleared;

    public List<VirtualServerSpecialSkill> _skills = new List<VirtualServerSpecialSkill>();
    public List<VirtualServerSpecialSkill> _skillsToDelete = new List<VirtualServerSpecialSkill>();

    public void addOneVirtualServerSpecialSkill(VirtualServerSpecialSkill vs)
    {
        _skills.Add(vs);
    }

    /// <summary>
    /// Each listener rewrites the same response in place, in registration order, and that object is
    /// returned.
    /// </summary>
    public Cmd.Skill_Response actorHasCastOneSkill(Cmd.Skill_Response _response)
    {
        _testDead();

        foreach (VirtualServerSpecialSkill sk in _skills)
        {
            sk.actorCastSkill(_response, true);
        }
        return _response;
    }

    /// <summary>
    /// Chained: each listener receives the previous one's output, so with A then B, B sees A's
    /// Target. With no listeners the input comes back unchanged.
    /// </summary>
    public Cmd.Skill_Response.Target actorHasTargedOneSkill(int skillid, int fromid, Cmd.Skill_Response.Target _target)
    {
        _testDead();
        Cmd.Skill_Response.Target cloneTarget =_target;
        foreach (VirtualServerSpecialSkill sk in _skills)
        {
            cloneTarget = sk.actorAreTargeted(skillid,fromid, cloneTarget);
        }
        return cloneTarget;
    }

    /// <summary>
    /// skillDie runs only when Remove succeeds, so a skill queued twice is stopped once. For a dead
    /// actor every remaining listener is stopped, the list emptied and isCleared set, leaving later
    /// calls nothing to run.
    /// </summary>
    void _testDead()
    {
        foreach (VirtualServerSpecialSkill del in _skillsToDelete)
        {
            if (_skills.Remove(del))
            {
                del.skillDie();
            }
        }
        _skillsToDelete.Clear();
        if (isdead)
        {
            foreach (VirtualServerSpecialSkill sk in _skills)
            {
                sk.skillDie();
            }
            _skills.Clear();
            isCleared = true;
        }
    }

    public void actorIsDied()
    {
        isdead = true;
    }

    public void removeSpecialSkill(int skillid)
    {
        // Removing from _skills inside this foreach would throw, which the queue avoids; every
        // skill with a matching id is queued.
        foreach (VirtualServerSpecialSkill sk in _skills)
        {
            if (sk.m_uiSkillID == skillid)
            {
                // Queued for deletion; it leaves the active list on the next cast or hit.
                _skillsToDelete.Add(sk);
            }
        }
    }
}
