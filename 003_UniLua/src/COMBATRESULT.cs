/// <summary>
/// How a fight stands; the number is what the result requests carry.
/// </summary>
public enum COMBATRESULT
{
    None,
    Win,
    Lose
}
