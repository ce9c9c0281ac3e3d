// Stands in for UTNotifications (local notifications; its Manager): nothing is scheduled or shown, so cancelling has nothing to do.
namespace UTNotifications
{
	public class Manager
	{
		public static Manager Instance { get; } = new Manager();

		public void Initialize(bool willHandleReceivedNotifications) { }
		public void ScheduleNotification(int triggerInSeconds, string title, string text, int id) { }
		public void CancelNotification(int id) { }
		public void CancelAllNotifications() { }
	}
}
