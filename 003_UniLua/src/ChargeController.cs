using System.Collections.Generic;

/// <summary>
/// The charge list and the charge chosen; pay results come back from the store.
/// </summary>
public class ChargeController : IChargeController
{
    private static ChargeController m_Ins;

    private List<int> m_NoFirstChargeIdList = new List<int>();
    private ChargeItemSlot m_CurrentSlot;

    public static ChargeController Initialize()
    {
        m_Ins = new ChargeController();
        return m_Ins;
    }

    public static void Release()
    {
        m_Ins = null;
    }

    public void setChargeFirstInfo(List<int> _noFirstChargeIdList)
    {
        m_NoFirstChargeIdList = _noFirstChargeIdList;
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

    public ChargeData getChargeDataByIDString(string IDString)
    {
        List<ChargeData> list = Singleton<DataCenter>.Ins.m_ChargeList;
        int index;
        if (list == null || !int.TryParse(IDString, out index) || index < 0 || index >= list.Count)
        {
            return null;
        }
        return list[index];
    }
}
