/// <summary>
/// Pops a message box through the alert queue.
/// </summary>
public class PopControllerMG : PopBoxController
{
    /// <summary>
    /// Each call builds and returns a new instance rather than a shared one.
    /// </summary>
    public static PopControllerMG Initialize()
    {
        return new PopControllerMG();
    }

    /// <summary>
    /// Only PopWithCombatEventData selects the event-data alert kind; any other type pops a normal
    /// alert.
    /// </summary>
    public void PopMsg(PopGameobjectType type, CombatEventData data, MsgPanelBoxDelegate button1Del, MsgPanelBoxDelegate button2Del)
    {
        // A non-null second delegate makes it a kMsgSecondAlert; with null the alert kind is
        // kNone.
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
            type == PopGameobjectType.PopWithCombatEventData ? GameAlertType.kPopWithCombatEventData : GameAlertType.kPopNormal,
            button2Del == null ? MsgAlertType.kNone : MsgAlertType.kMsgSecondAlert, data, button1Del, button2Del);
    }
}
