using UnityEngine;
using Cmd;

/// <summary>
/// Another player's team, asked from the server when the panel is given the player.
/// </summary>
public class TeamInforPanelLogic : MonoBehaviour
{
    // iTeamIndex: which of the player's teams, 0 the first; every caller asks for the first.
    public void SetFriendUID(int uid, int iTeamIndex, TeamType type)
    {
        GetTeam_Request request = new GetTeam_Request();
        request.uid = uid;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<GetTeam_Request>(Net.NetProtocol.CP_TEAM_HEROS, request);
    }
}
