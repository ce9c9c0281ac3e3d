// Stands in for the platform's web view (the Android plug-in's PluginWebViewObject, the app web view's request kinds): it shows nothing, so the page, margins and visibility it is given go nowhere.
using System;
using UnityEngine;

public class PluginWebViewObject : MonoBehaviour
{
	// cb hears the messages the page sends (none: there is no page); ld, the pages loaded.
	public void Init(Action<string> cb, bool transparent, Action<string> ld)
	{
	}

	public void SetMargins(int left, int top, int right, int bottom)
	{
	}

	public void SetVisibility(bool visibility)
	{
	}

	public void LoadURL(string url)
	{
	}
}

public static class AplWebViewObject
{
	// The pages the web view is asked for by kind (the game's AppWebViewManager.URLType uses the same numbers).
	public static class Request
	{
		public const int Commercial = 5;
		public const int Shopandsettlement = 6;
	}
}
