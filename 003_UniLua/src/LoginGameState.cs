using System.Collections;

/// <summary>
/// Login state: the login manager opens the login screen; account, server and role choice go on
/// from its buttons.
/// </summary>
public class LoginGameState : iGameState
{
    public override IEnumerator InState(object addtionalInfo = null)
    {
        yield return null;
        Singleton<GlobalMG>.Ins.m_LoginControl.GotoLoginUiPanel();
    }

    public override IEnumerator OutState()
    {
        yield return null;
    }
}
