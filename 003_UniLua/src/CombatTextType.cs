// 战斗文字: what a text over an actor tells: life lost, life won, or words the actor says.
public enum CombatTextType
{
    Damage,
    Heal,
    Dialog
}
