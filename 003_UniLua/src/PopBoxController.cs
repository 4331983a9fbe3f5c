/// <summary>
/// Pop-up contract taking a PopGameobjectType, CombatEventData and two MsgPanelBoxDelegate button
/// callbacks.
/// </summary>
public interface PopBoxController
{
    void PopMsg(PopGameobjectType type, CombatEventData data, MsgPanelBoxDelegate button1Del, MsgPanelBoxDelegate button2Del);
}
