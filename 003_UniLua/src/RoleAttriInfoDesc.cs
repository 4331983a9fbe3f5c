/*
 * Popup panel that shows the description and nine total-value attributes of the hero selected in
 * RolePanelScript, and closes by destroying itself. Start wires up the close button and title,
 * then caches the label under each of eleven child items before filling them, so findAttributeItem
 * must run before InitAttributeItem. The data comes from the not-hired hero's RoleData when one is
 * selected, otherwise from the player's role list at the selected hero id.
 */
using UnityEngine;

public class RoleAttriInfoDesc : MonoBehaviour {

    public GameObject m_goCloseBtn;         //关闭按钮
    public UILabel m_lblTitleLabel;     //标题

    public GameObject m_goAttributeRoot;       //角色属性
    //文字描述
    public UILabel m_lblDesc;       //人物描述

    /// <summary>
    /// Filled by findAttributeItem from item1 to item11; only the first nine receive text and the
    /// last two are hidden.
    /// </summary>
    private UILabel[] keyLaber = new UILabel[11];

	void Start () {
        UIEventListener.Get(m_goCloseBtn).onClick = OnBackBtnClick;

        m_lblTitleLabel.text = Localization.Localize("prefabs_90_01");

        findAttributeItem();
        InitAttributeItem(RolePanelScript.GetselectHeroId());
	}

    private void findAttributeItem()
    {
        for (int i = 0; i < 11; i++)
        {
            string itemName = "item" + (i + 1).ToString();
            // Each child item needs a "key" child carrying a UILabel; if either lookup fails, the
            // chained call throws a null reference.
            keyLaber[i] = m_goAttributeRoot.transform.FindChild(itemName).FindChild("key").GetComponent<UILabel>();
        }

        // The tenth and eleventh rows have no attribute to show here, so they are turned off.
        keyLaber[9].gameObject.SetActive(false);
        keyLaber[10].gameObject.SetActive(false);

    }

    private void UpdateView(AttributeData attributeDta)
    {

        // Each row is the localized name followed by the value inside an NGUI colour tag, e.g. a
        // max life of 1200 renders as "name: [2edb00]1200[-]" and appears in that colour.
        keyLaber[0].text = Localization.instance.Get("shuxing_shengmingzhi") + ": [2edb00]" + attributeDta._PropertiesChangeByValue[(int)PropertyType.PT_LifeMaxValue].ToString() + "[-]";
        keyLaber[1].text = Localization.instance.Get("shuxing_gongjili") + ": [2edb00]" + attributeDta._PropertiesChangeByValue[(int)PropertyType.PT_AttackValue].ToString() + "[-]";
        keyLaber[2].text = Localization.instance.Get("shuxing_fangyuli") + ": [2edb00]" + attributeDta._PropertiesChangeByValue[(int)PropertyType.PT_DefenceValue].ToString() + "[-]";
        keyLaber[3].text = Localization.instance.Get("shuxing_mingzhong") + ": [2edb00]" + attributeDta._PropertiesChangeByValue[(int)PropertyType.PT_HitPrec].ToString() + "[-]";
        keyLaber[4].text = Localization.instance.Get("shuxing_shanbi") + ": [2edb00]" + attributeDta._PropertiesChangeByValue[(int)PropertyType.PT_EngPrec].ToString() + "[-]";
        keyLaber[5].text = Localization.instance.Get("shuxing_baoji") + ": [2edb00]" + attributeDta._PropertiesChangeByValue[(int)PropertyType.PT_CritPrec].ToString() + "[-]";
        keyLaber[6].text = Localization.instance.Get("shuxing_gongjisudu") + ": [2edb00]" + attributeDta._PropertiesChangeByValue[(int)PropertyType.PT_AttackSpeed].ToString() + "[-]";
        keyLaber[7].text = Localization.instance.Get("shuxing_yidongsudu") + ": [2edb00]" + attributeDta._PropertiesChangeByValue[(int)PropertyType.PT_MoveSpeed].ToString() + "[-]";
        keyLaber[8].text = Localization.instance.Get("shuxing_huixuesudu") + ": [2edb00]" + attributeDta._PropertiesChangeByValue[(int)PropertyType.PT_RecoverLifeRestoreSpeed].ToString() + "[-]";
    }


    /// <summary>
    /// 初始化玩家属性
    /// </summary>
    /// <param name="heroId"></param>
    private void InitAttributeItem(int heroId)
    {
        AttributeData attributeData = null;

        // A non-null result means a not-yet-hired hero is being inspected, and it takes priority
        // over heroId.
        RoleData roleData = RolePanelScript.GetSelectNotHiredHeroRoleData();

        if (roleData != null)
        {
            string temp = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(roleData._ConfigId).Describe;
            m_lblDesc.text = Localization.instance.Get(temp);

            // Only the total-value column of the attribute data is displayed.
            attributeData = roleData.m_AttributeDatas[(int)AttributeColType.AttriColTotalValue];
        }
        else
        {
            // heroId indexes the player's own role list, so it must be a valid index into
            // m_RoleDatas.
            string temp = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId]._ConfigId).Describe;
            m_lblDesc.text = Localization.instance.Get(temp);

            attributeData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId].m_AttributeDatas[(int)AttributeColType.AttriColTotalValue];
        }

        UpdateView(attributeData);
    }

    private void OnBackBtnClick(GameObject obj)
    {
        // Destroys the whole panel object this script sits on, not just the button.
        Destroy(gameObject);
    }

}
