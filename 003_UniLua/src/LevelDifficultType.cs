/// <summary>
/// None is -1, so the zero default is Normal, not None.
/// </summary>
public enum LevelDifficultType
{
    None = -1,
    Normal = 0,
    Elite = 1,
    Legend = 2
}
