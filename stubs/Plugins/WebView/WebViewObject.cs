// Stands in for the platform's web view (the Android plug-in's PluginWebViewObject, the app web view's request kinds): it shows nothing and keeps the page, margins and visibility it is given.
using System;
using UnityEngine;

public class PluginWebViewObject : MonoBehaviour
{
	public string Url { get; private set; }
	public bool Visibility { get; private set; }
	public int[] Margins { get; private set; }

	// cb hears the messages the page sends (none: there is no page); ld, the pages loaded.
	public void Init(Action<string> cb, bool transparent, Action<string> ld)
	{
	}

	public void SetMargins(int left, int top, int right, int bottom)
	{
		Margins = new int[] { left, top, right, bottom };
	}

	public void SetVisibility(bool visibility)
	{
		Visibility = visibility;
	}

	public void LoadURL(string url)
	{
		Url = url;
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
