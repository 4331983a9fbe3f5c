/// <summary>
/// Actor state types.
/// </summary>
public enum ActorStateType
{
    Dead,
    // What a buff or a stun keeps the actor from: being moved by the player, attacking, casting, walking,
    // changing its target.
    CannotControl,
    CannotAttack,
    CannotCastSkill,
    CannotMove,
    CannotRefreshHatred,
}
