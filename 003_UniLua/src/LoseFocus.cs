/// <summary>
/// Keeps whether the player is logged in and whether the game has focus.
/// </summary>
public class LoseFocus
{
    private bool m_IsLogin;
    private bool m_HasFocus = true;

    public void setIsLoginStatus(bool isLogin)
    {
        m_IsLogin = isLogin;
    }

    public void OnFocus(bool hasFocus)
    {
        if (m_IsLogin && hasFocus != m_HasFocus)
        {
            DebugEx.Info(hasFocus ? "LoseFocus: focus back" : "LoseFocus: focus lost");
        }
        m_HasFocus = hasFocus;
    }
}
