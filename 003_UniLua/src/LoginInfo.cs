// 登录信息: the logged-in account's id and role name.
public class LoginInfo
{
    public int u_id;
    public string role_Name;
}
