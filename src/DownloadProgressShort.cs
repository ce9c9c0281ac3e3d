/*
 * A small download progress dialog created in the system UI layer; showing and hiding it also
 * turns the screen collider on and off.
 */
using UnityEngine;

public class DownloadProgressShort : DownloadProgress
{
    public const string MainPath = "Prefab/UI/Dialog/Download_Middle.prefab";
    public static void DownloadAsset(string tagName)
    {
        AppResourceManager.Download(MainPath, tagName, null);
    }
    public static DownloadProgressShort Create(string tagName)
    {
        GameObject      go = AppUIManager
            .CreateInstance(MainPath, App.UI.System, tagName);
        DownloadProgressShort  ret = go.GetComponent<DownloadProgressShort>();
        return ret;
    }
    protected override void on()
    {
        AppScreenCollider.On();
    }
    protected override void off()
    {
        AppScreenCollider.Off(1);
    }
}
