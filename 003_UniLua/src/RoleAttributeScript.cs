/*
 * Fills a hero attribute panel for a chosen role: experience, eleven stat rows, name, portrait and
 * description. It redraws whenever a Select_Hero notification carries a new hero index. Awake
 * subscribes the handler and OnDestroy removes the same one, while OnEnable and Start each re-find
 * the labels and redraw from the currently selected hero, so the panel is rebuilt every time it is
 * shown. findAttributeItem caches the key/value labels under the scene object named Attribute and
 * sets their localized captions. InitAttributeItem then writes the values, so it depends on that
 * lookup having run first.
 */
using System;
using UnityEngine;

public class RoleAttributeScript : MonoBehaviour
{
    public GameObject DecTextList;
    public UITexture currentHeroImage;

    public UILabel Name;
    public UILabel Laber;
    private UILabel[] keyLaber = new UILabel[11];
    private UILabel[] valueLaber = new UILabel[11];
    void Awake()
    {
        // Because it is registered in Awake, the handler stays subscribed while the panel is
        // disabled, until OnDestroy removes it.
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero, InitAttributeItem);
    }

    // Use this for initialization
    void Start()
    {
        findAttributeItem();
        InitAttributeItem(Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero);
    }

    private void findAttributeItem()
    {
        string path = "Attribute";
        // The panel is found by a global name search, which only sees active objects, so an active
        // object named "Attribute" must exist.
        GameObject obj = GameObject.Find(path);
        for (int i = 0; i < 11; i++)
        {
            string itemName = "item" + (i + 1).ToString();
            keyLaber[i] = obj.transform.FindChild(itemName).FindChild("key").GetComponent<UILabel>();
            valueLaber[i] = obj.transform.FindChild(itemName).FindChild("value").GetComponent<UILabel>();
        }
        // Row 0 is experience and rows 1 to 10 are stat names, in the same row order that
        // InitAttributeItem fills the values.
        keyLaber[0].text = Localization.instance.Get("UI_Exp");
        keyLaber[1].text = Localization.instance.Get("shuxing_yuliu2");
        keyLaber[2].text = Localization.instance.Get("shuxing_yuliu4");
        keyLaber[3].text = Localization.instance.Get("shuxing_yuliu3");
        keyLaber[4].text = Localization.instance.Get("shuxing_yuliu5");
        keyLaber[5].text = Localization.instance.Get("shuxing_shengmingzhi");
        keyLaber[6].text = Localization.instance.Get("shuxing_gongjili");
        keyLaber[7].text = Localization.instance.Get("shuxing_fangyuli");
        keyLaber[8].text = Localization.instance.Get("shuxing_mingzhong");
        keyLaber[9].text = Localization.instance.Get("shuxing_shanbi");
        keyLaber[10].text = Localization.instance.Get("shuxing_baoji");

    }

    /// <summary>
    /// according to herID initAttributeItem
    /// </summary>
    /// <param name="Heroindex"></param>
    private void InitAttributeItem(int Heroindex)
    {
        int lv = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[Heroindex]._Level;
        // The experience table key is 110000000 plus the level, e.g. level 12 looks up 110000012.
        int str = 110000000 + lv;                                       
        ActorExpConfig exptable = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(str);
        int exptubMax = 0;
        // With no row for that level the maximum stays 0, so the label reads e.g. "350/0".
        if (exptable!=null)
        {
            exptubMax = exptable.LevelExp;
        }
       
        // Heroindex indexes choosedRole, so it must be in range for the chosen roles list.
        AttributeData attributeData = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[Heroindex].m_AttributeDatas[(int)AttributeColType.AttriColTotalValue];

        valueLaber[0].text = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[Heroindex].exptub.ToString() + "/" + exptubMax.ToString();
        // Rows 1 to 4 read AP_Unknown, AP_Unknown3, AP_Unknown2 and AP_Unknown4 in that order.
        valueLaber[1].text = attributeData._PropertiesChangeByValue[(int)PropertyType.AP_Unknown].ToString();
        valueLaber[2].text = attributeData._PropertiesChangeByValue[(int)PropertyType.AP_Unknown3].ToString();
        valueLaber[3].text = attributeData._PropertiesChangeByValue[(int)PropertyType.AP_Unknown2].ToString();
        valueLaber[4].text = attributeData._PropertiesChangeByValue[(int)PropertyType.AP_Unknown4].ToString();
        valueLaber[5].text = attributeData._PropertiesChangeByValue[(int)PropertyType.PT_LifeMaxValue].ToString();
        valueLaber[6].text = attributeData._PropertiesChangeByValue[(int)PropertyType.PT_AttackValue].ToString();
        valueLaber[7].text = attributeData._PropertiesChangeByValue[(int)PropertyType.PT_DefenceValue].ToString();
        valueLaber[8].text = attributeData._PropertiesChangeByValue[(int)PropertyType.PT_HitPrec].ToString();
        valueLaber[9].text = attributeData._PropertiesChangeByValue[(int)PropertyType.PT_EngPrec].ToString();
        valueLaber[10].text = attributeData._PropertiesChangeByValue[(int)PropertyType.PT_CritPrec].ToString();

        ActorCommonConfig PlayerRoleInfo = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[Heroindex]._ConfigId);
        Name.text = Localization.instance.Get(PlayerRoleInfo.Name);
        // Both labels receive the same localized name.
        Laber.text = Localization.instance.Get(PlayerRoleInfo.Name);
        // The portrait is fetched by the config's Inset name and InsetAtlas, then bound to
        // currentHeroImage.
        TextureBinder t = Singleton<TextureAtlasMG>.Ins.getTextureByName(PlayerRoleInfo.Inset, PlayerRoleInfo.InsetAtlas, null);
        t.setUITexture(currentHeroImage);
        string str2 = Localization.instance.Get(PlayerRoleInfo.Describe);
        // The description goes to the UILabel on the "Label" child of DecTextList.
        DecTextList.transform.FindChild("Label").GetComponent<UILabel>().text = str2;

    }

    /// <summary>
    /// On first activation this runs just before Start, which repeats the same lookup and redraw;
    /// later re-enables refresh from the current selection.
    /// </summary>
    void OnEnable()
    {

        findAttributeItem();
        InitAttributeItem(Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero);
    }

    // Update is called once per frame
    void Update()
    {


    }

    void OnDestroy()
    {
        // Must pass the same handler that Awake added so the notifier drops this instance's
        // reference.
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Hero, InitAttributeItem);
    }
}
