using System.Collections.Generic;

/// <summary>
/// The benefit activities whose reward the player has taken, and the rewards still to take of each
/// activity type.
/// </summary>
public class BenefitActivityData
{
    public static BenefitActivityData s_Instance = new BenefitActivityData();

    private HashSet<int> m_EndActives = new HashSet<int>();
    private Dictionary<int, int> m_SubItemCounts = new Dictionary<int, int>();

    // Whether the activity's reward was already taken.
    public static bool IsPostingActive(ActivityConfig config)
    {
        return s_Instance.m_EndActives.Contains(config.ID);
    }

    public void AddEndActive(int activeId)
    {
        m_EndActives.Add(activeId);
    }

    public int ActivitySubItemCount(int type)
    {
        int count;
        m_SubItemCounts.TryGetValue(type, out count);
        return count;
    }

    public void SubActivitySubItemCount(int type)
    {
        m_SubItemCounts[type] = ActivitySubItemCount(type) - 1;
    }
}
