/*
 * One row of the server list: it shows a server's name and state, and reports clicks through a
 * delegate the list sets.
 */
using Cmd;

public class SrvItemSolt : UnityEngine.MonoBehaviour
{
    public delegate void OnSrvItemClick(SrvItemSolt slot);
    private SrvItemUiScript ItemsSource;
    public int index;
    public UILabel laber;
    public UILabel state;
    public OnSrvItemClick m_OnSrvItemClickDele = null;
    public Cmd.Balance_Reponse.Server currentSrvData;
    private string m_color;
    void Start()
    {
        
    }
    public void SetSrvData(Cmd.Balance_Reponse.Server data)
    {
        currentSrvData = data;
        // Name colours use NGUI colour tags: grey for banned and green for free, and every other
        // state value falls to the default colour and state text.
        switch (data.state)
        {
            case (int)SrvState.SS_BANNED:
                laber.text = "[7e7e7e]" + data.name + "[-]";
                state.text = Localization.instance.Get("ServerState_003");
                break;
            case (int)SrvState.SS_FREE:
                laber.text = "[89E100]" + data.name + "[-]";
                state.text = Localization.instance.Get("ServerState_001");
                break;
            default:
                laber.text = "[F74301]" + data.name + "[-]";
                state.text = Localization.instance.Get("ServerState_002");
                break;
        }
    }

    /// <summary>
    /// 页签单击事件
    /// </summary>
    private void OnClick()
    {
        // A row without a handler ignores clicks.
        if (m_OnSrvItemClickDele != null)
        {
            m_OnSrvItemClickDele(this);
        }
    }
    void Update()
    {

    }
}
