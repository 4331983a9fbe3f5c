/*
 * Requests combat assets ahead of use, in coroutine steps that yield a frame after each unit of
 * work. PreLoad handles the common assets, every combat actor's avatar and skills, and the first
 * batch of monster IDs, then raises PreLoadRes.s_PreLoad. SilentLoad continues through further
 * monster batches until the scene returns null, then clears its state and destroys its own object,
 * so it must come last. Avatar, birth and skill effect loads all go through the shared
 * m_AlreadyResList, so a name requested once is skipped afterwards. Loaded objects are not kept by
 * this class.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NormalLevelPreLoad : MonoBehaviour
{
    /// <summary>
    /// This initializer runs when the component is added, so ConfigMG must already be loaded. The
    /// table is only consulted for skills that are neither normal nor active attacks.
    /// </summary>
    protected Dictionary<int, SkillPreLoadConfig> m_Table = ConfigMG.Ins.m_SkillPreLoadTable.GetConfig();
    /// <summary>
    /// A single list covers animation names, birth effects and effect names, so an identical name
    /// from any of these sources is requested only once.
    /// </summary>
    protected List<string> m_AlreadyResList = new List<string>();

    void Start()
    {
        // Keeps the loader alive across scene loads so its coroutines keep running.
        DontDestroyOnLoad(this);
    }

    public IEnumerator PreLoad()
    {
        LoadCommon();
        yield return null;

        // Each key of the combat actor map is used by LoadPlayer as a key into
        // m_PlayerData.m_RoleDatas, so it must exist there.
        foreach (KeyValuePair<int, ActorData> _Pair in DataCenter.Ins.m_CombatData.m_CombatActorDatas)
        {
            LoadPlayer(_Pair.Key);
            yield return null;
        }

        // The first window of monster IDs is loaded here with arguments (0, 3). SilentLoad
        // continues with (3, 6), (6, 9) and so on.
        List<int> _iIDArray = SceneManager.Ins.GetProduceMonsterIDs(0, 3);
        if (null != _iIDArray)
        {
            foreach (int _ID in _iIDArray)
            {
                LoadMonster(_ID);
                yield return null;
            }
        }
        // Raised only after the last first-batch monster has been requested. PreLoadRes clears it
        // again before each new preload.
        PreLoadRes.s_PreLoad = true;
        yield return null;
    }

    public virtual IEnumerator SilentLoad()
    {
        int iCount = 1;
        // Arguments are evaluated left to right. With iCount at 1 the call receives (3, 6) and
        // iCount becomes 2, and the next call gets (6, 9). The loop ends when the call returns
        // null.
        List<int> _iIDArray = SceneManager.Ins.GetProduceMonsterIDs(3 * iCount++, 3 * iCount);
        while (null != _iIDArray)
        {
            foreach (int _ID in _iIDArray)
            {
                LoadMonster(_ID);
                yield return null;
            }

            _iIDArray = SceneManager.Ins.GetProduceMonsterIDs(3 * iCount++, 3 * iCount);
        }
        // Clearing the list and destroying the GameObject ends this loader, so neither coroutine
        // can be restarted on it.
        m_AlreadyResList.Clear();
        Destroy(gameObject);
        yield return null;
    }

    private void LoadCommon()
    {
        CsLua.PreloadLuaScript();

        // The setting's value is used directly as the prefab name of the flash effect.
        string StrSkillPrepareFlashEffect = ConfigMG.Ins.m_SettingTable.GetConfigByKey("SkillPrepareFlashEffect").Value;
        DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + StrSkillPrepareFlashEffect, typeof(GameObject));
        m_AlreadyResList.Add(StrSkillPrepareFlashEffect);
    }

    protected void LoadPlayer(int _uID)
    {
        int _iAvataID = 0;
        // The indexer throws KeyNotFoundException if the ID has no role data.
        RoleData roleData = DataCenter.Ins.m_PlayerData.m_RoleDatas[_uID];

        if (null != roleData._Gears)
        {
            roleData._Gears.TryGetValue(GearType.Avatar, out _iAvataID);    // 获取当前avata
        }

        // TryGetValue leaves 0 when no avatar gear is equipped. In that case the resource of the
        // advanced config matching the role's evolve star is used.
        if (0 == _iAvataID)
        { // 默认avata
            int iAdvancedID = RoleDataMG.GetActorAdvancedIdByEvolveStar(roleData._ConfigId, roleData.GetEvoloveStar());
            ActorAdvancedConfig _actorData = ConfigMG.Ins.m_ActorAdvancedTable.GetConfigByKey(iAdvancedID);
            _iAvataID = _actorData.ActorResource;
        }

        LoadAvata(_iAvataID);
        LoadSkills(roleData._ConfigId);
    }

    private void LoadMonster(int _iConfig)
    {
        ActorCommonConfig _Common = ConfigMG.Ins.m_ActorCommonTable.GetConfigByKey(_iConfig);
        int _iAvataID = _Common.DefaultAvatarID;

        LoadAvata(_iAvataID);
        LoadBirth(_iConfig);
        LoadSkills(_iConfig);
    }

    private void LoadAvata(int _ConfigID)
    {
        string _AnimationName = ConfigMG.Ins.m_AvatarEquipmentTable.GetConfigByKey(_ConfigID).AnimationName;
        // Deduplication is by animation name, so a second avatar ID with the same animation name
        // skips its atlas too.
        if (m_AlreadyResList.Contains(_AnimationName))
        {
            return;
        }
        else
        {
            m_AlreadyResList.Add(_AnimationName);
        }

        string _atlastName = ConfigMG.Ins.m_AvatarEquipmentTable.GetConfigByKey(_ConfigID).ResAtalasName;
        DBAnimationMG.Instance.preloadSkeletonAndAtlas( _atlastName, _AnimationName );
    }

    private void LoadBirth(int _ConfigID)
    {
        string _Birth = ConfigMG.Ins.m_ActorCommonTable.GetConfigByKey(_ConfigID).BirthEffect;
        if (m_AlreadyResList.Contains(_Birth))
        {
            return;
        }
        else
        {
            m_AlreadyResList.Add(_Birth);
        }

        DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + _Birth, typeof(GameObject));
    }

    private void LoadSkills(int _ActorConfigID)
    {
        int _Normal = ConfigMG.Ins.m_ActorCommonTable.GetConfigByKey(_ActorConfigID).DefaultAttackID;
        LoadSkill(_Normal);

        int _ActorSkillID = ConfigMG.Ins.m_ActorCommonTable.GetConfigByKey(_ActorConfigID).SkillID;
        // A SkillID of 0 means there is no skill set, but the default attack above has still been
        // loaded.
        if (0 == _ActorSkillID)
        {
            return;
        }

        int iSkillID;
        ActorSkillConfig _skillCfg = ConfigMG.Ins.m_ActorSkillTable.GetConfigByKey(_ActorSkillID);

        iSkillID = _skillCfg.Skill1ID;
        LoadSkill(iSkillID);
        iSkillID = _skillCfg.Skill2ID;
        LoadSkill(iSkillID);
        iSkillID = _skillCfg.Skill3ID;
        LoadSkill(iSkillID);
        iSkillID = _skillCfg.Skill4ID;
        LoadSkill(iSkillID);
        iSkillID = _skillCfg.Skill5ID;
        LoadSkill(iSkillID);
        iSkillID = _skillCfg.Skill6ID;
        LoadSkill(iSkillID);
        iSkillID = _skillCfg.Skill7ID;
        LoadSkill(iSkillID);
        iSkillID = _skillCfg.Skill8ID;
        LoadSkill(iSkillID);
        iSkillID = _skillCfg.Skill9ID;
        LoadSkill(iSkillID);
        iSkillID = _skillCfg.Skill10ID;
        LoadSkill(iSkillID);
        
        iSkillID = _skillCfg.Skill11ID;
        LoadSkill(iSkillID);
    }

    private void LoadSkill(int _SkillConfigID)
    {
        // Slot 0 means an empty skill, so empty slots among the eleven are skipped here.
        if (0 == _SkillConfigID)
        {
            return;
        }

        SkillMainConfig _main = ConfigMG.Ins.m_SkillMainTable.GetConfigByKey(_SkillConfigID);
        int _iSkillID = _main.SubSkillID;
        SkillType _type = (SkillType)_main.SkillType;

        // The skill type picks the effect source. Normal attacks use the normal attack table, and
        // types inside the active enum range use the active skill table. Everything else goes
        // through the preload table, which relies on the enum's numeric order.
        if (SkillType.SkillAttack == _type) // Normal Skill
        {
            NormalAttackConfig _Normal = ConfigMG.Ins.m_NormalAttackTable.GetConfigByKey(_iSkillID);

            LoadEffect(_Normal.StartEffect, EffectStyle.Play_Effect_File_Bind_Object);
            LoadEffect(_Normal.HitEffect, EffectStyle.Play_Effect_File_Bind_Object);
            LoadEffect(_Normal.FlyEffect, EffectStyle.Play_Effect_File_Fly_Object);
        }
        else if (SkillType.SkillUnfoldActiveSplitHitTagetPositionActiveSummonMonster <= _type && SkillType.SkillUnfoldActiveSideMove >= _type) // Active Skill
        {
            ActiveSkillConfig _active = ConfigMG.Ins.m_ActiveSkillTable.GetConfigByKey(_iSkillID);

            LoadEffect(_active.StartEffect, EffectStyle.Play_Effect_File_Bind_Object);
            LoadEffect(_active.HitEffect, EffectStyle.Play_Effect_File_Bind_Object);
            LoadEffect(_active.FlyEffect, EffectStyle.Play_Effect_File_Fly_Object);
        }
        else
        {
            // Skills of other types that are missing from the preload table load nothing.
            if (false == m_Table.ContainsKey(_SkillConfigID))
            {
                return;
            }

            SkillPreLoadConfig _CfgPreLoad = m_Table[_SkillConfigID];
            // The numeric effect fields are turned into strings so they pass through the same
            // comma-splitting parser.
            LoadEffect(_CfgPreLoad.BindEffect1.ToString(), EffectStyle.Play_Effect_File_Bind_Object);
            LoadEffect(_CfgPreLoad.BindEffect2.ToString(), EffectStyle.Play_Effect_File_Bind_Object);
            LoadEffect(_CfgPreLoad.BindEffect3.ToString(), EffectStyle.Play_Effect_File_Bind_Object);

            LoadEffect(_CfgPreLoad.FlyEffect1.ToString(), EffectStyle.Play_Effect_File_Fly_Object);
            LoadEffect(_CfgPreLoad.FlyEffect1.ToString(), EffectStyle.Play_Effect_File_Fly_Object);
        }
    }

    private void LoadEffect(string _EffectStr, EffectStyle _Style)
    {
        // The string is a comma-separated list of effect IDs. For "12,0,15", IDs 12 and 15 are
        // looked up and 0 is skipped. Convert.ToInt32 throws FormatException on a part that is not
        // a number.
        if (string.Empty == _EffectStr || "0" == _EffectStr)
        {
            return;
        }

        int iKey = 0;
        string _EffectName;
        string[] _Effects = _EffectStr.Split(',');

        foreach (string _Effect in _Effects)
        {
            iKey = System.Convert.ToInt32(_Effect);
            if (0 == iKey)
            {
                continue;
            }

            // Bind style reads the bind-effect table, and any other style reads the fly-effect
            // table.
            if (EffectStyle.Play_Effect_File_Bind_Object == _Style)
            {
                _EffectName = ConfigMG.Ins.m_SkillBindEffectTable.GetConfigByKey(iKey).EffectName;
            }
            else
            {
                _EffectName = ConfigMG.Ins.m_SkillFlyEffectTable.GetConfigByKey(iKey).EffectName;
            }

            if (m_AlreadyResList.Contains(_EffectName))
            {
                continue;
            }
            else
            {
                m_AlreadyResList.Add(_EffectName);
            }

            DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + _EffectName, typeof(GameObject));
        }
    }
}
