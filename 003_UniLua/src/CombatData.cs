using System.Collections.Generic;

/// <summary>
/// PlayerData.initialize creates it and DataCenter shares it; combat actors by hero id.
/// </summary>
public class CombatData
{
    // The level fought, its mode, and the uids of the player's own heroes in it.
    public LevelConfig m_LevelConfig;
    public LevelMode m_Mode;
    public List<int> m_PlayerActorIds = new List<int>();
    // Enemies killed in the current combat, and (goblin levels) those that ran away.
    public int killed;
    public int goblinEscaped;
    // Seconds left where the mode has a time limit, and seconds the fight took.
    public float TimeCountDownInSec;
    public int secondUsed;
    // The result: over, won, its stars, and the rewards the server gave.
    public bool isEnd;
    public bool isWon;
    public int rank;
    public List<Cmd.ItemData_Response> rewardItem = new List<Cmd.ItemData_Response>();
    public Dictionary<int, ActorData> m_CombatActorDatas = new Dictionary<int, ActorData>();

    // Against another player's heroes.
    public bool isPvpCombat()
    {
        return m_Mode == LevelMode.Challenge || m_Mode == LevelMode.Arena || m_Mode == LevelMode.Yuanzheng || m_Mode == LevelMode.FriendChallange;
    }
}
