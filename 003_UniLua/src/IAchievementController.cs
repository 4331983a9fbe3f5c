/*
 * Achievement controller contract whose members take server-side Cmd types (AchieveDetailData,
 * AchieveData, AchieveList) and expose local AchievementData as a list or as a dictionary keyed by
 * int.
 */
using System.Collections.Generic;
using Cmd;

public interface IAchievementController
{
    void LoadAllAchievementFromSrv();
    void onInitAchievementDataReceived(AchieveDetailData data);
    void ReloadtAchievementDataStore();
    void UpdateAchievementData(List<AchieveData> list);
    List<AchievementData> GetCurrentShowAchievementData();
    Dictionary<int, List<AchievementData>> GetCurrentAchievementDictionary();
    void ChangePrizedAchievementData(int achieveid);
    void PopFinishedAchievement(AchieveList achieve_list);
    int GetNotAwardAchievementNum();
    AchieveConditionDataStore GetAchieveConditionDataStore();
    void SetChallengeScore(int score);
}
