using System.Collections.Generic;

/// <summary>
/// Three event centers: server replies by protocol, system (UI) events and game events. A post
/// hands its listeners an EventData of its values, at once or in EventMG's next Update.
/// </summary>
public class EventMG : BaseMonoMG<EventMG>
{
    public static EventCenter<Net.NetProtocol> ProtocolEvent = new EventCenter<Net.NetProtocol>();
    public static EventCenter<SysEventType> SysEvent = new EventCenter<SysEventType>();
    public static EventCenter<GameEventType> GameEvent = new EventCenter<GameEventType>();

    public delegate void EventFunc(object _EventData);

    /// <summary>
    /// The centers are made with the class; listeners registered before the init (the platform's receiver) stay.
    /// </summary>
    public void Init()
    {
    }

    void Update()
    {
        ProtocolEvent.HandleQueued();
        SysEvent.HandleQueued();
        GameEvent.HandleQueued();
    }

    public class EventCenter<T> : IEventObject<T>
    {
        private Dictionary<T, EventFunc> m_Funcs = new Dictionary<T, EventFunc>();
        private List<KeyValuePair<T, object>> m_Queued = new List<KeyValuePair<T, object>>();

        public void AddFunc(T _Event, EventFunc _Func)
        {
            EventFunc funcs;
            m_Funcs.TryGetValue(_Event, out funcs);
            m_Funcs[_Event] = funcs + _Func;
        }

        public void DelFunc(T _Event, EventFunc _Func)
        {
            EventFunc funcs;
            if (m_Funcs.TryGetValue(_Event, out funcs))
            {
                funcs -= _Func;
                if (funcs == null)
                {
                    m_Funcs.Remove(_Event);
                }
                else
                {
                    m_Funcs[_Event] = funcs;
                }
            }
        }

        public void PostEvent(T _Event, object _First = null, object _Second = null,
            EventHandleType _HandleType = EventHandleType.InUpdate)
        {
            PostEvent(_Event, _First, _Second, null, _HandleType);
        }

        // A server reply's event also carries the request it answers (Third).
        public void PostEvent(T _Event, object _First, object _Second, object _Third, EventHandleType _HandleType)
        {
            EventData data = new EventData(_First, _Second, _Third);
            if (_HandleType == EventHandleType.Immediately)
            {
                HandleEvent(_Event, data);
            }
            else
            {
                m_Queued.Add(new KeyValuePair<T, object>(_Event, data));
            }
        }

        public void HandleEvent(T _Event, object _EventObject)
        {
            EventFunc funcs;
            if (m_Funcs.TryGetValue(_Event, out funcs))
            {
                funcs(_EventObject);
            }
        }

        // Events posted while these run wait for the next Update.
        public void HandleQueued()
        {
            List<KeyValuePair<T, object>> queued = m_Queued;
            m_Queued = new List<KeyValuePair<T, object>>();
            foreach (KeyValuePair<T, object> item in queued)
            {
                HandleEvent(item.Key, item.Value);
            }
        }
    }
}
