/*
 * Keeps a handler list per event type; DispatchEvent calls that type's handlers in the order they
 * were added, passing this listener and the args.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 事件派发: handlers per event type, each added once, called with (this, args)
/// </summary>
public class EventListener<T> : IEventListener<T>
{
    private readonly Dictionary<T, List<Action<IEventListener<T>, object>>> m_Handlers = new Dictionary<T, List<Action<IEventListener<T>, object>>>();

    public void AddEventListener(T type, Action<IEventListener<T>, object> handler)
    {
        List<Action<IEventListener<T>, object>> list;
        if (!m_Handlers.TryGetValue(type, out list))
        {
            list = new List<Action<IEventListener<T>, object>>();
            m_Handlers[type] = list;
        }
        // Adding the same handler twice keeps one entry, so it runs once per dispatch.
        if (!list.Contains(handler))
        {
            list.Add(handler);
        }
    }

    public void RemoveEventListener(T type, Action<IEventListener<T>, object> handler)
    {
        List<Action<IEventListener<T>, object>> list;
        if (m_Handlers.TryGetValue(type, out list))
        {
            // An unknown type or handler is ignored.
            list.Remove(handler);
        }
    }

    public void ClearEventListener()
    {
        m_Handlers.Clear();
    }

    public void DispatchEvent(T type, object args = null)
    {
        List<Action<IEventListener<T>, object>> list;
        if (m_Handlers.TryGetValue(type, out list))
        {
            // Handlers run from a copy, so one can add or remove handlers mid-dispatch; a handler
            // removed by an earlier one still runs this round.
            foreach (var handler in list.ToArray())
            {
                handler(this, args);
            }
        }
    }
}
