using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Shared
{
	public static class TimeUtils
	{
		public static long UnixTimeStamp()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}
	}

	/// <summary>
	/// Seconds of simulation time since creation or the last Reset.
	/// </summary>
	public class SimTime
	{
		private Stopwatch m_clock = Stopwatch.StartNew();

		public void Reset()
		{
			m_clock.Restart();
		}

		public float CurrentTimeS
		{
			get { return (float)m_clock.Elapsed.TotalSeconds; }
		}
	}

	/// <summary>
	/// One-shot timers on the wall clock; Update fires the callbacks of the timers that are due.
	/// </summary>
	public class TimerCore
	{
		public delegate void TimerCallback();

		private Dictionary<int, KeyValuePair<DateTime, TimerCallback>> m_timers = new Dictionary<int, KeyValuePair<DateTime, TimerCallback>>();
		private int m_nextId;

		public int AddTimer(double durationSeconds, TimerCallback callback)
		{
			m_timers.Add(++m_nextId, new KeyValuePair<DateTime, TimerCallback>(DateTime.UtcNow.AddSeconds(durationSeconds), callback));
			return m_nextId;
		}

		public void CancelTimer(int timer)
		{
			m_timers.Remove(timer);
		}

		public void Update()
		{
			foreach (var timer in new List<KeyValuePair<int, KeyValuePair<DateTime, TimerCallback>>>(m_timers))
			{
				if (timer.Value.Key <= DateTime.UtcNow && m_timers.Remove(timer.Key))
				{
					timer.Value.Value();
				}
			}
		}
	}
}
