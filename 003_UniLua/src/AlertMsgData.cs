using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's pop-up alerts, shown one at a time on the message board screen; later alerts wait
/// their turn. The text is the localized message named by the data's first object (an int id);
/// kPopWithCombatEventData fills it with the second object. A kMsgSecondAlert asks to confirm
/// (OK and Cancel), others have OK only. A button closes the alert, then runs its callback.
/// </summary>
public class AlertMsgData : MonoBehaviour
{
    private class Alert
    {
        public GameAlertType m_Type;
        public MsgAlertType m_MsgType;
        public CombatEventData m_Data;
        public MsgPanelBoxDelegate m_Button1;
        public MsgPanelBoxDelegate m_Button2;
    }

    private Queue<Alert> m_Waiting = new Queue<Alert>();
    private GameObject m_Shown;

    public void Init()
    {
        m_Waiting.Clear();
        m_Shown = null;
    }

    public void Clear()
    {
        m_Waiting.Clear();
        if (m_Shown != null)
        {
            UiFactory.Ins.UnshowUI(m_Shown);
        }
        m_Shown = null;
    }

    public void addPopGameAlert(ProvisoAlertType proviso, GameAlertType type, MsgAlertType msgType, CombatEventData data, MsgPanelBoxDelegate button1Del = null, MsgPanelBoxDelegate button2Del = null)
    {
        Alert alert = new Alert();
        alert.m_Type = type;
        alert.m_MsgType = msgType;
        alert.m_Data = data;
        alert.m_Button1 = button1Del;
        alert.m_Button2 = button2Del;
        m_Waiting.Enqueue(alert);
        if (m_Shown == null)
        {
            ShowNext();
        }
    }

    private void ShowNext()
    {
        m_Shown = null;
        if (m_Waiting.Count == 0)
        {
            return;
        }
        Alert alert = m_Waiting.Dequeue();
        GameObject panel = UiFactory.Ins.ShowModalUI(UiPrefabName.MsgBoard, false);
        m_Shown = panel;
        string text = Localization.instance.Get(alert.m_Data.m_FirstObject.ToString());
        if (alert.m_Type == GameAlertType.kPopWithCombatEventData)
        {
            text = string.Format(text, alert.m_Data.m_SecondObject);
        }
        panel.transform.Find("Message").GetComponent<UILabel>().text = text;
        GameObject cancel = panel.transform.Find("CancelButton").gameObject;
        cancel.SetActive(alert.m_MsgType == MsgAlertType.kMsgSecondAlert);
        UIEventListener.Get(panel.transform.Find("OkButton").gameObject).onClick = delegate(GameObject go) { Close(panel, alert.m_Button1); };
        UIEventListener.Get(cancel).onClick = delegate(GameObject go) { Close(panel, alert.m_Button2); };
    }

    private void Close(GameObject panel, MsgPanelBoxDelegate callback)
    {
        UiFactory.Ins.UnshowUI(panel);
        if (callback != null)
        {
            callback();
        }
        if (m_Shown == panel)
        {
            ShowNext();
        }
    }
}
