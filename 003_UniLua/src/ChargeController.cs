using System.Collections.Generic;

/// <summary>
/// The charge list and the charge chosen; pay results come back from the store.
/// </summary>
public class ChargeController : IChargeController
{
    private ChargeItemSlot m_CurrentSlot;

    public static ChargeController Initialize()
    {
        return new ChargeController();
    }

    public static void Release()
    {
    }

    // Nothing reads which charges were already made once.
    public void setChargeFirstInfo(List<int> _noFirstChargeIdList)
    {
    }

    public void SetChargeList(List<ChargeData> list = null)
    {
        Singleton<DataCenter>.Ins.m_ChargeList = list ?? new List<ChargeData>();
    }

    public void ChargeSelectItem(ChargeItemSlot slot)
    {
        m_CurrentSlot = slot;
    }

    /// <summary>
    /// A failed or cancelled payment is told to the player; a paid one waits for the server's order check.
    /// </summary>
    public void PayResultCallBack(bool ifSuccess, object data)
    {
        if (!ifSuccess)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000110));
            return;
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_ORDERS_CHECK, null);
    }

    public void setGooglePlaySDKPriceInto()
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Menu_Notice_Update);
    }

    public ChargeItemSlot GetCurrentChargeItemSlot()
    {
        return m_CurrentSlot;
    }

    // No charge data is known by its store id string.
    public ChargeData getChargeDataByIDString(string IDString)
    {
        return null;
    }
}
