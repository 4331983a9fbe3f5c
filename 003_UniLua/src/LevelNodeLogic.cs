using UnityEngine;

// 关卡节点: one floor node on a level map.
public class LevelNodeLogic : MonoBehaviour
{
    // Level config id of the floor this node stands for.
    public int CurrentLevelConfigId;
}
