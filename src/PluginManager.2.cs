using UnityEngine;

/// <summary>
/// Each static member forwards to PluginAndroid, with no platform check here.
/// </summary>
public class PluginManager : MonoSingleton<PluginManager>
{
#region Enum
    /// <summary>バッテリー属性</summary>
    public enum SmartPhoneBatteryState{
        /// <summary>満充電</summary>
        Full = 0,
        /// <summary>電源接続中</summary>
        Charging = 1,
        /// <summary>電源が切れている電池</summary>
        Unplugged = 2,
        /// <summary>不明</summary>
        Unknown = 3,
    }
#endregion

    private void Start()
    {
        // The plugin component is added to this GameObject at Start, alongside the manager.
        gameObject.AddComponent<PluginAndroid>();
    }

    /// <summary>バッテリー属性の取得</summary>
    public static int BatteryState()
    {
        return PluginAndroid.BatteryState();
    }
    
    /// <summary>バッテリー容量の取得</summary>
    public static int BatteryPercent()
    {
        return PluginAndroid.BatteryPercent();
    }
    
    /// <summary> クリップボードに指定テキストをコピー </summary>
    /// <param name="str">クリップボード作成テキスト</param>
    public static void ClipboardCopy(string str){
        PluginAndroid.ClipboardCopy(str);
    }

    /// <summary> クリップボードの内容を取得 </summary>
    /// <returns>ペーストされた文字列</returns>
    public static string ClipboardPaste(){
        return PluginAndroid.ClipboardPaste();
    }

// ストレージ情報
    /// <summary> 空きストレージ取得 </summary>
    /// <returns>各ストレージ可能使用量(MB)</returns>
    public static long GetStorageEmpty(){
        // Returned as a long count in MB, per the summary.
        return PluginAndroid.GetStorageEmpty();
    }
    /// <summary> ファイル保存パスを取得 </summary>
    /// <returns>ファイルディレクトリ</returns>
    public static string GetFileDir(){
        return PluginAndroid.GetFileDir();
    }
    /// <summary> キャッシュファイル保存パスを取得 </summary>
    /// <returns>キャッシュファイルディレクトリ</returns>
    public static string GetCacheDir(){
        return PluginAndroid.GetCacheDir();
    }
    /// <summary> SDカード上ファイル保存パスを取得 </summary>
    /// <returns>ファイルディレクトリ</returns>
    public static string GetSdStorageFileDir(){
        return PluginAndroid.GetSdStorageFileDir();
    }
    /// <summary> SDカード上キャッシュファイル保存パスを取得 </summary>
    /// <returns>キャッシュファイルディレクトリ</returns>
    public static string GetSdStorageCacheDir(){
        return PluginAndroid.GetSdStorageCacheDir();
    }


    /// <summary> 指定URLでWebビュー </summary>
    /// <param name="url">表示URL</param>
    /// <param name="left">表示領域左</param>
    /// <param name="top">表示領域上</param>
    /// <param name="right">表示領域右</param>
    /// <param name="bottom">表示領域下</param>
    public static void WebViewCreate(string url, int left, int top, int right, int bottom){
        // The area is given by its four edges, not by position and size.
        PluginAndroid.WebViewCreate(url, left, top, right, bottom);
    }
}
