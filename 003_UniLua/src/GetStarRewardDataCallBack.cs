/*
 * Callback taking a list of star reward integers and a floor id; ILevelControl passes it to
 * GetFloorStarRewardData.
 */
using System.Collections.Generic;

public delegate void GetStarRewardDataCallBack(List<int> starRewardData, int floorId);
