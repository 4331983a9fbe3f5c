/// <summary>
/// One shared instance of T, built on first use of Ins; Depose drops it so the next Ins builds a
/// fresh one.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T m_Ins;

    public static T Ins
    {
        get
        {
            if (m_Ins == null)
            {
                m_Ins = new T();
            }
            return m_Ins;
        }
    }

    public static void Depose()
    {
        m_Ins = null;
    }
}
