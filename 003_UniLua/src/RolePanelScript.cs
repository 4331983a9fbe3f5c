using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The role screen; DefaultSelectTagType is the tab it opens on. The hero it shows is the team's
/// hero at the selected place (GameRoleSystemUiData.CurrentSelectHero).
/// </summary>
public class RolePanelScript : MonoBehaviour
{
    public RolePanelTagType DefaultSelectTagType;

    // The selected hero's id, 0 when the place holds none.
    public static int GetselectHeroId()
    {
        List<RoleData> team = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole;
        int index = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero;
        return index < team.Count ? team[index].heroID : 0;
    }

    // A hero not hired is never selected on this screen: the screen shows the player's own.
    public static RoleData GetSelectNotHiredHeroRoleData()
    {
        return null;
    }
}
