// Stands in for UTNotifications (local notifications; its Manager): a scheduled notification is kept, by its id, until it is cancelled; none is shown.
using System;
using System.Collections.Generic;

namespace UTNotifications
{
	public class Manager
	{
		public static Manager Instance { get; } = new Manager();

		readonly Dictionary<int, (DateTime time, string title, string text)> m_scheduled = new Dictionary<int, (DateTime, string, string)>();

		public void Initialize(bool willHandleReceivedNotifications) { }

		public void ScheduleNotification(int triggerInSeconds, string title, string text, int id)
		{
			m_scheduled[id] = (DateTime.Now.AddSeconds(triggerInSeconds), title, text);
		}

		public void CancelNotification(int id) => m_scheduled.Remove(id);
		public void CancelAllNotifications() => m_scheduled.Clear();
	}
}
