/*
 * Runs the modal "where to get this item" panel. Create counts how many of the item the player
 * owns, opens the panel through UiFactory, and calls Init. Init sets the icon, the quality-colored
 * name and a needed/owned count, then adds one GetWayCellPanelUIScript row per comma-separated
 * jump id in the item config. Start and OnDestroy post enable and disable UI-system events for
 * this panel type.
 */
using UnityEngine;
using System.IO;
using Cmd;

public class GetGoodWayPanelUIScript : MonoBehaviour
{
	public UIButton 	CloseBtn;
	public UITexture 	IconTexture;
	public UISprite 	IconBackgroundSprite;
	public UILabel 		NameLabel;
	public UILabel		NumLabel;
	public UIGrid		WayGrid;
    public UILabel      NoneLabel;
    public UILabel      WayLabel;
	// Use this for initialization
	void Start ()
	{
        LabelTextInit();
		UIEventListener.Get(CloseBtn.gameObject).onClick = OnCloseBtnClicked;
		
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.GetGoodsWay, 
            EventHandleType.Immediately, EventHandleType.InUpdate);
	}

    void OnDestroy()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.GetGoodsWay, null, EventHandleType.InUpdate);
    }

    void LabelTextInit()
    {
        WayLabel.text = Localization.instance.Get("prefabs_44_01");
    }

	void OnCloseBtnClicked(GameObject obj)
	{
        UiFactory.Ins.UnshowUI(gameObject);
	}

	protected void Init(int aGoodsId, int aGoodsNum, int aNeedNum)
	{
		ItemConfig config =  Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(aGoodsId) as ItemConfig;
		TexTexture texTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.IconName, config.IconAtlas);
		// If the icon is missing, Init returns before it sets the name, the count or any way rows.
		if(null == texTexture)
		{
			return;
		}
		texTexture.setUITexture(IconTexture);

        // Qualities 4, 3 and 2 wrap the name in an NGUI color tag read from the settings table,
        // closed by "[-]", and get a matching slot frame. Any other quality gets slot_1 and a
        // plain name.
        switch (config.Quality)
        {
            case 4:
                IconBackgroundSprite.spriteName = string.Format("slot_4_{0}", 1);
                NameLabel.text = "[" + Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("Orange").Value + "]" + Localization.instance.Get(config.NameKey) + "[-]";
                break;
            case 3:
                IconBackgroundSprite.spriteName = string.Format("slot_3_{0}", 1);
                NameLabel.text = "[" + Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("Violet").Value + "]" + Localization.instance.Get(config.NameKey) + "[-]";
                break;
            case 2:
                IconBackgroundSprite.spriteName = string.Format("slot_2_{0}", 1);
                NameLabel.text = "[" + Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("Blue").Value + "]" + Localization.instance.Get(config.NameKey) + "[-]";
                break;
            default:
                IconBackgroundSprite.spriteName = string.Format("slot_1_{0}", 1);
                NameLabel.text = Localization.instance.Get(config.NameKey);
                break;
        }

        // A need of 0 hides the count. With need 5 and 2 owned the text is "5([B22222]2[-])"; with
        // 7 owned it uses the "[098C2B]" tag instead.
        if (0 == aNeedNum)
        {
            NumLabel.text = string.Empty;
        }
		else if(aGoodsNum < aNeedNum)
		{
			NumLabel.text = (aNeedNum).ToString() + "("+ "[B22222]" + (aGoodsNum).ToString() + "[-])";
		}
		else
		{
			NumLabel.text = aNeedNum.ToString() + "("+ "[098C2B]" + aGoodsNum.ToString() + "[-])";
		}

        // Only an ItemJumpID exactly equal to "210200000" shows that jump entry's name in
        // NoneLabel and adds no rows. Any other value hides NoneLabel.
        if (string.Compare(config.ItemJumpID, "210200000") != 0)
        {
            NoneLabel.gameObject.SetActive(false);
        }
        else
        {
            ItemJumpConfig JumpConfig = Singleton<ConfigMG>.Ins.m_ItemJumpTable.GetConfigByKey(210200000) as ItemJumpConfig;
            NoneLabel.text = Localization.instance.Get(JumpConfig.JumpName);
            return;
        }
		// An ItemJumpID of "101,102", for example, gives two rows. Any id for which Create returns
		// null is skipped.
		string[] IdList = config.ItemJumpID.Split(new char[]{','});
		foreach(string name in IdList)
		{
			GetWayCellPanelUIScript script = GetWayCellPanelUIScript.Create(TypeFunc.GetIntFromString(name.ToString()), this, aGoodsId);
			if(null != script)
			{
				NGUITools.AddChild(WayGrid.gameObject, script.gameObject);
			}
		}
	}

	public static void Create(int aGoodsId, int aNeedNum)
	{
		int GoodsNum = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(aGoodsId);
        GameObject getGoodWayPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.GetGoodsWay, false, UIEffectType.PopOut);
        getGoodWayPanel.GetComponent<GetGoodWayPanelUIScript>().Init(aGoodsId, GoodsNum, aNeedNum);
	}
}
