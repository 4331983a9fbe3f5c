// 关卡附加键: keys of a level's dictionary beyond DataRpyType's: the message the menu gets when the level is lost.
public enum LevelKeyType
{
    KeyType_LoseCustomParam = 10
}
