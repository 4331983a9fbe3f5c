// 角色状态类型
public enum ActorStateType
{
    Dead,
}
