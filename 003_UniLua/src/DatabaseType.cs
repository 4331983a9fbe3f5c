/// <summary>
/// Two database kinds: ConfigDB is 0 and the default, and UserDB is 1.
/// </summary>
public enum DatabaseType
{
    ConfigDB,
    UserDB
}
