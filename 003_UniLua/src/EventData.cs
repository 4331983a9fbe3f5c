/// <summary>
/// Up to three values handed through an event as one object; First, Second and Third read them back from that
/// object.
/// </summary>
public class EventData
{
    private object m_First;
    private object m_Second;
    private object m_Third;

    public EventData(object first, object second)
    {
        m_First = first;
        m_Second = second;
    }

    public EventData(object first) : this(first, null)
    {
    }

    public EventData(object first, object second, object third) : this(first, second)
    {
        m_Third = third;
    }

    public static object First(object data)
    {
        return ((EventData)data).m_First;
    }

    public static object Second(object data)
    {
        return ((EventData)data).m_Second;
    }

    public static object Third(object data)
    {
        return ((EventData)data).m_Third;
    }
}
