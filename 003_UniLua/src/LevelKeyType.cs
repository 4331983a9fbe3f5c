/// <summary>
/// Keys of a level's dictionary beyond DataRpyType's: the message the menu gets when the level is lost,
/// the life the heroes enter with (hero id to thousandths of their life).
/// </summary>
public enum LevelKeyType
{
    KeyType_LoseCustomParam = 10,
    KeyType_HeroHp = 11
}
