/*
 * Runs the create-guild panel. Awake subscribes to the create-guild protocol reply, wires the back
 * and OK buttons, and fills the localized labels. Start shows the token cost from GuildMG. OK
 * sends the typed name through GuildMG.CreateGuild, and the server's answer comes back in
 * OnCreateGuildResponse. A nonzero result code there may raise an alert; success broadcasts the
 * token deduction and opens the success panel. OnDestroy removes the handler that Awake
 * registered.
 */
using UnityEngine;

public class CreateGuildLogic : MonoBehaviour {

    private GameObject TitleLabel;
    private GameObject BackBtn;

	private GameObject okBtn;
	private GameObject m_NeedItemNode;
	private GameObject m_CreateNode;
	private GameObject m_inputText;

    private static GuildCreateSuccessCallBack jd;

    void Awake()
    {
        // This must stay paired with the DelFunc in OnDestroy, or the handler stays registered
        // after this panel object is destroyed.
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_CREATE_GUILD, OnCreateGuildResponse);
        
        UnityUtility.FindChildTraversing(gameObject.transform ,"BackButton", ref BackBtn);
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;

		UnityUtility.FindChildTraversing(gameObject.transform ,"ButtonNode", ref okBtn);
		UIEventListener.Get(okBtn).onClick = OnOKBtnClicked;


		// These nodes are looked up by name under this transform, so renaming them in the prefab
		// makes .gameObject throw here.
		m_NeedItemNode = transform.Find("NeedItemNode").gameObject ;
		m_CreateNode = transform.Find("CreateNode").gameObject;

		okBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Guild_Create_106");
		UnityUtility.FindChildTraversing(m_CreateNode.transform, "InputText", ref m_inputText);
		// The input label starts out showing this placeholder text. OnOKBtnClicked compares
		// against the same key to spot an untouched field.
		m_inputText.GetComponent<UILabel>().text = Localization.instance.Get("Guild_Create_105");


		UnityUtility.FindChildTraversing(transform, "TileLabel", ref TitleLabel);
		TitleLabel.GetComponent<UILabel>().text = Localization.instance.Get("Guild_Create_101");
    }

	void Start()
	{

		GameObject label = null;
		UnityUtility.FindChildTraversing(m_NeedItemNode.transform, "Label", ref label);
		// This runs in Start because m_NeedItemNode is only assigned in Awake.
		label.GetComponent<UILabel>().text = Singleton<GuildMG>.Ins.createGuildCostToken.ToString();

	}

    void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_CREATE_GUILD, OnCreateGuildResponse);
    }

    private bool hasCrossScriptRisk(string str)
    {
        var regex = new System.Text.RegularExpressions.Regex(@"^([一-龥]|[a-zA-Z0-9]){3,11}$");

        if (!regex.IsMatch(str))
            return false;
        else
            return true;
    }

    void OnCreateGuildResponse(object _EventData)
    {
        // The first element is a result code. Zero falls through to read the body. Any positive
        // code returns early, and codes other than the three handled below return without an
        // alert.
        ushort protocolType = (ushort)EventData.First(_EventData);
        if (protocolType > 0)
        {
            // Code 1818 shows a one-button alert. Codes 1813 and 1802 show the same two-step
            // alert, whose confirm closes this panel and reloads the player's guild data.
            if (protocolType == 1818)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, 
                    new CombatEventData(210100131), null, null);
            }
            else if (protocolType == 1813)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, 
                    MsgAlertType.kMsgSecondAlert, new CombatEventData(210000149), delegate()
                        {
                            UiFactory.Ins.UnshowUI(gameObject);
                            Singleton<GuildMG>.Ins.LoadRoleGuildData();
                        }, null);
            }
            else if (protocolType == 1802)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal,
                    MsgAlertType.kMsgSecondAlert, new CombatEventData(210000149), delegate()
                        {
                            UiFactory.Ins.UnshowUI(gameObject);
                            Singleton<GuildMG>.Ins.LoadRoleGuildData();
                        }, null);
            }
            return;
        }
        

        byte[] body = (byte[])(EventData.Second(_EventData));
        if (body == null)
        {
            DebugEx.Error("OnCreateGuildResponse return null");
            return;
        }

        // The cost is broadcast as a negative delta; a cost of 500, for example, is sent as -500.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -Singleton<GuildMG>.Ins.createGuildCostToken);
        EventMG.GameEvent.PostEvent(GameEventType.CreateOrAddGuild, null, null, EventHandleType.InUpdate);
        SecondConfirm();
    }

    void SecondConfirm()
    {
        // This panel is closed before the success panel opens. The success panel's callback then
        // reloads the player's guild data.
        UiFactory.Ins.UnshowUI(gameObject);

        GameObject guildCreateSuccessPanel = UiFactory.Ins.ShowModelessUI( UiPrefabName.GuildCreateSuccessPanel, true, UIEffectType.None);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Create_Guild_Response);

        guildCreateSuccessPanel.GetComponent<GuildCreateSuccessPanelLogic>().setCallBackFunc(delegate()
            {   
                Singleton<GuildMG>.Ins.LoadRoleGuildData();
            });
    }

    void OnOKBtnClicked(GameObject obj)
    {
        
		string str = m_inputText.GetComponent<UILabel>().text;


		// An untouched field still holds the placeholder, so an empty string is sent in its place
		// rather than the placeholder text.
		if (str == Localization.instance.Get("Guild_Create_105"))
		{
			str = string.Empty;
		}

        Singleton<GuildMG>.Ins.CreateGuild(str);
		
    }

    void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject);
    }

}
