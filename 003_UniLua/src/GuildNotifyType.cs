/// <summary>
/// Notify kinds 0 to 3, with None as the zero default.
/// </summary>
public enum GuildNotifyType
{
    None,
    Apply,
    ContributionReward,
    BossDamageReward
}
