/*
 * Runs the guild donation panel with three item slots. Start wires the back and present buttons
 * and fills each slot from the union staff config table with the item's icon, its name and how
 * many the player owns. It also hooks a child in each slot that copies the owned count into that
 * slot's count input. The present button reads each count, caps it at the owned amount and sends
 * every positive entry to the main server in one donate list. ReceiveDonateGuildData closes the
 * panel when the reply arrives.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildPresentLogic : MonoBehaviour
{
    public static GuildPresentLogic s_Instance;
    private float m_LastButtonClickTime;
    /// <summary>
    /// These arrays are indexed by slot 0..2, matching the child objects Item0..Item2.
    /// </summary>
    private int[] m_PresentConfigIDs = new int[3];
    private int[] m_ItemCountMaxs = new int[3];
    private int[] m_ItemCounts = new int[3];

    void Start()
    {
        s_Instance = this;

        GameObject BackBtn = null;
        UnityUtility.FindChildTraversing(gameObject.transform, "BackButton", ref BackBtn);
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;

        GameObject PresentButton = null;
        UnityUtility.FindChildTraversing(gameObject.transform, "PresentButton", ref PresentButton);
        UIEventListener.Get(PresentButton).onClick = OnPresentButtonClicked;

        // Because the throttle starts at the opening time, the first present click goes through
        // only once Time.time has moved past it.
        m_LastButtonClickTime = Time.time;

        ShowItemData();

        SetItemButtonEvents();
    }

    void ClickChildItem(GameObject obj)
    {
        int iIndex;
		// The clicked child is named after its slot ("0".."2"), so its name is the index; a name
		// that fails to parse gives 0.
		int.TryParse(obj.name, out iIndex);
        GameObject InputTextCtn = obj.transform.parent.Find("CountInput").gameObject;
        UnityUtility.SetChildObjectValue(InputTextCtn, "InputText", m_ItemCountMaxs[iIndex].ToString());
    }

    void SetItemButtonEvents()
    {
        for (int i = 0; i < 3; i++)
        {
            GameObject Item = transform.FindChild("Item" + i.ToString()).gameObject;
            GameObject Child = null;
            UnityUtility.FindChildTraversing(Item.transform, i.ToString(), ref Child);
            UIEventListener.Get(Child).onClick = ClickChildItem;
        }
    }

    void ShowItemData()
    {
        int i = 0;
        Dictionary<int, UnionStaffConfig> UnionStaffTable = Singleton<ConfigMG>.Ins.m_UnionStaffTable.GetConfig();

        // Slots are filled in the dictionary's enumeration order, so the first entry goes to
        // Item0.
        foreach (KeyValuePair<int, UnionStaffConfig> item in UnionStaffTable)
        {
            FillItemData(i, item.Value.ItemID, item.Value.ID);
            i++;
        }
    }

    void OnDestroy()
    {
        s_Instance = null;
    }

    void FillItemData(int iIndex, int ItemID, int iConfigID)
    {
        m_PresentConfigIDs[iIndex] = iConfigID;

        GameObject nodeCtn = gameObject.transform.FindChild("Item" + iIndex.ToString()).gameObject;
        if (nodeCtn == null)
        {
            return;
        }
        nodeCtn.SetActive(true);

        ItemConfig cfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(ItemID);
        // When this lookup fails, m_ItemCountMaxs[iIndex] stays 0, so that slot's count is always
        // capped to 0 and never donated.
        if (cfg == null)
        {
            return;
        }

        UnityUtility.SetChildObjectImage(nodeCtn, "ItemIcon", cfg.IconAtlas, cfg.IconName, Vector2.zero);
        UnityUtility.SetChildObjectLocalication(nodeCtn, "ItemName", cfg.NameKey);

        int itemCount = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(ItemID, 0);
        UnityUtility.SetChildObjectValue(nodeCtn, "ItemCount", string.Format("（拥有{0:d}个）", itemCount));
        m_ItemCountMaxs[iIndex] = itemCount;

        UnityUtility.SetChildObjectVisible(nodeCtn, "HighlightItemIconBg", false);
    }

    void Update()
    {
    }

    void OnPresentButtonClicked(GameObject obj)
    {
        if (m_LastButtonClickTime < Time.time)
        {
            // Allows one send per half second: after a click at 10.0, further clicks do nothing
            // until Time.time passes 10.5.
            m_LastButtonClickTime = Time.time + 0.5f;

            Cmd.GuildDonate_List Datalist = new Cmd.GuildDonate_List();
            for (int i = 0; i < 3; i++)
            {
                GameObject Item = transform.Find("Item" + i.ToString()).gameObject;
                GameObject InputTextCtn = Item.transform.Find("CountInput").gameObject;
                UILabel Label = InputTextCtn.GetComponentInChildren<UILabel>();
                int iCount = 0;
                int.TryParse(Label.text, out iCount);

                // A count above what the player owns is cut down, so typing 20 with 7 owned sends
                // 7. Non-numeric text parses to 0 and the slot is skipped.
                iCount = Mathf.Min(iCount, m_ItemCountMaxs[i]);

                if (iCount > 0)
                {
                    Cmd.GuildDonate_Request req = new Cmd.GuildDonate_Request();
                    req.tid = m_PresentConfigIDs[i];
                    req.num = iCount;
                    m_ItemCounts[i] = iCount;
                    Datalist.list.Add(req);
                }
            }

            // When every slot comes out as zero, nothing is sent.
            if (Datalist.list.Count > 0)
            {
                BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_DONATE_GUILD, Datalist);
            }
        }
    }

    void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }

    public void ReceiveDonateGuildData(Cmd.Guild_Response reponse_data)
    {
        // Only closes the panel; the contents of the response are not read here.
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }
}
