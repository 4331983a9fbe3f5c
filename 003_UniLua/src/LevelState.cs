/// <summary>
/// Level states 0 to 3, with PrepareLevel as the zero default.
/// </summary>
public enum LevelState
{
    PrepareLevel,
    EnterLevel,
    ExitLevel,
    FinishOneLevel
}
