/*
 * Holds per-frame handlers and calls OnUpdate and OnLateUpdate on each. Pause stops only the plain
 * IUpdate and ILateUpdate calls; IForceUpdate and IForceLateUpdate handlers keep running.
 */
using System.Collections.Generic;

/// <summary>
/// 帧更新管理: ticks its handlers each frame; while paused only the IForce handlers run
/// </summary>
public class UpdateManager
{
    private readonly List<IMonoHandler> m_Handlers = new List<IMonoHandler>();
    private bool m_IsPause;

    public bool IsPause
    {
        get { return m_IsPause; }
    }

    public void AddHandler(IMonoHandler handler)
    {
        // A handler added twice is stored once.
        if (!m_Handlers.Contains(handler))
        {
            m_Handlers.Add(handler);
        }
    }

    public void RemoveHandler(IMonoHandler handler)
    {
        m_Handlers.Remove(handler);
    }

    public void Pause()
    {
        m_IsPause = true;
    }

    public void Resume()
    {
        m_IsPause = false;
    }

    public void OnUpdate(float deltaTime)
    {
        // Iterates a copy, so handlers may add or remove handlers during the pass; a handler
        // removed by an earlier one is still called this frame.
        foreach (var handler in m_Handlers.ToArray())
        {
            // A handler that is both IForceUpdate and IUpdate is called once, through the force
            // path, whether paused or not.
            if (handler is IForceUpdate)
            {
                ((IForceUpdate)handler).OnUpdate(deltaTime);
            }
            else if (!m_IsPause && handler is IUpdate)
            {
                ((IUpdate)handler).OnUpdate(deltaTime);
            }
        }
    }

    public void OnLateUpdate(float deltaTime)
    {
        foreach (var handler in m_Handlers.ToArray())
        {
            if (handler is IForceLateUpdate)
            {
                ((IForceLateUpdate)handler).OnLateUpdate(deltaTime);
            }
            else if (!m_IsPause && handler is ILateUpdate)
            {
                ((ILateUpdate)handler).OnLateUpdate(deltaTime);
            }
        }
    }
}
