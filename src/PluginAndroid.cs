/*
 * Wraps Android Java helper classes through Unity's JNI bridge and hosts one web view. Every
 * static query builds a fresh AndroidJavaObject, calls one Java method by name and returns its
 * int, long or string result, while webViewSetting keeps the current web view in a static field
 * and replaces it on each call.
 */
using UnityEngine;

public class PluginAndroid : MonoSingleton<PluginAndroid>
{

	/// <summary>
	/// Static, so at most one web view object is tracked across calls and instances.
	/// </summary>
	static PluginWebViewObject m_webViewObject;  //webview

	void Start ()
	{
	}

	void Update ()
	{
	}

	/// <summary>
	/// Battery の状況.
	/// </summary>
	public static int BatteryState() 
	{
		AndroidJavaObject obj = new AndroidJavaObject("jp.co.beltetor.mankai.AndroidBattery");
		return obj.Call<int>("BatteryState");
	}

	/// <summary>
	/// Battery の残量.
	/// </summary>
	public static int BatteryPercent(){
		AndroidJavaObject obj = new AndroidJavaObject("jp.co.beltetor.mankai.AndroidBattery");
		return obj.Call<int>("BatteryPercent");
	}

	/// <summary>
	/// クリップボードに コピー.
	/// </summary>
	public static void ClipboardCopy( string str ){
		AndroidJavaObject obj = new AndroidJavaObject("jp.co.beltetor.mankai.AndroidClipboard");
		obj.Call("ClipboardCopy",str);
	}
	/// <summary>
	/// クリップボードから ペースト.
	/// </summary>
	public static string ClipboardPaste(){
		AndroidJavaObject obj = new AndroidJavaObject("jp.co.beltetor.mankai.AndroidClipboard");
		return obj.Call<string>("ClipboardPaste");
	}

	/// <summary>
	/// Strage の空き容量確認.
	/// </summary>
	public static long GetStorageEmpty()
	{
		AndroidJavaObject obj = new AndroidJavaObject( "jp.co.beltetor.mankai.AndroidStorageCheck" );
		// The path passed to Java is the temporary cache folder with a trailing slash.
		return obj.Call<long>( "StorageCheck", Application.temporaryCachePath + "/" );
	}

	public static string GetFileDir()
	{
		AndroidJavaObject obj = new AndroidJavaObject( "jp.co.beltetor.mankai.AndroidStorageCheck" );
		return obj.Call<string>("getFileDir");
	}

	public static string GetCacheDir()
	{
		AndroidJavaObject obj = new AndroidJavaObject( "jp.co.beltetor.mankai.AndroidStorageCheck" );
		return obj.Call<string>("getCacheDir");
	}

	public static string GetSdStorageFileDir()
	{
		AndroidJavaObject obj = new AndroidJavaObject( "jp.co.beltetor.mankai.AndroidStorageCheck" );
		return obj.Call<string>("getSdStorageFileDir");
	}

	public static string GetSdStorageCacheDir()
	{
		AndroidJavaObject obj = new AndroidJavaObject( "jp.co.beltetor.mankai.AndroidStorageCheck" );
		return obj.Call<string>("getSdStorageCacheDir");
	}

	//WebView生成
	public static void WebViewCreate(string url, int left, int top, int right, int bottom)
	{
		webViewSetting( url , left, top, right, bottom);
	}

	//webview作成、セットアップ
	static void webViewSetting(string url , int left, int top, int right, int bottom)
	{
		// The previous web view's GameObject is destroyed before a new one is created, so repeated
		// calls do not stack views.
		if (m_webViewObject != null)
		{
			GameObject.Destroy(m_webViewObject.gameObject);
		}
		GameObject go = new GameObject("WebViewObject");
		m_webViewObject = go.AddComponent<PluginWebViewObject>();
		// Both callbacks ignore their argument, so messages from the page are dropped.
		m_webViewObject.Init(
			msg => { return; },
			false,
			ld2 => { return; }
		);
		
		// Margins are passed straight to the plugin in the order left, top, right, bottom.
		m_webViewObject.SetMargins(left, top, right, bottom);
		m_webViewObject.SetVisibility(true);
		
		// Only spaces are encoded: "a b.html" becomes "a%20b.html".
		m_webViewObject.LoadURL(url.Replace(" ", "%20"));
		
		if (url.StartsWith("http")) 
		{
			m_webViewObject.LoadURL(url.Replace(" ", "%20"));
		}
	}
}
