/// <summary>
/// Login modes 0 to 3, with None as the zero default.
/// </summary>
public enum LoginMode
{
    None,
    Visitor,
    Game,
    Facebook
}
