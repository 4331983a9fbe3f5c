/*
 * Left side of the arcade panel. Start wires the world-rank, exchange and rules buttons and fills
 * the labels from the ArcadeMG singleton. After that, Update reformats the credit label every
 * frame. RefreshUI re-reads credit and rank and passes the refresh on to the level grid;
 * ArcadePanelScript calls it.
 */
using UnityEngine;


public class ArcadePanelLeftNodeLogic : MonoBehaviour
{
    public GameObject WorldRankBtn;
    public ArcadeLevelGridViewLogic ArcadeLevelListGrid;
    public GameObject ExchangeItemBtn;
    public GameObject RulesBtn;

    public UILabel ArcadeCreditLabel;
    public UILabel ArcadeCurrentRankLabel;
    public UILabel ArcadeWorldRankBtnLabel;
    public UILabel TopestTowerLabel;

	// Use this for initialization
	void Start ()
    {

        UIEventListener.Get(WorldRankBtn).onClick = OnWorldRankBtnClick;
        UIEventListener.Get(ExchangeItemBtn).onClick = OnExchangeItemBtnClick;
        UIEventListener.Get(RulesBtn).onClick = OnRulesBtnClick;

        // The rules button's caption is a child UILabel, so GetComponentInChildren finds it
        // instead of a serialized field.
        RulesBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_17_03");

        ArcadeCreditLabel.text = string.Format(Localization.Localize("Dungeon_Text_004"), Singleton<ArcadeMG>.Ins._ArcadeData.score);
        ArcadeCurrentRankLabel.text = string.Format(Localization.Localize("Dungeon_Text_005"), Singleton<ArcadeMG>.Ins._CurrentRank);
        ArcadeWorldRankBtnLabel.text = Localization.Localize("Dungeon_Text_006");
        // Shows the stored template index minus a fixed offset, so the text is only meaningful
        // while templateidx stays in the range that offset expects.
        TopestTowerLabel.text = string.Format(Localization.Localize("ShiLianChang_002"), Singleton<ArcadeMG>.Ins._ArcadeData.templateidx - 130004000);
	}
	
    /// <summary>
    /// The credit text is rewritten every frame, so score changes show without RefreshUI. The rank
    /// and tower labels are not refreshed here.
    /// </summary>
    void Update()
    {
        ArcadeCreditLabel.text = string.Format(Localization.Localize("Dungeon_Text_004"), Singleton<ArcadeMG>.Ins._ArcadeData.score);
    }

    public void RefreshUI()
    {
        ArcadeCreditLabel.text = string.Format(Localization.Localize("Dungeon_Text_004"), Singleton<ArcadeMG>.Ins._ArcadeData.score);
        ArcadeCurrentRankLabel.text = string.Format(Localization.Localize("Dungeon_Text_005"), Singleton<ArcadeMG>.Ins._CurrentRank);
        ArcadeLevelListGrid.RefreshUI();
    }

    private void OnExchangeItemBtnClick(GameObject go)
    {
        // ShowModalUI returns the panel instance, which must carry MainStorePanelLogic for the
        // store to be switched to the arcade mode and category.
        GameObject tempGo = UiFactory.Ins.ShowModalUI(UiPrefabName.MainStorePanel, false, UIEffectType.None);
        tempGo.GetComponent<MainStorePanelLogic>().setMainStoreData(StoreMode.ArcadeStore, Categories.HeroDebris);
    }
    private void OnRulesBtnClick(GameObject go)
    {
	    UiFactory.Ins.ShowModalUI(UiPrefabName.ArcadeRulePanel, false, UIEffectType.None);
    }
    private void OnWorldRankBtnClick(GameObject go)
    {
        Singleton<ArcadeMG>.Ins.ShowAracdeRankPanel();
    }
}
