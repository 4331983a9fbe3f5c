using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The role screen; DefaultSelectTagType is the tab it opens on (the current tab from then on). The
/// hero it shows is the team's hero at the selected place (GameRoleSystemUiData.CurrentSelectHero).
/// </summary>
public class RolePanelScript : MonoBehaviour
{
    public RolePanelTagType DefaultSelectTagType;
    public static RolePanelTagType m_CurrentTagType;

    void Start()
    {
        m_CurrentTagType = DefaultSelectTagType;
    }

    // The selected hero's id, 0 when the place holds none.
    public static int GetselectHeroId()
    {
        List<RoleData> team = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole;
        int index = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero;
        return index < team.Count ? team[index].heroID : 0;
    }

    // A hero not hired is never selected on this screen (0 and null): the screen shows the player's own.
    public static int GetSelectNotHiredHeroID()
    {
        return 0;
    }

    public static RoleData GetSelectNotHiredHeroRoleData()
    {
        return null;
    }
}
