/*
 * Login flow contract. Seven read-write GameObject properties hold the panels, and the methods
 * move between login, server selection, role creation or selection and the main scene, plus hero
 * team setup and server sends.
 */
using UnityEngine;

public interface ILoginControl
{
    GameObject loginPanel { get; set; }
    GameObject mainLoginPanel { get; set; }
    GameObject regPanel { get; set; }
    GameObject srvSelectPanel { get; set; }
    GameObject waitProPanel { get; set; }
    GameObject RoleCreatePanel { get; set; }
    GameObject roleSelectPanel { get; set; }

    void GotoLoginUiPanel();
    void AccountLogin();
    void SaveUseNameAndPassword();
    void SaveUseName();
    void GotoGameSrvSelect();
    void DestroySrvSelectPanel();
    void PlayCG();
    void GotoRoleCreate();
    void GotoRoleSelect();
    void GotoMainScene();
    void OutFightHeroInit();
    void YuanzhengOutFightHeroInit();
    void ArenaOutFightHeroInit();
    void ArcadeOutFightHeroInit();
    void HireHeroInit();
    /// <summary>
    /// Takes the role name as a string.
    /// </summary>
    void LogicRoleNameSend(string name);
    /// <summary>
    /// Takes the server as an int sid.
    /// </summary>
    void LogicSrvSelectSend(int sid);
    void LogicSrvLogin();
    string OnRandomName();
    void GetTeamFromSrvReadyToMainScene();
}
