/*
 * Tracks one downloadable file under "Asset/resource/" by name, expected size and 64-bit FNV
 * checksum. Verify checks that the file exists, then its length, then its hash, and deletes any
 * copy that fails. It caches the passing file info, so later calls return at once until
 * ClearVerify or Destroy drops it. Download returns an already-finished request when Verify
 * passes; otherwise every caller joins one order per asset, registered with the parent manager,
 * until ClearOrder resets it.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;

/// <summary>
/// 全てのアセットの親クラス.
/// </summary>
public class AppAsset
{
    private string m_name;					// アセット名
    private AppAssetDir m_dir;				// ディレクトリ名（分割してダウンロードしたい場合）
    private ulong m_checksum;				// ハッシュ値
    private uint m_size;						// サイズ
    /// <summary>
    /// Non-null only after a successful Verify; IsFile, FullName and Filer all read it.
    /// </summary>
    private AppFileInfo m_fileInfo;			// ファイル情報
    protected AppAssetManager m_parent;		// 親クラス
    /// <summary>
    /// Shared by later Download calls so that repeated requests join one order.
    /// </summary>
    private AppAssetOrder.Order m_order;		// アセットのダウンロードオーダー

    /// <summary>
    /// Calls to these logging methods are dropped at build time unless the named symbol is defined.
    /// </summary>
    [Conditional("USE_LOG")]
    private static void logAsset_(string msg)
    {
    }
    [Conditional("USE_LOG")]
    public static void log_(string msg)
    {
    }
    [Conditional("USE_RESOURCE_LOG")]
    public static void Log(string msg)
    {
    }

    [Conditional("USE_LOG")]
    public static void LogWarning(string msg)
    {
    }


    const uint FNV_OFFSET_BASIS_32 = 2166136261U;				// FNV offsetBasis
    const ulong FNV_OFFSET_BASIS_64 = 14695981039346656037L;     // FNV offsetBasis
    const uint FNV_PRIME_32 = 16777619;          // FNV prime
    const ulong FNV_PRIME_64 = 1099511628211L;   // FNV prime

    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public AppAsset(AppAssetManager parent, string name, AppAssetDir dir, ulong checksum, uint size)
    {
        m_parent = parent;
        m_name = name;
        m_dir = dir;
        m_checksum = checksum;
        m_size = size;
    }

    public bool IsDestroyEntry { get; set; }

    /// <summary>
    /// ファイル名.
    /// </summary>
    protected AppFileInfo Filer { get { return m_fileInfo; } }
    /// <summary>
    /// ファイル名.
    /// </summary>
    public string Name { get { return m_name; } }
    /// <summary>
    /// フルパスファイル名.
    /// </summary>
    public string FullName { get { return m_fileInfo.FullName; } }
    /// <summary>
    /// ファイルサイズ.
    /// </summary>
    public uint Size { get { return m_size; } }
    /// <summary>
    /// ファイルアクセスできるか.
    /// </summary>
    public bool IsFile { get { return !(m_fileInfo == null); } }

    public void Destroy()
    {
        // Release runs first so subclasses drop their tag holds before the file is deleted.
        Release();

        if (m_name != null)
        {
            var filer = new AppFileInfo("Asset/resource/" + m_name);
            if (filer != null)
            {
                if (filer.Exists)
                {
                    filer.Delete();
                }
            }
        }
        m_fileInfo = null;
    }

    /// <summary>
    /// デストロイ.
    /// </summary>
    public virtual void Release()
    {

    }

    /// <summary>
    /// 差異チェック.
    /// </summary>
    public bool IsDiff(uint size, ulong checksum)
    {
        // True only when size and checksum both equal the stored values.
        return (m_size == size && m_checksum == checksum);
    }

    public void ClearVerify()
    {
        m_fileInfo = null;
    }
    /// <summary>
    /// 検証.
    /// </summary>
    public bool Verify()
    {
        if (m_fileInfo != null)
        {
            return true;
        }

        AppFileInfo filer;
        filer = new AppFileInfo("Asset/resource/" + m_name);
        if (!filer.Exists)
        {
            return false;
        }

        // サイズ確認
        if (m_size != (uint)filer.Length)
        {
            // Length is checked before reading, so a wrong-size file is deleted without hashing.
            filer.Delete();
            return false;
        }

        try
        {
            // ファイルを読む.
            using (FileStream f = filer.OpenRead())
            {
                long length = f.Length;

                // The whole file is read into one buffer, so memory use grows with asset size.
                byte[] buf = new byte[length];
                f.Read(buf, 0, (int)length);

                // ハッシュを取る.
                ulong checksum = AppAsset.GetFnv64(buf);
                if (checksum != m_checksum)
                {
                    filer.Delete();
                    return false;
                }
            }
        }
        catch (DirectoryNotFoundException)
        {
            // Read errors count as a corrupt file: the name is logged, the file deleted and false
            // returned.
            AppAsset.LogWarning(m_name);
            filer.Delete();

            return false;
        }
        catch (IOException)
        {
            AppAsset.LogWarning(m_name);
            filer.Delete();

            return false;
        }

        // Caching only after every check passes keeps m_fileInfo as proof of a verified file.
        m_fileInfo = filer;
        return true;
    }

    /// <summary>
    /// ダウンロードされているか.
    /// </summary>
    public bool IsDownloaded()
    {
        return Verify();
    }

    /// <summary>
    /// ダウンロード.
    /// </summary>
    public AppResourceManager.Request Download(string tagName, Action<String> finishDel)
    {
        if (tagName == null)
        {
            App.LogFatal("Download tagName null");
        }
        // すでにダウンロード済みならスルー
        if (IsDownloaded())
        {
            AppResourceManager.Request request;
            // The request is finished at once and the callback receives the name synchronously, so
            // callers handle both paths alike.
            request = new AppResourceManager.Request(() => { });
            request.Finish();
            if (finishDel != null)
            {
                finishDel(m_name);
            }
            return request;
        }

        if (m_order == null)
        {
            // 依存関係の解消とダウンロード
            m_order = new AppAssetOrder.Download(m_parent.Url, this);
            m_parent.AddOrder(m_order);
        }

        // Each caller gets its own request for its tag and callback.
        return m_order.Add(tagName, finishDel);
    }

    /// <summary>
    /// オーダークリア.
    /// </summary>
    public void ClearOrder()
    {
        m_order = null;
    }

    /// <summary>
    /// 32bitハッシュ取得.
    /// </summary>
    public static uint GetFnv32(byte[] buf)
    {
        uint hash32 = FNV_OFFSET_BASIS_32;
        for (int i = 0; i < buf.Length; i++)
        {
            // FNV-1 order: multiply by the prime, then XOR the byte, wrapping unsigned; an empty
            // array returns the offset basis 2166136261.
            hash32 = (FNV_PRIME_32 * hash32) ^ buf[i];
        }
        return hash32;
    }
    /// <summary>
    /// 64bitハッシュ取得.
    /// </summary>
    public static ulong GetFnv64(byte[] buf)
    {
        ulong hash64 = FNV_OFFSET_BASIS_64;
        for (int i = 0; i < buf.Length; i++)
        {
            // Same steps as GetFnv32 with the 64-bit constants; this is the hash Verify compares
            // with m_checksum.
            hash64 = (FNV_PRIME_64 * hash64) ^ buf[i];
        }
        return hash64;
    }
}
