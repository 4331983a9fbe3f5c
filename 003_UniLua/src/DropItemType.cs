/// <summary>
/// What a dropped item does when picked up (the MonsterDrop row's ItemType): a buff, a hero's skill,
/// or a message to the level's logic.
/// </summary>
public enum DropItemType
{
    DIT_Buffer = 1,
    DIT_HeroSkill = 2,
    DIT_Logic = 3
}
