using UnityEngine;

/// <summary>
/// The settings screen. Logout tells the player why, then on OK ends the platform session,
/// releases the managers and starts again from the splash state.
/// </summary>
public class SetPanelLogic : MonoBehaviour
{
    public static void Logout(int msgId)
    {
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
            new CombatEventData(msgId), () =>
            {
                Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG.Logout();
                Singleton<GlobalMG>.Ins.Release();
                Singleton<GameStateMG>.Ins.switchToGameState(GameState.SPLASH_STATE);
            });
    }
}
