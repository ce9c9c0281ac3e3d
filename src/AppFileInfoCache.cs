/// <summary>
/// キャッシュにアクセスするためのファイル情報です.
/// </summary>
public class AppFileInfoCache : AppFileInfo
{
    /// <summary>
    /// コンストラクタです.
    /// </summary>
    public AppFileInfoCache(string path) : base(path, AppPath.Type.Cache) {}
}
