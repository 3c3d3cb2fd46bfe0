/*
 * Generic event source. Handlers receive the sender and an object payload, which is null when
 * DispatchEvent omits args.
 */
using System;

public interface IEventListener<T>
{
    void AddEventListener (T type, Action<IEventListener<T>, object> handler);
    void RemoveEventListener (T type, Action<IEventListener<T>, object> handler);
    void ClearEventListener ();
    void DispatchEvent (T type, object args = null);
}
