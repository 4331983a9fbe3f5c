/*
 * Runs one row in the item-acquisition panel. Create loads the row prefab and calls Init, which
 * copies the icon, name, jump target, unlock level and related system from an ItemJumpConfig;
 * Create returns null if the load or Init fails. A click checks the corps level, checks level
 * locks for jumps whose JumpSystem is 1, pre-selects the item in the shop when it has a ShopId,
 * and then jumps.
 */
using UnityEngine;

public class GetWayCellPanelUIScript : MonoBehaviour
{
	public UIButton			WayBtn;
	public UITexture 		IconTexture;
	public UILabel			NameLable;

	[HideInInspector]
    public GetGoodWayPanelUIScript	m_GetGoodsWay;
	[HideInInspector]
	public int 						m_GotoId;
    [HideInInspector]
    public int                      m_ItemId;
    [HideInInspector]
    public int                      m_UnlockLevel;
    [HideInInspector]
    public int                      m_RelateSystemID;
	
	// Use this for initialization
	void Start ()
	{
		UIEventListener.Get(WayBtn.gameObject).onClick = OnWayBtnClicked;
	}

	void OnWayBtnClicked(GameObject obj)
	{
        // Below the unlock level, the click is passed to SystemMG with the related system id and
        // returns without jumping.
        if (m_UnlockLevel > Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel)
        {
            Singleton<SystemMG>.Ins.GetSystemIfOpen((MaimSceneMenuType)(m_RelateSystemID), true);
            return;
        }

		JumpInterfaceConfig Jinterfaceconfig = Singleton<ConfigMG>.Ins.m_JumpInterfaceTable.GetConfigByKey(m_GotoId) as JumpInterfaceConfig;
		// For jumps whose JumpSystem is 1, a positive Parameter2 is used as a levelInfos key. A
		// locked level shows an alert and stops the jump.
		if(1 == Jinterfaceconfig.JumpSystem)
		{
			if(0 < Jinterfaceconfig.Parameter2 && Singleton<DataCenter>.Ins.m_LevelData.levelInfos[Jinterfaceconfig.Parameter2].isLocked)
			{
				BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, 
                    GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100111), null, null);
				return;
			}
		}

        // Items with a positive ShopId are set as the store's buy item with a count of 999 before
        // the jump.
        if(0 < (Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_ItemId)as ItemConfig).ShopId)
        {
            BaseMonoMG<StoreBuyAndSellBox>.Ins.SetBuyItem(m_ItemId, 999);
        }
        Singleton<PanelJumpMG>.Ins.JumpByConfigID(m_GotoId, null);
	}

    protected bool Init(int aWayId, GetGoodWayPanelUIScript aGetGoodsWay, int aItemId)
	{
		ItemJumpConfig itemJumpConfig = Singleton<ConfigMG>.Ins.m_ItemJumpTable.GetConfigByKey(aWayId) as ItemJumpConfig;
		if(null == itemJumpConfig)
		{
			DebugEx.Error("itemJumpConfig ID is null");
			return false;
		}

		TexTexture texTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemJumpConfig.IconName, itemJumpConfig.IconAtlas);
		if(null == texTexture)
		{
			DebugEx.Error("itemJumpConfig IconName or IconAtlas is error");
			return false;
		}

		texTexture.setUITexture(IconTexture);
		m_GetGoodsWay = aGetGoodsWay;
		m_GotoId = itemJumpConfig.JumpInterfaceID;
        m_ItemId = aItemId;
        m_UnlockLevel = itemJumpConfig.UnlockLevel;
        m_RelateSystemID = itemJumpConfig.RelateSystemID;
		NameLable.text = Localization.instance.Get(itemJumpConfig.JumpName);
		return true;
	}

    public static GetWayCellPanelUIScript Create(int aWayId, GetGoodWayPanelUIScript aGetGoodsWay, int aItemId)
	{
		GameObject GetwayCellPanelUIPrefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/GetGoodsWay/GetGoodsWayCellPanel") as GameObject;
		if(null == GetwayCellPanelUIPrefab)
		{
			DebugEx.Error("prefab load failed");
			return null;
		}

        // Init runs on the component of the loaded prefab itself; the caller then makes the child
        // object with NGUITools.AddChild.
        GetWayCellPanelUIScript script = GetwayCellPanelUIPrefab.GetComponent<GetWayCellPanelUIScript>();
        if (false == script.Init(aWayId, aGetGoodsWay, aItemId))
		{
			return null;
		}
		
		return script;
	}
}
