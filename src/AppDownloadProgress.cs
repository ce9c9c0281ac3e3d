/*
 * Shows download progress and a speed level on one of two displays, a short one or a long one
 * built by Init from the downloaded info asset. Static wrappers forward to the singleton, and
 * Current picks the display by m_type, so the long display stays current from Init until
 * UnloadResource. Each SetProgress call first updates the speed level from the byte count, then
 * passes it to the current display.
 */
using UnityEngine;

#region AppDownloadProgress
public class AppDownloadProgress : MonoSingleton<AppDownloadProgress>
{
    #region define

    //------ define ------
    private const float SecSpeedInterval = 0.5f;

    /// <summary>
    /// Byte limits for one 0.5-second window: under SpeedLv1 gives level 1, under SpeedLv2 level 2,
    /// under SpeedLv3 level 3, otherwise level 5.
    /// </summary>
    private const ulong SpeedLv1 = 8192;
    private const ulong SpeedLv2 = 12800;
    private const ulong SpeedLv3 = 24576;
    /// <summary>
    /// Seconds of unchanged size before the timeout dialog opens; after the shorter SecSpeedTimeout
    /// the reported speed drops to 0.
    /// </summary>
    public const float SecTimeout = 10.0f;
    private const float SecSpeedTimeout = 2.0f;

    #endregion

    #region variable

    //------ variable ------
    private DownloadProgressLong m_long;
    private DownloadProgressShort m_short;

    private enum DownloadType
    {
        Short,
        Long,
    }

    private DownloadType m_type;

    private DownloadInfoScriptableObject m_dataInfo;

    private int m_speed;
    private int m_speedLv;
    private float m_secSpeed;
    private float m_secTimeout;
    private float m_secSpeedTimeout;
    private float m_oldSec;
    private ulong m_totalSize;
    private ulong m_oldSize;
    private ulong m_timeoutSize;

    #endregion

    public static bool IsLong { get { return (Instance.m_long != null); } }

    #region accessor

    //------ accessor ------
    static private DownloadProgress Current
    {
        get
        {
            DownloadProgress current;
            if (Instance.m_type == DownloadType.Short) current = Instance.m_short;
            else current = Instance.m_long;
            return current;
        }
    }

    #endregion

    #region message
    protected override void onAwake()
    {
        m_speedLv = 3;
        m_speed = m_speedLv;
    }

    //------ method ------
    #endregion

    public static AppResourceManager.Request DownloadAsset(string tagName)
    {
        return AppResourceManager.Download
            (DownloadInfoScriptableObject.AssetPath, tagName, (path) =>
            {
                // Init and DownloadAssetLong read m_dataInfo, so this download must finish before
                // they run.
                Instance.m_dataInfo = AppResourceManager.Load<DownloadInfoScriptableObject>(path, tagName);
            });
    }

    public static void DownloadAssetLong(string tagName)
    {
        if (Instance != null && Instance.m_dataInfo != null)
        {
            DownloadProgressLong.DownloadAssetLong(Instance.m_dataInfo, tagName);
        }
    }

    public void Create(string tagName)
    {
        m_short = DownloadProgressShort.Create(tagName);
    }

    public void Delete()
    {
        m_short.Off();
        m_short = null;
    }

    public static void UnloadResource()
    {
        AppIdleTimerDisabled.Off();
        Instance.unloadResource();
    }

    private void unloadResource()
    {
        if (m_long != null)
        {
            Current.Off();
            m_long.Resource();
            m_long = null;
        }

        m_type = DownloadType.Short;
    }

    public static void Init(string tagName, System.Action finishDel, System.Action downloadDel)
    {
        AppIdleTimerDisabled.On();
        Instance.init(tagName, finishDel, downloadDel);
    }

    private void init(string tagName, System.Action finishDel, System.Action downloadDel)
    {
        // An existing long display is unloaded first, which also sets m_type back to Short;
        // otherwise a visible short display is turned off.
        if (m_long != null) unloadResource();
        else if (IsOn) Current.Off();
        m_type = DownloadType.Long;
        m_long = DownloadProgressLong.Create(m_dataInfo, tagName);
        m_long.Init(m_dataInfo, tagName, finishDel, downloadDel);
    }

    public static void DownloadStart()
    {
        Instance.downloadStart();
    }

    private void downloadStart()
    {
        m_long.DownloadStart();
    }

