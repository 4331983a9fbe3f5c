/*
 * Routes string-keyed events to listeners, keeping one multicast delegate per event name.
 * AddListener and RemoveListener pass through Add and Remove, which combine or strip a handler
 * only when its delegate type matches what the event already holds. Broadcast fetches the stored
 * delegate through Get, cast to the Callback type for its argument types, and invokes it. An event
 * therefore keeps the one signature set by its first listener until all its listeners are removed.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Named notifications between screens and managers, keyed by the AllEvent strings. A listener
/// hears a broadcast whose arguments have the types it was added with.
/// </summary>
public class NotificationMG : Singleton<NotificationMG>
{
    /// <summary>
    /// Different generic arguments make different delegate types, so Broadcast&lt;long&gt; finds no
    /// match among Callback&lt;int&gt; listeners and logs an error instead of calling them.
    /// </summary>
    public delegate void Callback();
    public delegate void Callback<T>(T arg1);
    public delegate void Callback<T, U>(T arg1, U arg2);
    public delegate void Callback<T, U, V>(T arg1, U arg2, V arg3);

    /// <summary>
    /// Holds at most one delegate per event name; Remove deletes the key when the last handler
    /// goes, so an event with no listeners has no entry.
    /// </summary>
    private Dictionary<string, Delegate> m_Listeners = new Dictionary<string, Delegate>();

    public void AddListener(string eventType, Callback handler)
    {
        Add(eventType, handler);
    }
    public void AddListener<T>(string eventType, Callback<T> handler)
    {
        Add(eventType, handler);
    }
    public void AddListener<T, U>(string eventType, Callback<T, U> handler)
    {
        Add(eventType, handler);
    }
    public void AddListener<T, U, V>(string eventType, Callback<T, U, V> handler)
    {
        Add(eventType, handler);
    }

    public void RemoveListener(string eventType, Callback handler)
    {
        Remove(eventType, handler);
    }
    public void RemoveListener<T>(string eventType, Callback<T> handler)
    {
        Remove(eventType, handler);
    }
    public void RemoveListener<T, U>(string eventType, Callback<T, U> handler)
    {
        Remove(eventType, handler);
    }

    public void Broadcast(string eventType)
    {
        // The delegate is fetched before the call and delegates are immutable, so a listener added
        // or removed while this broadcast runs counts only from the next one.
        Callback callback = Get<Callback>(eventType);
        if (callback != null)
        {
            callback();
        }
    }

    public void Broadcast<T>(string eventType, T arg1)
    {
        Callback<T> callback = Get<Callback<T>>(eventType);
        if (callback != null)
        {
            callback(arg1);
        }
    }

    public void Broadcast<T, U>(string eventType, T arg1, U arg2)
    {
        Callback<T, U> callback = Get<Callback<T, U>>(eventType);
        if (callback != null)
        {
            callback(arg1, arg2);
        }
    }

    public void Broadcast<T, U, V>(string eventType, T arg1, U arg2, V arg3)
    {
        Callback<T, U, V> callback = Get<Callback<T, U, V>>(eventType);
        if (callback != null)
        {
            callback(arg1, arg2, arg3);
        }
    }

    private void Add(string eventType, Delegate handler)
    {
        Delegate current;
        m_Listeners.TryGetValue(eventType, out current);
        if (current != null && current.GetType() != handler.GetType())
        {
            DebugEx.Error("AddListener " + eventType + ": " + handler.GetType() + " differs from " + current.GetType());
            return;
        }
        // Delegate.Combine with a null current returns the handler itself, so the first listener
        // needs no special case; adding the same handler twice makes it run twice per broadcast.
        m_Listeners[eventType] = Delegate.Combine(current, handler);
    }

    private void Remove(string eventType, Delegate handler)
    {
        Delegate current;
        if (!m_Listeners.TryGetValue(eventType, out current) || current.GetType() != handler.GetType())
        {
            return;
        }
        // Delegate.Remove takes out one occurrence, the last one added, so a handler added twice
        // needs two removals.
        current = Delegate.Remove(current, handler);
        if (current == null)
        {
            m_Listeners.Remove(eventType);
        }
        else
        {
            m_Listeners[eventType] = current;
        }
    }

    // The listeners of eventType as D; null when none, or when they take other arguments.
    private D Get<D>(string eventType) where D : class
    {
        Delegate current;
        if (!m_Listeners.TryGetValue(eventType, out current))
        {
            return null;
        }
        D callback = current as D;
        if (callback == null)
        {
            DebugEx.Error("Broadcast " + eventType + ": listeners take " + current.GetType() + ", not " + typeof(D));
        }
        return callback;
    }
}
