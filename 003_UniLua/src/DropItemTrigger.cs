/// <summary>
/// Who picks a dropped item up by touching it (the MonsterDrop row's TriggerType).
/// </summary>
public enum DropItemTrigger
{
    DIT_HeroTouch = 1,
    DIT_MonsterTouch = 2
}
