/// <summary>
/// Generic receiver of an event of type T together with an untyped object payload.
/// </summary>
public interface IEventObject<T>
{
    void HandleEvent(T _Event, object _EventObject);
}
