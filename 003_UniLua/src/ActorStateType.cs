/// <summary>
/// 角色状态类型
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
