/*
 * Holds the hero roster and lineup state for the role screens. Initialize creates the containers,
 * marks all four lineup slots open and reads recruit-grid unlock costs from the settings table.
 * AddHireHero and RemoveHireHero keep mHireHeroList, the player's m_RoleDatas and the combat
 * data's m_CombatActorDatas in step, the two maps keyed by heroID.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoleUiData
{
    public string ani_name;
    public int LV;
    public int heroID;
}

public class OutFightTeam
{
    public int sit1_heroID;
    public int sit2_heroID;
    public int sit3_heroID;
    public int sit4_heroID;
}

public class RoleGridInfo
{
    public bool IsOpenLock;
    public int OpenLockMoney;
}

public class GameRoleSystemUiData
{
    public MainSceneUiScript mainscene;

    public List<RoleData> mHireHeroList;

    public Vector3[] mRoleGridDictionary; //储存12个格子的位置
    public GameObject[] m_OutFightDictionary;//储存4个上场格子

    //服务器下发的数据
    public OutFightTeam mOutFightTeam;//缓存上场阵容（永久）
    public OutFightTeam mYuanzhengOutFightTeam;//缓存上场阵容（永久）
    public OutFightTeam mArenaOutFightTeam;//缓存上场阵容（永久）
    public OutFightTeam mArcadeOutFightTeam;//缓存上场阵容（永久）
	public Cmd.HeroList_Response mAllheroList;

    public bool[] mOutFightGrid = new bool[4];

    string[] RoleGridD;

    public List<RoleGridInfo> mRoleGridInfoList;

    public int hasOpenLockNum;

    public HeroType selectHeroType;

    public int CurrentSelectHero;

    public void Initialize()
    {
        mRoleGridInfoList = new List<RoleGridInfo>();
        mAllheroList = new Cmd.HeroList_Response();
        mOutFightTeam = new OutFightTeam();
        mYuanzhengOutFightTeam = new OutFightTeam();
        mArenaOutFightTeam = new OutFightTeam();
        mArcadeOutFightTeam = new OutFightTeam();

        mRoleGridDictionary = new Vector3[12];

        mHireHeroList = new List<RoleData>();

        m_OutFightDictionary = new GameObject[4];

        mHireHeroList.Clear();

        mOutFightGrid[0] = true;
        mOutFightGrid[1] = true;
        mOutFightGrid[2] = true;
        mOutFightGrid[3] = true;

        mRoleGridInfoList.Clear();

        RoleGridD = new string[12];

        // Settings keys run UnlockRecruit1 to UnlockRecruit12; a missing key is skipped, so the
        // list can hold fewer than 12 entries and later entries shift down an index.
        for (int i = 0; i < 12; ++i)
        {
            RoleGridD[i] = "UnlockRecruit" + (i + 1).ToString();
            if (Singleton<ConfigMG>.Ins.m_SettingTable.GetConfig().ContainsKey(RoleGridD[i]))
            {
                SettingConfig setting = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(RoleGridD[i]);

                RoleGridInfo roleInfo = new RoleGridInfo();

                // A cost of 0 marks the grid unlocked from the start; int.Parse throws if the
                // setting is not a whole number.
                roleInfo.OpenLockMoney = int.Parse(setting.Value);
                if (roleInfo.OpenLockMoney == 0)
                {
                    roleInfo.IsOpenLock = true;
                }
                else
                {
                    roleInfo.IsOpenLock = false;
                }

                mRoleGridInfoList.Add(roleInfo);
            }
        }
    }

	/// <summary>
	/// Linear scan returning the first hero with a matching herotid, or null.
	/// </summary>
	public Cmd.Hero_Response GetHero_ResponseByHeroId(int heroId)
	{
		for(int i=0;i<mAllheroList.list.Count;++i)
		{
			if(mAllheroList.list[i].herotid == heroId)
			{
				return mAllheroList.list[i];
			}		
		}

		return null;
	}

    public void AddHireHero(RoleData role)
    {
        mHireHeroList.Add(role);

        Cmd.Hero_Response hr = new Cmd.Hero_Response();
        hr.advlv = role.GetEvoloveStar();
        hr.herotid = role._ConfigId;
        hr.herolv = role._Level;
        // An existing entry with the same heroID is replaced, not duplicated, in both maps, while
        // mHireHeroList gets a new entry on each call.
        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[role.heroID] = role;

        ActorData _actorData = new ActorData(role);
        Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[role.heroID] = _actorData;
    }

    /// <summary>
    /// typeGear is an index into mHireHeroList and must be in range; the map removals are guarded,
    /// so a hero absent from either map is fine.
    /// </summary>
    public void RemoveHireHero(int typeGear)
    {
        int id = mHireHeroList[typeGear].heroID;
        mHireHeroList.RemoveAt(typeGear);

        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(id))
        {
            Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Remove(id);
        }

        if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(id))
        {
            Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Remove(id);
        }


    }
}
