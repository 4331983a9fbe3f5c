using UnityEngine;

/// <summary>
/// One floor node on a level map: its level's stars, or its lock; a tap on an open one chooses the level
/// (in the expedition, prepares its fight).
/// </summary>
public class LevelNodeLogic : MonoBehaviour
{
    // Level config id of the floor this node stands for.
    public int CurrentLevelConfigId;
    public UILabel StarLabel;
    public GameObject LockSprite;

    public void Refresh()
    {
        LevelInfo info = Singleton<DataCenter>.Ins.m_LevelData.levelInfos[CurrentLevelConfigId];
        StarLabel.text = info.Rank + "/3";
        LockSprite.SetActive(info.isLocked);
    }

    void OnClick()
    {
        LevelData levelData = Singleton<DataCenter>.Ins.m_LevelData;
        if (levelData.canIntoLevel(CurrentLevelConfigId))
        {
            Singleton<NotificationMG>.Ins.Broadcast<LevelInfo, GameObject>(AllEvent.Select_Level, levelData.levelInfos[CurrentLevelConfigId], gameObject);
            // An expedition floor's fight is against its opponent's team.
            if (Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(CurrentLevelConfigId).Type == (int)LevelMode.Yuanzheng)
            {
                Singleton<YuanzhengMG>.Ins.PrepareFight(levelData.levelInfos[CurrentLevelConfigId]);
            }
        }
    }
}
