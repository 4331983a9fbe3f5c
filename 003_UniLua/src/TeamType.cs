/// <summary>
/// Whose team the team-info panel shows: a friend's, or a chat contact's (looked up again).
/// </summary>
public enum TeamType
{
    TEAM_FRIEND,
    REPETION,
}
