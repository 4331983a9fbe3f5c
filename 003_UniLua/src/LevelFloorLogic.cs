using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The floor nodes of a level map, "Node 1" first.
/// </summary>
public class LevelFloorLogic : MonoBehaviour
{
    // Config id of the expedition's first floor (floor n is this plus n - 1).
    private const int c_YuanzhengFirstLevelId = 130019000;

    public List<LevelNodeLogic> LevelNodeLogicList = new List<LevelNodeLogic>();

    void Awake()
    {
        if (LevelNodeLogicList.Count == 0)
        {
            LevelNodeLogicList.AddRange(GetComponentsInChildren<LevelNodeLogic>(true));
        }
    }

    // Gives each node its expedition floor's level config id and shows its stars and lock (normal floors only).
    public void setYuanzhengDifficultType(LevelDifficultType type)
    {
        for (int i = 0; i < LevelNodeLogicList.Count; i++)
        {
            LevelNodeLogicList[i].CurrentLevelConfigId = c_YuanzhengFirstLevelId + i;
            LevelNodeLogicList[i].Refresh();
        }
    }
}
