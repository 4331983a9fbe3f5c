/// <summary>
/// Whether an actor is one of the team's major heroes (not a summon or a hired helper).
/// </summary>
public class ActorMark
{
    private bool m_Major = true;

    public bool IsMajor()
    {
        return m_Major;
    }
}
