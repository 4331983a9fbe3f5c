/// <summary>
/// The hero storage: a screen that opens it first says where from.
/// </summary>
public class HeroStorage
{
    public static HERO_STORAGE_ENTRANCE s_entrance;
}
