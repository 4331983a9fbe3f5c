/// <summary>
/// Reward states 0 to 3, with None as the zero default.
/// </summary>
public enum RewardState
{
    None,
    HasReceive,
    CanReceive,
    CannotReceive
}
