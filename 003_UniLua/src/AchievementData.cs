/*
 * Plain data holders. AchievementData keeps one achievement's id, prerequisite id, condition kind,
 * three condition values and finished and prized flags. AchieveConditionDataStore holds counters
 * that conditions are measured against.
 */
using UnityEngine;
using Platform;

/// <summary>
/// 成就数据
/// </summary>
public class AchievementData
{
    public int id;
	public int beforeAchieveID;
    public int condition;
    public int type;
    public int condition_Value1;
    public int condition_Value2;
    public int condition_Value3;
    public bool hasFinished;
    public bool hasPrized;
    public AchievementData(int id ,bool hasFinished)
    { 
        this.id = id;
        this.hasFinished = hasFinished;
    }
}


public class AchieveConditionDataStore
{
    public int logincontinuous = 0;
    public int progrdcontinuous = 0;
    public int compcount = 0;
    public int consumeToken  =0;
    public int rechargeToken = 0;
    public int killedMonsterNum = 0;
    public int ChallengeScore = 0;
}
