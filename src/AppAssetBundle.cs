/*
 * Wraps one downloaded file as a Unity AssetBundle and the object taken from it. Open loads the
 * bundle once from the verified file, either straight from disk or, for protected files, from
 * memory after overwriting the leading bytes with AppAssetManager.DecodeBuf. Three tag sets track
 * object holders, direct opens and dependency opens, each built with its own release callback;
 * Release or ReleaseTag clears all three.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// バンドル.
/// </summary>
public class AppAssetBundle : AppAsset
{
    public const string ResourcePath = "assets/application/resource/";
    static readonly int ResourcePathSize = ResourcePath.Length;

    public uint m_id;
    public bool m_isProtect;

    // バンドル化されたリソース.
    private UnityEngine.Object m_obj;

    private AppAssetBundle[] m_dependencies;
    public AppAssetBundle[] Dependencies
    {
        get { return m_dependencies; }
        set { m_dependencies = value; }
    }

    public UnityEngine.Object Obj
    {
        get { return m_obj; }
        set { m_obj = value; }
    }

    /// <summary>
    /// Invoked with this bundle when the object is released, then cleared, so each new object needs
    /// a new handler.
    /// </summary>
    public Action<AppAssetBundle> SubObjectDel
    {
        get;
        set;
    }

    private AssetBundle m_assetBundle;
    private int m_openCount;
    private AppTagPointer m_tagObject;
    private AppTagPointer m_tagOpen;
    private AppTagPointer m_tagDependencyOpen;

    /// <summary>
    /// Records the tag as a holder; ReleaseObject or ReleaseTag with that tag removes it.
    /// </summary>
    public UnityEngine.Object GetObj(string tagName)
    {
        m_tagObject.Add(tagName);
        return m_obj;
    }

    /// <summary>
    /// Requires a successful Open and a verified file; returns only the first of all loaded assets.
    /// </summary>
    public UnityEngine.Object Load()
    {
        var objs = m_assetBundle.LoadAllAssets();

        // Prints the size in whole kilobytes by integer division: 2,500,000 bytes prints 2441.
        MonoBehaviour.print("add object :" + (Filer.Length/1024).ToString());

        return objs[0];
    }

    public UnityEngine.AssetBundleRequest LoadAsync()
    {
        MonoBehaviour.print("add object :" + (Filer.Length / 1024).ToString());

        return m_assetBundle.LoadAllAssetsAsync();
    }

    /// <summary>
    /// ファイルからロードを試みる.
    /// </summary>
    private AssetBundle loadAssetBundle()
    {
        // Logs free storage in megabytes to two decimals, e.g. 5,242,880 bytes as 5.00, with scene
        // and dialog state, then returns null.
        if(!IsFile)
        {
            long empty = PluginManager.GetStorageEmpty();
            float bai = 1024f * 1024f;
            string text = (empty/bai).ToString("f2");
            App.LogFatal("未ダウンロードです: " + Name + "/" + Sys.GetLastScene() + "/残り:" + text + "MB/NetworkError:" + DialogNetworkError.IsActive.ToString() + "/ResourceError:" + DialogResourceError.IsActive.ToString());
            return null;
        }

        if (!m_isProtect)
        {
            return AssetBundle.LoadFromFile(FullName);
        }

        try
        {
            using (FileStream f = Filer.OpenRead())
            {
                int length = (int)f.Length;
                byte[] buff = new byte[length];

                // 読み込む.
                f.Read(buff, 0, length);

                // ヘッダ復元.
                int headerSize = AppAssetManager.DecodeBuf.Length;
                // The leading bytes are replaced in place; a file shorter than DecodeBuf throws
                // and is caught below, returning null.
                for (int i = 0; i < headerSize; ++i)
                {
                    buff[i] = AppAssetManager.DecodeBuf[i];
                }
                // ロード.
                AssetBundle bundle = AssetBundle.LoadFromMemory(buff);
                return bundle;
            }
        }
        catch (IOException)
        {
            // Every failure becomes a null bundle rather than an exception.
            return null;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// バンドルのロードを試みる.
    /// </summary>
    public void Open(string tagName, bool isDependencies)
    {
        if (isDependencies)
        {
            m_tagDependencyOpen.Add(tagName);
        }
        else
        {
            m_tagOpen.Add(tagName);
        }

        // Loaded once and shared by all openers; a failed load stays null, so the next Open
        // retries.
        if (m_assetBundle == null)
        {
            m_assetBundle = loadAssetBundle();
        }
    }

    /// <summary>
    /// バンドルのクローズを試みる.
    /// </summary>
    public void Close(string tagName, bool isDependencies)
    {
        // Dependency holds are not counted down here; only Release or ReleaseTag drops them.
        if (!isDependencies)
        {
            m_tagOpen.Sub(tagName);
        }
    }
    private void close()
    {
    }
    private void closeAll()
    {
        if (m_assetBundle != null)
        {
            // Unload(true) also destroys objects loaded from the bundle.
            m_assetBundle.Unload(true);
            m_assetBundle = null;
        }
    }
    public void Unload()
    {
        if (m_assetBundle != null)
        {
            // Unload(false) frees bundle data but keeps loaded objects, so m_obj stays usable.
            m_assetBundle.Unload(false);
            m_assetBundle = null;
        }
    }

    public AppAssetBundle(AppAssetManager parent, string name, AppAssetDir dir, ulong checksum, uint size, bool isProtect)
        : base(parent, name, dir, checksum, size)
    {
        m_isProtect = isProtect;

        m_tagObject = new AppTagPointer(releaseObject);
        m_tagOpen = new AppTagPointer(close);
        m_tagDependencyOpen = new AppTagPointer(closeAll);
    }

    public override void Release()
    {
        m_tagObject.Clear();
        m_tagOpen.Clear();
        m_tagDependencyOpen.Clear();
    }

    public void ReleaseObject(string tagName)
    {
        m_tagObject.Sub(tagName);
    }

    /// <summary>
    ///  タグ指定開放.
    /// </summary>
    /// <param name="tagName">タグ名.</param>
    public void ReleaseTag(string tagName)
    {
        m_tagObject.Clear(tagName);
        m_tagOpen.Clear(tagName);
        m_tagDependencyOpen.Clear(tagName);
    }

    /// <summary>
    /// Unity Objectの開放.
    /// </summary>
    private void releaseObject()
    {
        if (m_obj == null)
        {
            return;
        }
        // The handler runs before the field is nulled and the object destroyed, so it can still
        // read Obj.
        SubObjectDel(this);
        SubObjectDel = null;
        UnityEngine.Object obj = m_obj;
        m_obj = null;
        // Passing true permits destroying an asset object, which bundle-loaded objects are.
        UnityEngine.Object.DestroyImmediate(obj, true);
        obj = null;
    }
}
