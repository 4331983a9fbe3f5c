/*
 * Callback receiving an ItemList_Response, passed to ILevelControl.GetFloorStarRewardResult.
 */
using Cmd;

public delegate void GetStarRewardResultCallBack(ItemList_Response rewardItems);
