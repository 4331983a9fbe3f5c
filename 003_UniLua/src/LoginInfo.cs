/// <summary>
/// The logged-in account's id and role name.
/// </summary>
public class LoginInfo
{
    public int u_id;
    public string role_Name;
}
