// 属性修改类型: indexes of an actor's total property values; a script asks for one by its number.
public enum PropertyModifyType
{
    Flame,
    Heart,
    Mastery,
}
