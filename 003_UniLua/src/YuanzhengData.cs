using System.Collections.Generic;

/// <summary>
/// The expedition's line-up and opponent.
/// </summary>
public class YuanzhengData
{
    public bool isInYuanzheng;
    public List<RoleData> choosedRole = new List<RoleData>();
    public PlayerData m_ChallengePlayer;
    // The fight capacity of the player's line-up.
    public int myFightCapacity;
    // Level config id of the floor reached, 0 before the first.
    public int currentTowerIdx;
    public int leftResetCount;
}
