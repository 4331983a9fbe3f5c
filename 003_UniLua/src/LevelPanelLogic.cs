using UnityEngine;

/// <summary>
/// The level select screen: the floor the player has reached (its map's prefab, one node a level) with its
/// stars, the chosen level's name, energy cost and rewards, its start, and the way back; ShouldShowMainUI asks
/// it to bring the main screen back when it closes.
/// </summary>
public class LevelPanelLogic : MonoBehaviour
{
    public bool ShouldShowMainUI;
    public GameObject FloorRoot;
    public UILabel FloorStarLabel;
    public UILabel LevelNameLabel;
    public UILabel CostLabel;
    public UIGrid RewardGrid;
    public AwardItemSlot RewardItem;
    public GameObject StartBtn;
    public GameObject BackBtn;

    void Start()
    {
        Singleton<NotificationMG>.Ins.AddListener<LevelInfo, GameObject>(AllEvent.Select_Level, OnSelectLevel);
        LevelData levelData = Singleton<DataCenter>.Ins.m_LevelData;
        int floorId = levelData.getDifficultTopestFloorId(LevelDifficultType.Normal);
        GameObject floor = NGUITools.AddChild(FloorRoot, Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/LevelUIs/Levels/" + floorId));
        string[] levels = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(floorId).TowerSubLevel.Split(',');
        LevelFloorLogic floorLogic = floor.GetComponent<LevelFloorLogic>();
        for (int i = 0; i < floorLogic.LevelNodeLogicList.Count && i < levels.Length; i++)
        {
            floorLogic.LevelNodeLogicList[i].CurrentLevelConfigId = int.Parse(levels[i]);
            floorLogic.LevelNodeLogicList[i].Refresh();
        }
        FloorStarLabel.text = levelData.getCurrentFloorStarNumsByDifficult(floorId) + "/" + levelData.getCurrentFloorMaxStarNums(floorId);
        ShowInfo(false);
        RewardItem.gameObject.SetActive(false);
        UIEventListener.Get(StartBtn).onClick = OnStart;
        UIEventListener.Get(BackBtn).onClick = OnBack;
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<LevelInfo, GameObject>(AllEvent.Select_Level, OnSelectLevel);
    }

    // A tap on the map's empty part chooses nothing (null).
    private void OnSelectLevel(LevelInfo info, GameObject node)
    {
        ShowInfo(info != null);
        if (info == null)
        {
            return;
        }
        LevelConfig level = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(info.ConfigId);
        LevelContentConfig content = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(info.ConfigId + 400000);
        LevelNameLabel.text = Localization.Localize(level.LevelName);
        CostLabel.text = level.ItemNum.ToString();
        foreach (Transform child in RewardGrid.transform)
        {
            if (child != RewardItem.transform)
            {
                Destroy(child.gameObject);
            }
        }
        foreach (int itemId in new int[] { content.ItemDrop1, content.ItemDrop2, content.ItemDrop3 })
        {
            if (itemId != 0)
            {
                GameObject go = NGUITools.AddChild(RewardGrid.gameObject, RewardItem.gameObject);
                go.SetActive(true);
                go.GetComponent<AwardItemSlot>().SetItemData(itemId, 1, true, Vector3.zero);
            }
        }
        RewardGrid.Reposition();
    }

    // The chosen level's name, cost, rewards and start show while a level is chosen.
    private void ShowInfo(bool isShown)
    {
        LevelNameLabel.gameObject.SetActive(isShown);
        CostLabel.gameObject.SetActive(isShown);
        RewardGrid.gameObject.SetActive(isShown);
        StartBtn.SetActive(isShown);
    }

    private void OnStart(GameObject go)
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Start_Level_Btn);
    }

    private void OnBack(GameObject go)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
        if (ShouldShowMainUI)
        {
            Singleton<GlobalMG>.Ins.m_MainScene.ShowMainScene();
        }
    }
}
