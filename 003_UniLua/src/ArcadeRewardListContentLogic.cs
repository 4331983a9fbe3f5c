/*
 * Fills four reward slots from one dungeon table row. SetRewardConfigId stores the row key and
 * redraws at once, pairing each RankRewardItemN with its RankRewardDataN count.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArcadeRewardListContentLogic : MonoBehaviour
{
    public List<AwardItemSlot> AwardSlots;

    private int _RewardConfigId;
	
    private void UpdateSlots()
    {
        DungeonConfig dungeon = Singleton<ConfigMG>.Ins.m_DungeonTable.GetConfigByKey(_RewardConfigId);

        // AwardSlots needs at least four entries assigned in the inspector.
        AwardSlots[0].SetItemByConfig(dungeon.RankRewardItem1, false, Vector3.zero, dungeon.RankRewardData1);
        AwardSlots[1].SetItemByConfig(dungeon.RankRewardItem2, false, Vector3.zero, dungeon.RankRewardData2);
        AwardSlots[2].SetItemByConfig(dungeon.RankRewardItem3, false, Vector3.zero, dungeon.RankRewardData3);
        AwardSlots[3].SetItemByConfig(dungeon.RankRewardItem4, false, Vector3.zero, dungeon.RankRewardData4);

    }

    public void SetRewardConfigId(int id)
    {
        _RewardConfigId = id;
        UpdateSlots();
    }
}
