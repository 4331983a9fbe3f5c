/// <summary>
/// Values the device keeps for the player between logins (the guide's marks of systems seen), in
/// UserDB's PlayerData table.
/// </summary>
public class LoginDataMG
{
    private static PlayerDataLocal Local
    {
        get { return Singleton<DataCenter>.Ins.mLocalDataMg.m_PlayerDataLocal; }
    }

    public static void setValue(string key, string value)
    {
        if (Local.GetConfigByKey(key) == null)
        {
            Local.InsertIntoDB(new string[] { key, value });
        }
        else
        {
            Local.UpdateIntoDB(new string[] { "Value" }, new string[] { value }, "Key", key);
        }
    }

    /// <summary>
    /// Null when the key was never set.
    /// </summary>
    public static string getValue(string key)
    {
        PlayerDataConfig config = Local.GetConfigByKey(key);
        return config == null ? null : config.Value;
    }
}
