/// <summary>
/// The newbie guide: the main scene's guide goes on from the last step the server kept.
/// </summary>
public class GuideMG
{
    private int m_MainGuideStep;

    public void Init()
    {
        m_MainGuideStep = 0;
    }

    public void CreateMainGuide(int lastNewbies)
    {
        m_MainGuideStep = lastNewbies;
        DebugEx.Info("GuideMG: main guide from step " + m_MainGuideStep);
    }

    public void Release()
    {
        m_MainGuideStep = 0;
    }
}
