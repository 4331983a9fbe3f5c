// 街机: holds the arcade's data.
public class ArcadeMG : Singleton<ArcadeMG>
{
    public ArcadeData m_ArcadeData = new ArcadeData();
}
