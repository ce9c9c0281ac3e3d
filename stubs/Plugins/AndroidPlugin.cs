// Stands in for the game's native Android plug-in (its storage checker, battery reader and clipboard), reached through AndroidJavaObject by the Java classes' simple names.
using System.IO;
using UnityEngine;

public class AndroidStorageCheck
{
	public long StorageCheck(string path) => new DriveInfo(path).AvailableFreeSpace;
	public string getFileDir() => Application.persistentDataPath;
	public string getCacheDir() => Application.temporaryCachePath;
	public string getSdStorageFileDir() => Application.persistentDataPath;
	public string getSdStorageCacheDir() => Application.temporaryCachePath;
}

/// <summary>A plain full battery (state 0 is full).</summary>
public class AndroidBattery
{
	public int BatteryState() => 0;
	public int BatteryPercent() => 100;
}

public class AndroidClipboard
{
	static string s_text;
	public void ClipboardCopy(string text) => s_text = text;
	public string ClipboardPaste() => s_text;
}
