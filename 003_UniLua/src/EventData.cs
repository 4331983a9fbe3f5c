/// <summary>
/// Two values handed through an event as one object; First and Second read them back from that
/// object.
/// </summary>
public class EventData
{
    private object m_First;
    private object m_Second;

    public EventData(object first, object second)
    {
        m_First = first;
        m_Second = second;
    }

    public static object First(object data)
    {
        return ((EventData)data).m_First;
    }

    public static object Second(object data)
    {
        return ((EventData)data).m_Second;
    }
}
