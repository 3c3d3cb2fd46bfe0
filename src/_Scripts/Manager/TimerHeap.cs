using System;
using System.Collections.Generic;

/// <summary>
/// 定时器: calls later, by frames of the game's clock; Force timers run while the game is paused
/// </summary>
public class TimerHeap
{
    private class Timer
    {
        public uint Id;
        public float Remain;
        public Action Handler;
    }

    private readonly List<Timer> m_Timers = new List<Timer>();
    private uint m_LastId;

    /// <summary>
    /// 下一帧执行
    /// </summary>
    public uint CallLaterForce(Action handler)
    {
        return CallLaterForce(0, handler);
    }

    /// <summary>
    /// 延时执行, 返回定时器id (不为0)
    /// </summary>
    public uint CallLaterForce(float seconds, Action handler)
    {
        m_LastId++;
        m_Timers.Add(new Timer { Id = m_LastId, Remain = seconds, Handler = handler });
        return m_LastId;
    }

    public void RemoveTimer(uint id)
    {
        m_Timers.RemoveAll(timer => timer.Id == id);
    }

    public void OnUpdate(float deltaTime)
    {
        foreach (var timer in m_Timers.ToArray())
        {
            timer.Remain -= deltaTime;
            if (timer.Remain <= 0 && m_Timers.Remove(timer))
            {
                timer.Handler();
            }
        }
    }
}
