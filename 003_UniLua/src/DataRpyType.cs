/// <summary>
/// The keys of the dictionary a level is entered with: its Level row, the player's team (RoleData[]),
/// the enemy heroes' team (RoleData[], where the mode has one) and its mode.
/// </summary>
public enum DataRpyType
{
    RT_LevelCfg = 0,
    RT_SelfTeamData = 1,
    RT_EnemyTeamData = 2,
    RT_GameMode = 3
}
