using UnityEngine;

/// <summary>
/// The wait indicator shown while a request is out.
/// </summary>
public class MoreMessageSpin
{
    private static MoreMessageSpin s_Ins;
    private GameObject m_Spin;

    public static MoreMessageSpin Ins
    {
        get
        {
            if (s_Ins == null)
            {
                s_Ins = new MoreMessageSpin();
            }
            return s_Ins;
        }
    }

    public void Show()
    {
        if (m_Spin == null)
        {
            m_Spin = UiFactory.Ins.ShowModalUI(UiPrefabName.WaitProBar);
        }
    }
}
