/*
 * Debug screen of OnGUI buttons that call PluginManager for battery level and state, clipboard
 * copy and paste, a web view and free storage, and write the results to the debug label.
 */
using System;

using UnityEngine;

/// <summary>
/// プラグイン使用用のサンプルファイル
/// </summary>
public class PluginUseFunctionSample : MonoBehaviour
{
	private int m_BatteryPercent;
	private int m_batteryState = 3;
	private string m_clipBoard = string.Empty;
	private long m_storageCheck;
	private int m_memoryCheck;

	public UILabel debug;
	public UIInput uiInput;

	private void Start()
	{
	}

	private void OnGUI()
	{
		// The buttons form a grid of squares whose side is one eighth of the screen width, with
		// columns at 1/8 and 3/8 of the width and rows at 1/8, 3/8 and 5/8 of the height; on an
		// 800x600 screen this button sits at (100, 75) and is 100 by 100.
		if (GUI.Button(new Rect(Screen.width / 8, Screen.height / 8, Screen.width / 8, Screen.width / 8), "BatteryPercent"))
		{
			m_BatteryPercent = PluginManager.BatteryPercent();
			debug.text = "残りバッテリー:" + m_BatteryPercent + "%";
		}

		if (GUI.Button(new Rect(Screen.width / 8, Screen.height / 8 * 3, Screen.width / 8, Screen.width / 8), "BatteryState"))
		{
			m_batteryState = PluginManager.BatteryState();
			// Only the values 0 to 3 change the label, and any other value leaves the previous
			// text in place.
			switch (m_batteryState)
			{
				case 0:
					debug.text = "満タン";
					break;
				case 1:
					debug.text = "充電中";
					break;
				case 2:
					debug.text = "通常";
					break;
				case 3:
					debug.text = "状態不明";
					break;
				default:
					break;
			}
		}

		if (GUI.Button(new Rect(Screen.width / 8, Screen.height / 8 * 5, Screen.width / 8, Screen.width / 8), "ClipboardCopy"))
		{
			PluginManager.ClipboardCopy(uiInput.value);
		}

		if (GUI.Button(new Rect(Screen.width / 8 * 3, Screen.height / 8, Screen.width / 8, Screen.width / 8), "ClipboardPaste"))
		{
			m_clipBoard = PluginManager.ClipboardPaste();
			debug.text = m_clipBoard;
		}

		if (GUI.Button(new Rect(Screen.width / 8 * 3, Screen.height / 8 * 3, Screen.width / 8, Screen.width / 8), "WebView"))
		{
			PluginManager.WebViewCreate("http://www.studio.example/", 0, 0, 0, 0);
		}

		if (GUI.Button(new Rect(Screen.width / 8 * 3, Screen.height / 8 * 5, Screen.width / 8, Screen.width / 8), "StorageCheck"))
		{
			m_storageCheck = PluginManager.GetStorageEmpty();
			// Formatting the long with f2 adds two decimal places, so 1024 shows as 1024.00.
			debug.text = "残り:" + m_storageCheck.ToString("f2") + "Byte";
		}
	}
}
