/*
 * Fills the victory screen once, in Start, from the shared combat data: the rank as stars out of
 * 3, the level config's gold, and one reward slot cloned from the template for each item the
 * result reply stored. OK then switches to the menu state with the leave message for the fight's
 * mode.
 */
using UnityEngine;

/// <summary>
/// The won level's screen: its stars, gold and the rewards the server gave; OK leaves the level.
/// </summary>
public class LevelVictoryPanelLogic : MonoBehaviour
{
    public UILabel StarLabel;
    public UILabel GoldLabel;
    public UIGrid RewardGrid;
    public AwardItemSlot RewardItem;
    public GameObject OkBtn;

    void Start()
    {
        CombatData combatData = Singleton<DataCenter>.Ins.m_CombatData;
        StarLabel.text = combatData.rank + "/3";
        GoldLabel.text = combatData.m_LevelConfig.RewardGold.ToString();
        // rewardItem is the list OnResult stored from the server's answer; an empty list leaves
        // the grid with no slots.
        foreach (Cmd.ItemData_Response item in combatData.rewardItem)
        {
            GameObject go = NGUITools.AddChild(RewardGrid.gameObject, RewardItem.gameObject);
            go.GetComponent<AwardItemSlot>().SetItemData(item.templateidx, item.itemnum, false, Vector3.zero);
        }
        // The template is hidden only after the loop, so the clones made from it are not hidden
        // with it.
        RewardItem.gameObject.SetActive(false);
        RewardGrid.Reposition();
        UIEventListener.Get(OkBtn).onClick = OnOk;
    }

    private void OnOk(GameObject go)
    {
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.MENU_STATE, LevelWinOrLoseLogic.LeaveMsg(Singleton<DataCenter>.Ins.m_CombatData.m_Mode));
    }
}
