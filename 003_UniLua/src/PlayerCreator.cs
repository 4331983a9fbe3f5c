using UnityEngine;

/// <summary>
/// Builds an actor's object under a parent: the animator of its look (the AvatarEquipment row of the
/// avatar it wears, else of its star's ActorAdvanced row, else its ActorCommon default) and its combat instance.
/// </summary>
public class PlayerCreator
{
    public virtual iCombatInstance CreateIns(RoleData role, Transform parent)
    {
        int avatarId;
        role._Gears.TryGetValue(GearType.Avatar, out avatarId);
        ActorAdvancedConfig advanced;
        int advancedId = RoleDataMG.GetActorAdvancedIdByEvolveStar(role._ConfigId, role.GetEvoloveStar());
        if (avatarId == 0 && Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfig().TryGetValue(advancedId, out advanced))
        {
            avatarId = advanced.ActorResource;
        }
        if (avatarId == 0)
        {
            avatarId = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(role._ConfigId).DefaultAvatarID;
        }
        AvatarEquipmentConfig avatar = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(avatarId);
        GameObject go = new GameObject("Actor" + role.heroID);
        go.transform.parent = parent;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        ActorInstance instance = go.AddComponent<ActorInstance>();
        instance.Init(role.heroID, DBAnimationMG.Instance.createOneAnimator(avatar.AnimationName, avatar.ResAtalasName));
        return instance;
    }

    // The weapon's bones take its textures; in the combat the change goes through CombatSystem to every system.
    public static void ChangeWeapon(int weaponId, iCombatInstance instance, bool isInCombat)
    {
        WeaponConfig weapon = Singleton<ConfigMG>.Ins.m_WeaponTable.GetConfigByKey(weaponId);
        if (weapon == null || weapon.ResAtalas == string.Empty)
        {
            return;
        }
        ChangePart(instance, weapon.BoneName1, weapon.TextureName1, weapon.ResAtalas, isInCombat);
        ChangePart(instance, weapon.BoneName2, weapon.TextureName2, weapon.ResAtalas, isInCombat);
    }

    private static void ChangePart(iCombatInstance instance, string bone, string texture, string atlas, bool isInCombat)
    {
        if (bone == string.Empty || texture == string.Empty)
        {
            return;
        }
        CombatEventData part = new CombatEventData(bone, texture, atlas);
        if (isInCombat)
        {
            CombatSystem.Ins.BroadcastEvent(CombatEvent.Actor_View_Change_Partial_Avatar, instance.uid, part);
        }
        else
        {
            instance.OnRecvEvent(CombatEvent.Actor_View_Change_Partial_Avatar, instance, part);
        }
    }
}
