/// <summary>
/// Indexes of an actor's total property values; a script asks for one by its number.
/// </summary>
public enum PropertyModifyType
{
    Flame,
    Heart,
    Mastery,
}
