/*
 * Builds the server selection list: one row per entry of the login server list, repositioned in a
 * UITable. When a row is clicked, its server ID is stored as the logic server and sent for login.
 */
using DataModel;
using UnityEngine;

public class SrvItemUiScript : MonoBehaviour 
{
    public GameObject DefaultTemplate;
    public int NumberOfSlots;
    public int TableNumber;
    private UITable _table;
    void Awake()
    {
        // Fetched in Awake so the table exists before Start builds rows and calls Reposition.
        _table = GetComponent<UITable>();
    }
	void initializeAllItems()
    {
        if (DefaultTemplate == null)
        {
            return;
        }
        // Row i is bound to srvList[i]; NumberOfSlots is set to the list's count in Start, so the
        // indexes stay in range.
        for (int i = 0; i < NumberOfSlots; i++)
        {
            GameObject newRole = NGUITools.AddChild(gameObject, DefaultTemplate);
            newRole.GetComponent<SrvItemSolt>().index = i;
            newRole.GetComponent<SrvItemSolt>().SetSrvData(Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList[i]);
            // Each row reports its own GameObject, and OnSelectionChange reads the row's index
            // back from it.
            newRole.GetComponent<SrvItemSolt>().m_OnSrvItemClickDele = slot => OnSelectionChange(slot.gameObject);
            newRole.name = i.ToString();
        }
        _table.Reposition();
    }

    void Start()
    {
        NumberOfSlots = Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList.Count;
        initializeAllItems();
    }
	// Update is called once per frame
	void Update () {
	
	}
    public void OnSelectionChange(GameObject itemGo)
    {
        int slotIndex;
        int.TryParse(itemGo.name, out slotIndex);
        // The server is picked by the row's stored index, not by its parsed name.
        int index = itemGo.GetComponent<SrvItemSolt>().index;
        Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServId = Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList[index].sid;
        Singleton<GlobalMG>.Ins.m_LoginControl.LogicSrvSelectSend(Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServId);
    }
}
