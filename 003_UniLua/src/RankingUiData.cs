/*
 * Holds leaderboard data for the ranking screen in four parallel slots per array, so each player
 * list, the player's own entry and the equipment response share one index. The constructor gives
 * every list slot an empty list so callers can Add at once. The own-entry and equipment slots
 * start null until filled.
 */
using System.Collections.Generic;
using Cmd;

/// <summary>
/// 排行榜UI界面相关数据
/// </summary>
public class RankingUiData
{
    /// <summary>
    /// 玩家排行榜数据
    /// </summary>
    public List<AllRankingData>[] mRankList = new List<AllRankingData>[4];

    /// <summary>
    /// 玩家自己排行榜数据
    /// </summary>
    public AllRankingData[] MyselfRankList = new AllRankingData[4];

    /// <summary>
    /// 自动更新排行榜时间
    /// </summary>
    public float UpdateRankTimeCounter = 7200f;

    /// <summary>
    /// 自己及玩家前3名装备信息
    /// </summary>
    public ItemList_Response[] mEquipItemList = new ItemList_Response[4];

    /// <summary>
    /// 初始化
    /// </summary>
    public RankingUiData()
    {
        // All four slots must be filled here: the array starts with null entries, and Add on a
        // null slot would throw NullReferenceException.
        mRankList[0] = new List<AllRankingData>();
        mRankList[1] = new List<AllRankingData>();
        mRankList[2] = new List<AllRankingData>();
        mRankList[3] = new List<AllRankingData>();
    }

    /// <summary>
    /// 构造
    /// </summary>
    void testData()
    {
        // Fills each of the four lists with five identical sample entries and gives each own-entry
        // slot one sample record with the same values; the constructor does not call it.
        for (int i = 0; i < 5; ++i)
        {
            AllRankingData tempData = new AllRankingData();
            tempData.uid = 10001;
            tempData.ranking = 1;
            tempData.num = 2000;
            tempData.rolename = "测试角色";
            mRankList[0].Add(tempData);
        }
        for (int i = 0; i < 5; ++i)
        {
            AllRankingData tempData = new AllRankingData();
            tempData.uid = 10001;
            tempData.ranking = 1;
            tempData.num = 2000;
            tempData.rolename = "测试角色";
            mRankList[1].Add(tempData);
        }
        for (int i = 0; i < 5; ++i)
        {
            AllRankingData tempData = new AllRankingData();
            tempData.uid = 10001;
            tempData.ranking = 1;
            tempData.num = 2000;
            tempData.rolename = "测试角色";
            mRankList[2].Add(tempData);
        }
        for (int i = 0; i < 5; ++i)
        {
            AllRankingData tempData = new AllRankingData();
            tempData.uid = 10001;
            tempData.ranking = 1;
            tempData.num = 2000;
            tempData.rolename = "测试角色";
            mRankList[3].Add(tempData);
        }
        MyselfRankList[0] = new AllRankingData();
        MyselfRankList[0].uid = 10001;
        MyselfRankList[0].ranking = 1;
        MyselfRankList[0].num = 2000;
        MyselfRankList[0].rolename = "测试角色";
        MyselfRankList[1] = new AllRankingData();
        MyselfRankList[1].uid = 10001;
        MyselfRankList[1].ranking = 1;
        MyselfRankList[1].num = 2000;
        MyselfRankList[1].rolename = "测试角色";
        MyselfRankList[2] = new AllRankingData();
        MyselfRankList[2].uid = 10001;
        MyselfRankList[2].ranking = 1;
        MyselfRankList[2].num = 2000;
        MyselfRankList[2].rolename = "测试角色";
        MyselfRankList[3] = new AllRankingData();
        MyselfRankList[3].uid = 10001;
        MyselfRankList[3].ranking = 1;
        MyselfRankList[3].num = 2000;
        MyselfRankList[3].rolename = "测试角色";
    }

}
