// Stands in for Force Operation X (install, session and event tracking; Fox, FoxConfig, FoxEvent): there is no tracking service, so nothing is sent.
namespace Cyz
{
	public static class Fox
	{
		public static void activate(FoxConfig config) { }
		public static void trackInstall() { }
		public static void trackSession() { }
		public static void trackEvent(FoxEvent e) { }
	}

	public class FoxConfig
	{
		public int iOSAppId;
		public string iOSAppKey;
		public string iOSAppSalt;
		public int androidAppId;
		public string androidAppKey;
		public string androidAppSalt;
		public bool iOSCustomizedUserAgentEnabled;
		public bool isDebug;
	}

	public class FoxEvent
	{
		public string buid;
		public string orderId;
		public string itemName;
		public string sku;
		public int quantity;

		public FoxEvent(string eventName, int ltvId) { }

		public static FoxEvent makePurchase(string eventName, int ltvId, double price, string currency) => new FoxEvent(eventName, ltvId);
	}
}
