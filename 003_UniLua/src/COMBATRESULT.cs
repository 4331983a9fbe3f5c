// 战斗结果: how a fight stands; the number is what the result requests carry.
public enum COMBATRESULT
{
    None,
    Win,
    Lose
}
