// Stands in for AppsFlyer (install and event tracking; AppsFlyer and its AppsFlyerTrackerCallbacks behaviour): there is no tracking service, so nothing is sent and no callback comes.
using UnityEngine;

public static class AppsFlyer
{
	public static void setAppsFlyerKey(string key) { }
	public static void setAppID(string appId) { }
	public static void init(string devKey) { }
}

public class AppsFlyerTrackerCallbacks : MonoBehaviour { }
