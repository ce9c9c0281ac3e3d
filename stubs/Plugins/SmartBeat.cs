// Stands in for SmartBeat (crash reporting; SmartBeat and SmartBeatBehaviour): there is no report service, so breadcrumbs, the user id and extra data go nowhere.
using UnityEngine;

namespace SmartBeat
{
	public static class SmartBeat
	{
		public static void leaveBreadcrumb(string breadcrumb) { }
		public static void setUserId(string userId) { }
		public static void enableScreenshot() { }
		public static void disableScreenshot() { }
		public static void enableLogRedirect(string tag) { }
		public static void disableLogRedirect() { }
		public static void addExtraData(string key, string value) { }
	}

	public class SmartBeatBehaviour : MonoBehaviour { }
}
