/*
 * Wraps a Shared.TimerCore so callers can add and cancel timers through this manager. The core is
 * advanced only from this class's Update, and the int that AddTimer returns is the handle
 * CancelTimer takes.
 */
using Shared;
using UnityEngine;
using System.Timers;

public class TimerMgr : IManager
{
    Shared.TimerCore m_timerCore = new Shared.TimerCore();

    public TimerMgr()
    {
    }

    public override void Initialize() { }

    public override void StartManager() { }

    public override void Shutdown() { }

    public void Update()
    {
        m_timerCore.Update();
    }

    public int AddTimer(double durationSeconds, Shared.TimerCore.TimerCallback callback)
    {
        return m_timerCore.AddTimer(durationSeconds, callback);
    }

    public void CancelTimer(int timer)
    {
        m_timerCore.CancelTimer(timer);
    }
}
