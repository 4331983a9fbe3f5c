using UnityEngine;

/// <summary>
/// The wait indicator shown while a request is out.
/// </summary>
public class MoreMessageSpin : Singleton<MoreMessageSpin>
{
    private GameObject m_Spin;

    public void Show()
    {
        if (m_Spin == null)
        {
            m_Spin = UiFactory.Ins.ShowModalUI(UiPrefabName.WaitProBar);
        }
    }

    public void Hide()
    {
        if (m_Spin != null)
        {
            UiFactory.Ins.UnshowUI(m_Spin);
            m_Spin = null;
        }
    }
}