    public static void OnShort()
    {
        AppIdleTimerDisabled.On();
        Instance.onShort();
    }

    private void onShort()
    {
        if (m_type != DownloadType.Long) m_type = DownloadType.Short;
    }

    public static void SetProgress(AppAssetOrder.Info info)
    {
        Instance.setProgress(info);
    }

    private void setProgress(AppAssetOrder.Info info)
    {
        updateSpeed(info.totalSize, info.totalSizeMax);

        Current.SetProgress(info, m_speed);
    }

    public static void Off()
    {
        AppIdleTimerDisabled.Off();

        // The long display is left on here; only UnloadResource removes it.
        if (Instance.m_type != DownloadType.Long) Current.Off();
    }

    public static bool IsOn { get { return Current.IsOn; } }

    /// <summary>
    /// ダウンロードサイズからスピードを計算
    /// lv1～Lv5(5は非表示)
    /// </summary>
    private void updateSpeed(ulong size, ulong sizeMax)
    {
        float sec = AppTime.realtimeSinceStartup;
        float deltaSec = sec - m_oldSec;
        m_oldSec = sec;

        // Real time between calls fills the 0.5-second window, while the timeout counters below
        // add AppTime.deltaTime per call.
        m_secSpeed += deltaSec;

        if (m_secSpeed >= SecSpeedInterval)
        {
            m_secSpeed = 0.0f;

            // A limit counts only when the whole download exceeds it: 10000 bytes in the window
            // with sizeMax 1000000 gives level 2, but with sizeMax 9000 every test fails and gives
            // level 5.
            if (m_totalSize < SpeedLv1 && SpeedLv1 < sizeMax)
            {
                m_speedLv = 1;
            }
            else if (m_totalSize < SpeedLv2 && SpeedLv2 < sizeMax)
            {
                m_speedLv = 2;
            }
            else if (m_totalSize < SpeedLv3 && SpeedLv3 < sizeMax)
            {
                m_speedLv = 3;
            }
            else
            {
                m_speedLv = 5;
            }

            m_totalSize = 0;
        }
        else
        {
            // size is a running total, so only its growth since the last call is added; while
            // m_oldSize is 0, as after ResetSpeed, size is added whole.
            if (m_oldSize > 0)
            {
                if (size > m_oldSize)
                {
                    m_totalSize += (size - m_oldSize);
                }
            }
            else
            {
                m_totalSize += size;
            }

            m_oldSize = size;
        }

        bool updateSpeedTimeout = false;


        // Both counters compare against the previous call's size, so m_timeoutSize is updated only
        // after both checks.
        if (m_timeoutSize != size)
        {
            m_secTimeout = 0.0f;
        }
        else
        {
            //エラーが発生してたらタイムアウトしない
            if (DialogResourceError.IsActive)
            {
                m_secTimeout = 0.0f;
            }
            else
            {
                m_secTimeout += AppTime.deltaTime;
                if (m_secTimeout >= SecTimeout)
                {
                    m_secTimeout = 0.0f;
                    AppResource.OpenErrorDialog(AppResource.ErrorType.TimeOut, "ClientTimeOut");
                }
            }
        }

        if (m_timeoutSize != size)
        {
            m_secSpeedTimeout = 0.0f;
        }
        else
        {
            m_secSpeedTimeout += AppTime.deltaTime;
            if (m_secSpeedTimeout >= SecSpeedTimeout)
            {
                // Clamped at the limit; the speed stays 0 until size changes.
                m_secSpeedTimeout = SecSpeedTimeout;
                updateSpeedTimeout = true;
            }
        }

        m_timeoutSize = size;

        if (updateSpeedTimeout)
        {
            m_speed = 0;
        }
        else
        {
            m_speed = m_speedLv;
        }
    }

    /// <summary>
    /// Restores the start state before a new download, with m_oldSec set to now so earlier time
    /// does not enter the first window.
    /// </summary>
    public void ResetSpeed()
    {
        m_oldSec = AppTime.realtimeSinceStartup;
        m_oldSize = 0;
        m_secTimeout = 0.0f;
        m_timeoutSize = 0;
        m_secSpeedTimeout = 0.0f;
        
        m_speedLv = 3;
        m_speed = m_speedLv;
        m_secSpeed = 0.0f;
        m_totalSize = 0;
    }
}
#endregion
