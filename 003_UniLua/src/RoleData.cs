// 英雄数据: one hero of a player.
public class RoleData
{
    public int heroID;
    public int _ConfigId;
    public int _Level;
    public HeroDefenseType _DefenseType;
    // Whose hero it is: the player's own, or a helper's (with its owner's name); the gear it wears by place.
    public bool _IsBelongMe = true;
    public string _OwnPlayerName;
    public System.Collections.Generic.Dictionary<GearType, int> _Gears = new System.Collections.Generic.Dictionary<GearType, int>();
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
