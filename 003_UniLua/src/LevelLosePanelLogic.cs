using UnityEngine;

/// <summary>
/// The lost level's screen; OK leaves the level.
/// </summary>
public class LevelLosePanelLogic : MonoBehaviour
{
    public GameObject OkBtn;

    void Start()
    {
        UIEventListener.Get(OkBtn).onClick = OnOk;
    }

    private void OnOk(GameObject go)
    {
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.MENU_STATE, LevelWinOrLoseLogic.LeaveMsg(Singleton<DataCenter>.Ins.m_CombatData.m_Mode));
    }
}
