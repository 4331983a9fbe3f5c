using System;
using Cmd;
using ProtoBuf;

/// <summary>
/// What the design tables say of a hero; the callers then set what the server says of it.
/// </summary>
public static class RoleDataMG
{
    // The ActorAdvanced row of the actor at that star: 100800000 + (the part of the id above 100109000 + the part
    // above 100100000, at most 500) * 100 + the star, as the role screen builds it.
    public static int GetActorAdvancedIdByEvolveStar(int configId, int evolveStar)
    {
        return 100800000 + (Math.Max(configId - 100109000, 0) + Math.Min(configId - 100100000, 500)) * 100 + evolveStar;
    }

    /// <summary>
    /// The actor's hero at the level, one star, quality 1, with its icon and name from ActorCommon and its
    /// profession's equipment rules.
    /// </summary>
    public static RoleData GetRoleDataForPlayer(int actorId, int level)
    {
        RoleData role = new RoleData();
        role.heroID = actorId;
        role._ConfigId = actorId;
        role._Level = level;
        role.SetEvoloveStar(1);
        ActorCommonConfig common = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(actorId);
        if (common != null)
        {
            role._ImageIcon = common.ImageIcon;
            role._Name = Localization.instance.Get(common.Name);
        }
        role._ActorData = new RoleActorData(actorId);
        role.SetQuality(1, true);
        return role;
    }

    /// <summary>
    /// The hero as the server's reply has it: level, experience, stars, quality and talent levels over the design's.
    /// </summary>
    public static RoleData GetRoleDataForHero(Hero_Response hero)
    {
        RoleData role = GetRoleDataForPlayer(hero.herotid, hero.herolv);
        role.exptub = hero.exptub;
        role.SetEvoloveStar(hero.advlv);
        role.expQuality = hero.qualexp;
        role.SetQuality(hero.quality, true);
        role._skillDatas.SetTalentSkillLevel(hero.tid_1, hero.lev_1);
        role._skillDatas.SetTalentSkillLevel(hero.tid_2, hero.lev_2);
        role._skillDatas.SetTalentSkillLevel(hero.tid_3, hero.lev_3);
        role._skillDatas.SetTalentSkillLevel(hero.tid_4, hero.lev_4);
        return role;
    }

    /// <summary>
    /// The player a team reply (CP_TEAM_HEROS, as its handler hands it on) is of: the uid asked for, its heroes the team.
    /// </summary>
    public static PlayerData GetPlayerForTeam(object _EventData)
    {
        PlayerData player = new PlayerData();
        player.PlayerId = SerializerFunc.Deserialize<RoleUid_Request>((byte[])EventData.Third(_EventData)).uid;
        foreach (Hero_Response hero in SerializerFunc.Deserialize<HeroList_Response>((byte[])EventData.Second(_EventData)).list)
        {
            player.choosedRole.Add(GetRoleDataForHero(hero));
        }
        return player;
    }
}
