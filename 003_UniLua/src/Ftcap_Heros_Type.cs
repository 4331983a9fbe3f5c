/// <summary>
/// Two hero list kinds, 0 and 1; the lowercase count member is 2.
/// </summary>
public enum Ftcap_Heros_Type
{
    Normal,
    Coliseum,
    count
}
