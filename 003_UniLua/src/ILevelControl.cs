/*
 * Level controller contract; star reward data is requested for one floor or a list of floor ids
 * and delivered through GetStarRewardDataCallBack.
 */
using System;
using System.Collections.Generic;

public interface ILevelControl
{
    void ShowLevelPanel();
    void Dispose();
    void ResetOneLevel(int levelid, Action<bool> deleReset);
    void synchronizeWithServer();
    /// <summary>
    /// Returns a callback instead of taking one.
    /// </summary>
    GetStarRewardDataCallBack getStarRewardDataCallBack();
    void GetFloorStarRewardData(List<int> floorIdList, GetStarRewardDataCallBack callback);
    void GetFloorStarRewardData(int floorId, GetStarRewardDataCallBack callback);
    void GetFloorStarRewardResult(int floorId, int rewardIdx, GetStarRewardResultCallBack callback);
    void SetLevelLeaveMsg(string _Msg);
}
