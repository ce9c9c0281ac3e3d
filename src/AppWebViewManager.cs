using System;
using UnityEngine;

/// <summary>
/// WebView管理
/// The one platform web view of the web view dialogs: made hidden by WebViewInit, given a page and
/// shown by UrlLoad, laid over a panel by WebviewReSize. A link pressed in the page
/// (...?screen_id=&amp;type=&amp;param=, as in the banners) goes to the press callback. The page
/// addresses are set on the App prefab.
/// </summary>
public class AppWebViewManager : MonoSingleton<AppWebViewManager>
{
	/// <summary>
	/// The web view dialog kinds (UIDialogManagerBase.createWebView's webViewType). Callers pass
	/// the numbers: News 2, Help 12, TermsOfService 13, BackupTwitter 15, MemberHelp 19; the shop
	/// asks for Contact and Settlement by the web view's own request numbers.
	/// </summary>
	public enum URLType
	{
		Maintenance = 1,
		News,
		News_Event,
		News_Trouble,
		Contact = AplWebViewObject.Request.Commercial,
		Settlement = AplWebViewObject.Request.Shopandsettlement,
		BeforeInquiry,
		Terms = 9,
		PrivacyPolicy,
		Right,
		Help,
		TermsOfService,
		TransferTwitter,
		BackupTwitter,
		DailyLesson,
		CheerResult,
		CheerDescription,
		MemberHelp,
		NewsService,
	}

	public string mainteURL;
	public string newsAllURL;
	public string newsEventURL;
	public string newsTroubleURL;
	public string specifiedURL;
	public string settlementURL;
	public string beforeInquiryURL;
	public string termsURL;
	public string privacypolicyURL;
	public string rightURL;
	public string helpURL;
	public string transferTwitterURL;
	public string backupTwitterURL;
	public string dailyLessonURL;
	public string cheerResultURL;
	public string cheerPointDescriptionURL;
	public string memberTopHelpURL;

	private PluginWebViewObject m_webView;
	private Action<ulong, string, object> m_onPress;

	private static PluginWebViewObject webView
	{
		get
		{
			WebViewInit();
			return Instance.m_webView;
		}
	}

	public static void WebViewInit()
	{
		if (Instance.m_webView != null) return;
		GameObject go = new GameObject("WebViewObject");
		go.transform.parent = Instance.transform;
		Instance.m_webView = go.AddComponent<PluginWebViewObject>();
		Instance.m_webView.Init(Instance.onMessage, false, null);
		Instance.m_webView.SetVisibility(false);
	}

	public static void UrlLoad(string url)
	{
		webView.LoadURL(url);
		webView.SetVisibility(true);
	}

	public static void WebViewHide()
	{
		webView.SetVisibility(false);
	}

	/// <summary>
	/// Lays the view over the panel's clip region, as the panel's UI camera sees it.
	/// </summary>
	public static void WebviewReSize(UIPanel panel)
	{
		Camera cam = UICamera.FindCameraForLayer(panel.gameObject.layer).cachedCamera;
		Vector3 min = cam.WorldToViewportPoint(panel.worldCorners[0]), max = cam.WorldToViewportPoint(panel.worldCorners[2]);
		webView.SetMargins((int)(min.x * Screen.width), (int)((1f - max.y) * Screen.height), (int)((1f - max.x) * Screen.width), (int)(min.y * Screen.height));
	}

	public static void SetOnPressCallBack(Action<ulong, string, object> del)
	{
		Instance.m_onPress = del;
	}

	/// <summary>
	/// 開放: the view goes, with the press callback.
	/// </summary>
	public static void Reset()
	{
		if (Instance.m_webView != null) Destroy(Instance.m_webView.gameObject);
		Instance.m_webView = null;
		Instance.m_onPress = null;
	}

	private void onMessage(string url)
	{
		if (m_onPress == null) return;
		string screenId = query(url, "screen_id");
		m_onPress(screenId != null ? ulong.Parse(screenId) : 0, query(url, "type"), query(url, "param"));
	}

	private static string query(string url, string key)
	{
		foreach (string pair in url.Substring(url.IndexOf('?') + 1).Split('&'))
		{
			if (pair.StartsWith(key + "=")) return pair.Substring(key.Length + 1);
		}
		return null;
	}
}
