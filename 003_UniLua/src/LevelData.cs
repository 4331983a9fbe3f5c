/*
 * Tracks per-level progress (stars, attempts, pass and lock flags) for every level in the level
 * config table. Unlock state and the "highest reached" markers come from each level's
 * comma-separated PreLevel prerequisite list. initialize must run first: it builds levelInfos and
 * levelLegens from config and subscribes OnFinishOneLevel to the level-finish event. That handler
 * later raises stars, marks passes and unlocks any locked level whose prerequisites are now
 * passed. unlockLevelByInitialization runs the same unlock check against a supplied id list. The
 * query methods read the shared levelInfos together with config to report open levels, legend
 * levels and tower floor star totals.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cmd;



/// <summary>
/// 每个关卡的信息，会存放在LevelData里面。
/// </summary>
public class LevelInfo
{
    public int ConfigId;
    public int TriedTime;
    public int Rank;
    public bool isPassed;
    public bool isLocked;
    public bool ShouldUnlockAnim = false;
    public bool ShouldUnlockChainAnim = false;
    public int LevelLevel;//关卡等级
    public int ResetTime;//当天重置次数
    public int iPassTimes;
}

/// <summary>
/// 关卡的状态。
/// </summary>
public class LevelData
{
    //一个dic保存了每个关卡的信息，然后当关卡多的时候，会变得非常大。
    public Dictionary<int, LevelInfo> levelInfos = new Dictionary<int, LevelInfo>();
    /// <summary>
    /// Legend-mode levels in the order initialize met them; the legend Find and FindLast lookups
    /// below depend on this order and read the list through the DataCenter's LevelData.
    /// </summary>
    public List<LevelInfo> levelLegens = new List<LevelInfo>();

    public int topestLevel = 0;
    public int topestEliteLevel = 0;
    public int topestLegendLevel = 0;
    public int topestEliteLevelConfigId = 0;
    public int topestLegendLevelConfigId = 0;
    public int headCurNormId = -1;

    public bool isLegend = false;
    /// <summary>
    /// 130000000 serves as the "not yet set" value: UpdateTopestLevelConfigId replaces it with
    /// 130000001 on its first call.
    /// </summary>
    public int topestLevelConfigId = 130000000;
    public int LastEnteredLevelID = 0;

	public bool ShowLevelSelectIndicator;

    public Dictionary<int, List<int>> StarRewardData = new Dictionary<int, List<int>>();

    /// <summary>
    /// Call once: levelInfos.Add throws ArgumentException for an id already present, so a second
    /// call fails, after the event handler has been registered again.
    /// </summary>
    public void initialize()
    {
        Singleton<NotificationMG>.Ins.AddListener<int, int, bool>(
        AllEvent.Finish_One_Level, OnFinishOneLevel);

        //从C层拿到各个关卡数据。
        Dictionary<int, LevelConfig> levelDic = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig();
        bool isFirstLevel = true;
        foreach (LevelConfig lvCfg in levelDic.Values)
        {
            int lId = lvCfg.ID;//获得关卡ID
            LevelInfo lInfo = new LevelInfo();//创建一个新的关卡信息
            lInfo.ConfigId = lId;
            lInfo.Rank = 0;//关卡外显示的星星
            lInfo.TriedTime = 0;
            lInfo.isPassed = false;
            lInfo.isLocked = true;
            lInfo.ShouldUnlockChainAnim = false;
            // Stored one below the config's LevelLevel; OnFinishOneLevel compares topestLevel
            // against this stored value.
            lInfo.LevelLevel = lvCfg.LevelLevel - 1;
            lInfo.ResetTime = 0;

            levelInfos.Add(lId, lInfo);
            // Only the first level yielded by the config dictionary's enumeration starts unlocked;
            // every other level waits for its prerequisites.
            if (isFirstLevel)
            {			//开启第一关
                lInfo.isLocked = false;
                isFirstLevel = false;
            }

            if (lvCfg.Type == (int)LevelMode.Legend)
            {
                levelLegens.Add(lInfo);
            }
        }
    }

    /// <summary>
    /// Single pass: a locked level opens only when every id in its PreLevel appears in unlockedLid.
    /// Unlocks made here don't affect later checks in the same pass, because the test reads only
    /// the list.
    /// </summary>
    public void unlockLevelByInitialization(List<int> unlockedLid)
    {
        foreach (LevelInfo lInfo in levelInfos.Values)
        {
            if (!lInfo.isLocked)
            {
                continue;
            }

            LevelConfig lvCfg = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(lInfo.ConfigId);

            if (isAllPreLevelOpen(lvCfg, unlockedLid))
            {
                lInfo.isLocked = false;
            }
        }
    }

    /**
     * 判断所有前置关卡是否开启
     * lvcfg: 正在判断的关卡
     * finishLevelIdList: 所有已完成的关卡id
     **/
    public bool isAllPreLevelOpen(LevelConfig lvcfg, List<int> finishLevelIdList)
    {
        bool allPreLevelIdOpen = false;
        string[] preLvIds = lvcfg.PreLevel.Split(',');
        // An empty PreLevel means no prerequisites and counts as open; without this check the
        // single empty entry from Split would reach int.Parse and throw FormatException.
        if (lvcfg.PreLevel == String.Empty)
        {
            allPreLevelIdOpen = true;
        }
        else
        {
            // Example: PreLevel "130000001,130000002" with a list holding only 130000001 sets true
            // on the first entry, then false on the second, and breaks, so the result is false.
            foreach (string pid in preLvIds)
            {
                if (!finishLevelIdList.Contains(int.Parse(pid)))
                {
                    allPreLevelIdOpen = false;
                    break;
                }
                else
                {
                    allPreLevelIdOpen = true;
                }
            }
        }

        return allPreLevelIdOpen;
    }

    /**
     * 判断所有前置关卡是否开启
     * lvcfg: 正在判断的关卡
     **/
    public bool isAllPreLevelOpen(LevelConfig lvcfg, int finishLevelId)
    {
        bool allPreLevelIdOpen = false;
        string[] preLvIds = lvcfg.PreLevel.Split(',');
        if (lvcfg.PreLevel == String.Empty)
        {
            allPreLevelIdOpen = true;
        }
        else
        {
            // Each prerequisite is judged by its isPassed flag in levelInfos; ids not in
            // levelInfos are skipped, so if every listed id is absent the flag never turns true
            // and the result is false.
            foreach (string pid in preLvIds)
            {
                int lvId = int.Parse(pid);
                LevelInfo lvInfo = null;
                if (levelInfos.ContainsKey(lvId))
                {
                    lvInfo = levelInfos[lvId];
                }
                else
                {
                    continue;
                }

                if (!lvInfo.isPassed)
                {
                    allPreLevelIdOpen = false;
                    break;
                }
                else
                {
                    allPreLevelIdOpen = true;
                }
            }
        }

        return allPreLevelIdOpen;
    }

    /// <summary>
    /// 判断关卡是否开启
    /// </summary>
    public bool isLevelOpen(int _levelId)
    {
        // An already unlocked level answers true at once; otherwise prerequisites are evaluated
        // live from passed state, so a level can report open before anything clears its isLocked
        // flag.
        if (levelInfos.ContainsKey(_levelId) && !levelInfos[_levelId].isLocked)
        {
            return true;
        }

        bool allPreLevelIdOpen = false;
        LevelConfig lvcfg = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(_levelId);
        string[] preLvIds = lvcfg.PreLevel.Split(',');
        if (lvcfg.PreLevel == String.Empty)
        {
            allPreLevelIdOpen = true;
        }
        else
        {
            foreach (string pid in preLvIds)
            {
                int lvId = int.Parse(pid);
                LevelInfo lvInfo = null;
                if (levelInfos.ContainsKey(lvId))
                {
                    lvInfo = levelInfos[lvId];
                }
                else
                {
                    continue;
                }

                if (!lvInfo.isPassed)
                {
                    allPreLevelIdOpen = false;
                    break;
                }
                else
                {
                    allPreLevelIdOpen = true;
                }
            }
        }

        return allPreLevelIdOpen;
    }

    /// <summary>
    /// 获得塔顶楼层id。
    /// </summary>
    public int getDifficultTopestFloorId(LevelDifficultType _type)
    {
        int towerFloorId = 0;
        int towerIdStart = 130100000;
        // The lookup key is the highest unlocked level id for the difficulty plus 400000; when no
        // level is unlocked that id is 0 and the key is just 400000.
        LevelContentConfig levelcont = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(GetCurrentTopUnlockedLevel(_type) + 400000);
        if (levelcont != null)
        {
            // Example: LevelFloor 3 gives 130100003.
            towerFloorId = levelcont.LevelFloor + towerIdStart;
        }
        // A missing content row leaves towerFloorId at 0, and the method then returns 130100001.
        return towerFloorId == 0 ? 130100001 : towerFloorId;
    }


    private void _parseTowerLock()
    {
    }

    /// <summary>
    /// 战斗结果之后,某个(也可能是关卡)关卡数据更新
    /// </summary>
    public void OnFinishOneLevel(int cfgid, int rank, bool iswin)
    {
        LevelInfo levelinfo = null;
        // Unknown ids return with nothing changed, not even TriedTime.
        if (!levelInfos.ContainsKey(cfgid))
            return;
        else
            levelinfo = levelInfos[cfgid];

        if (levelinfo == null)
        {
            return;
        }
        // Stars only go up: a worse result on a replay keeps the earlier rank.
        if (levelinfo.Rank < rank)
        {
            levelinfo.Rank = rank;
        }


        // Only the first win on a level unlocks anything; later wins update just the rank and
        // TriedTime.
        if (iswin && !levelinfo.isPassed)
        {	//由未开启到开启，可能会带动其他关卡的开启
            // isPassed must be set before the scan below, because isAllPreLevelOpen reads it to
            // decide whether this level now satisfies other levels' prerequisites.
            levelinfo.isPassed = true;
            levelinfo.ShouldUnlockChainAnim = true;
            if (topestLevel < levelinfo.LevelLevel)
                topestLevel = levelinfo.LevelLevel;
            // Every still-locked level is rechecked. Newly opened ones get ShouldUnlockAnim set
            // and ShouldUnlockChainAnim cleared, and a locked level with an empty PreLevel also
            // opens here.
            foreach (LevelInfo levelInfo in levelInfos.Values)
            {
                if (!levelInfo.isLocked)
                {
                    continue;
                }
                LevelConfig QlvCfg = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelInfo.ConfigId);

                bool allPreLevelIdOpen = isAllPreLevelOpen(QlvCfg, cfgid);
                if (allPreLevelIdOpen)
                {
                    levelInfo.isLocked = false;
                    levelInfo.ShouldUnlockAnim = true;
                    levelInfo.ShouldUnlockChainAnim = false;
                }
            }
        }

        // Counted for wins and losses alike, after the unlock work.
        levelinfo.TriedTime++;
    }

    /// <summary>
    /// 更新最高开启关卡ID
    /// </summary>
    public void UpdateTopestLevelConfigId(LevelDifficultType _type)
    {
        // On the very first call, whatever the difficulty, only the Normal marker is seeded with
        // 130000001 and topestLevel set to 1, and the method returns.
        if(topestLevelConfigId == 130000000)
        {
            topestLevelConfigId = 130000001;
            topestLevel = 1;
            return;
        }
        int tempTopestId = 130000000;
        switch (_type)
        {
            case LevelDifficultType.Normal:
                tempTopestId = topestLevelConfigId;
                break;
            case LevelDifficultType.Elite:
                tempTopestId = topestEliteLevelConfigId;
                break;
            case LevelDifficultType.Legend:
                tempTopestId = topestLegendLevelConfigId;
                break;
        }
        // Finds the first level, in dictionary order, whose PreLevel lists the current top id for
        // this difficulty and whose prerequisites present in levelInfos are all passed. That level
        // becomes the new top, so each call advances at most one step.
        foreach (LevelInfo levelinfo in levelInfos.Values)
        {
            LevelConfig LevelconCfg = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelinfo.ConfigId);

            bool allPreLevelIdOpen = false;

            string[] preLvIds = LevelconCfg.PreLevel.Split(',');
            foreach (string pid in preLvIds)
            {

                int lvId = int.Parse(pid);
                if (lvId == tempTopestId)
                {
                    allPreLevelIdOpen = true;
                }
                // Example: with top 130000005, PreLevel "130000005,130000006" where 130000006 is
                // known but unpassed ends false, even though the top id matched.
                if (levelInfos.ContainsKey(lvId) && !levelInfos[lvId].isPassed)
                {
                    allPreLevelIdOpen = false;
                    break;
                }
            }

            if (allPreLevelIdOpen)
            {
                switch (_type)
                {
                    case LevelDifficultType.Normal:
                        topestLevelConfigId = LevelconCfg.ID;
                        // Takes the config's LevelLevel directly, which is one higher than
                        // LevelInfo.LevelLevel for the same level.
                        topestLevel = LevelconCfg.LevelLevel;
                        break;
                    case LevelDifficultType.Elite:
                        topestEliteLevelConfigId = LevelconCfg.ID;
                        topestEliteLevel = LevelconCfg.LevelLevel;
                        break;
                    case LevelDifficultType.Legend:
                        topestLegendLevelConfigId = LevelconCfg.ID;
                        topestLegendLevel = LevelconCfg.LevelLevel;
                        break;
                }
                break;
            }
        }
    }

    public LevelInfo findLegendLvByPreLvCfgId(int tcfgid)
    {
        // Returns the first legend level whose PreLevel includes topestLevelConfigId and whose
        // listed prerequisites are all passed, or null when none matches. The list comes from the
        // DataCenter's LevelData, while levelInfos and topestLevelConfigId come from this
        // instance.
        return Singleton<DataCenter>.Ins.m_LevelData.levelLegens.Find(
            lvinfo =>
            {
                int lvCfgId = lvinfo.ConfigId;
                LevelConfig lvCfg = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(lvCfgId);
                bool allPreLevelIdOpen = false;
                string[] preLvIds = lvCfg.PreLevel.Split(',');
                foreach (string pid in preLvIds)
                {
                    if (int.Parse(pid) == topestLevelConfigId)
                    {
                        allPreLevelIdOpen = true;
                    }

                    // Each prerequisite id must be a key of levelInfos, since the indexer throws
                    // KeyNotFoundException for a missing one.
                    if(!levelInfos[int.Parse(pid)].isPassed)
                    {
                        allPreLevelIdOpen = false;
                        break;
                    }
                }
                if (allPreLevelIdOpen)
                {
                    return true;
                }
                return false;
            }
            );
    }

    public LevelInfo findNextLegendLv()
    {
        // Next legend level to play: the first in list order that is unlocked but not yet passed;
        // List.Find gives null if none.
        LevelInfo linfo = Singleton<DataCenter>.Ins.m_LevelData.levelLegens.Find(
            lvi =>
            {
                if (!lvi.isPassed && !lvi.isLocked)
                {
                    return true;
                }
                return false;
            });

        return linfo;
    }

    public LevelInfo findLastLegendLv()
    {
        // Latest cleared legend level: the last in list order that is passed and unlocked; null if
        // none.
        LevelInfo linfo = Singleton<DataCenter>.Ins.m_LevelData.levelLegens.FindLast(
            lvi =>
            {
                if (lvi.isPassed && !lvi.isLocked)
                {
                    return true;
                }
                return false;
            });
        return linfo;
    }

    /// <summary>
    /// 查找当前开启的最高关卡
    /// </summary>
    public int GetCurrentTopUnlocedLevel()
    {
        int LvId = 0;
        int topLvConfigId = 0;
        // Returns 0 when no unlocked Normal-mode level has LevelLevel above 0. Each match also
        // overwrites topestLevel, so calling this changes shared state.
        foreach (KeyValuePair<int, LevelInfo> level in levelInfos)
        {
            if (level.Value.LevelLevel > topLvConfigId && !level.Value.isLocked)
            {
                if (Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(level.Value.ConfigId).Type == (int)LevelMode.Normal)
                {
                    topestLevel = level.Value.LevelLevel;
                    LvId = level.Value.ConfigId;
                }
            }
        }
        return LvId;
    }

    /// <summary>
    /// 查找当前开启的最高关卡（根据关卡难度）
    /// </summary>
    public int GetCurrentTopUnlockedLevel(LevelDifficultType _type)
    {
        int LvId = 0;
        int topLvConfigId = 0;
        LevelMode levelmode = LevelMode.Normal;
        // Maps the difficulty to its LevelMode; any value not listed keeps Normal.
        switch (_type)
        {
            case LevelDifficultType.Normal:
                levelmode = LevelMode.Normal;
                break;
            case LevelDifficultType.Elite:
                levelmode = LevelMode.Elite;
                break;
            case LevelDifficultType.Legend:
                levelmode = LevelMode.Legend;
                break;
        }
        // Returns 0 when no unlocked level of that mode exists, which getDifficultTopestFloorId
        // then turns into lookup key 400000.
        foreach (KeyValuePair<int, LevelInfo> level in levelInfos)
        {
            if (level.Value.ConfigId > topLvConfigId && !level.Value.isLocked && Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(level.Value.ConfigId).Type == (int)levelmode)
            {
                LvId = level.Value.ConfigId;
            }
        }
        return LvId;
    }
    /// <summary>
    /// 是否可以进入关卡。
    /// </summary>
    public bool canIntoLevel(int levelConfigId)
    {
        LevelInfo info = null;
        // TryGetValue leaves info null for an unknown id, so unknown levels are never enterable.
        levelInfos.TryGetValue(levelConfigId, out info);
        if (info == null)
        {

            return false;
        }
        else
            return !info.isLocked;
    }

    /// <summary>获取某层塔当前已获得星星数</summary>
    /// <param name="floorId">塔层ID</param>
    /// <param name="type">塔类型</param>
    public int getCurrentFloorStarNumsByDifficult(int floorId, LevelDifficultType type = LevelDifficultType.Normal)
    {
        int nums = 0;
        int diffculty = 0;

        // Elite and Legend entries are read at the sub-level id plus 1000 or 2000. Example:
        // sub-level 130000001 read as Elite looks up 130001001.
        switch (type)
        {
            case LevelDifficultType.Normal:
                diffculty = 0;
                break;
            case LevelDifficultType.Elite:
                diffculty = 1000;
                break;
            case LevelDifficultType.Legend:
                diffculty = 2000;
                break;
            default:
                diffculty = 0;
                break;
        }

        string[] tmpStrArr = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(floorId).TowerSubLevel.Split(',');
        foreach (string value in tmpStrArr)
        {
            // Sub-levels with no entry in levelInfos add nothing; the total is the sum of their
            // best Rank values.
            if (levelInfos.ContainsKey(int.Parse(value) + diffculty))
            {
                nums += levelInfos[int.Parse(value) + diffculty].Rank;
            }
        }
        return nums;
    }

    /// <summary>
    /// 获取塔层所有小关的最大星星数
    /// </summary>
    /// <returns>The current floor max star nums.</returns>
    /// <param name="floorId">Floor ID.</param>
    public int getCurrentFloorMaxStarNums(int floorId)
    {
        int nums = 0;
        string[] tmpStrArr = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(floorId).TowerSubLevel.Split(',');
        // Fixed at 9 per listed sub-level: a floor listing 3 sub-levels gives 27, whatever the
        // difficulty or progress.
        nums = tmpStrArr.Length * 9;
        return nums;
    }
}
