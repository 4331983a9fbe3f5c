/// <summary>
/// Where the hero storage was opened from; 0 is none.
/// </summary>
public enum HERO_STORAGE_ENTRANCE
{
    FROM_TRAINING = 1
}
