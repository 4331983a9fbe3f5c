// 英雄数据: one hero of a player.
public class RoleData
{
    public int heroID;
    public int _ConfigId;
    public int _Level;
    public HeroDefenseType _DefenseType;
    public RoleSkillDatas _skillDatas = new RoleSkillDatas();
    private int m_EvoloveStar;

    public int GetEvoloveStar()
    {
        return m_EvoloveStar;
    }

    public void SetEvoloveStar(int star)
    {
        m_EvoloveStar = star;
    }
}
