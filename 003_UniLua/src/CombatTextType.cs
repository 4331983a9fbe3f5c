/// <summary>
/// What a text over an actor tells: life lost, life won, or words the actor says.
/// </summary>
public enum CombatTextType
{
    Damage,
    Heal,
    Dialog
}
