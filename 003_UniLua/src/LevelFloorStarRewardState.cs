/// <summary>
/// Reward states 0 to 2, running from Locked through Available to Rewarded.
/// </summary>
public enum LevelFloorStarRewardState
{
    Locked,
    Available,
    Rewarded
}
