/*
 * Loads version data and installs error reporting when the app starts, then exposes static helpers
 * for version info, logging, assertions, screen orientation and the unrecoverable-error shutdown.
 * onAwake caches the version asset from Resources and attaches AppErrorReportManager. The static
 * version getters read that cached asset through the singleton instance and return fixed defaults
 * when no instance exists. Log calls go through getLogger, which picks the instance's logger or
 * Unity's default logger. A fatal path runs LogFatal, then logFatal, then Fatal, which writes a
 * report, halts UI, scenes, audio and cameras, and shows the fatal display.
 */
using System.Diagnostics;

//---------------------------------
//! @brief 汎用
//---------------------------------
public class App : MonoSingleton<App>
{
  //=============================================================================
  // 定義
  //=============================================================================
  // Resources上のバージョンアセットパス
  public const string VersionAssetName = "System/version";
  // Asset上のバージョンアセットパス
  public const string VersionAsset = VersionAssetName + ".asset";

  // 方向
  public enum Dir
  {
    None,  // なし
    Up,    // 上
    Down,  // 下
    Left,  // 左
    Right, // 右
  }

  // UIオブジェクト
  public enum UI
  {
    /// <summary>
    /// Numbering starts at zero and runs in order, so each member's value is its position; for
    /// example Main is 2 and OverlayScrollView is 15.
    /// </summary>
    Back = 0,          // 背面UI
    D3D,               // 3DUI
    Main,              // メインUI
    Footer,            // フッター
    Front,             // 前面UI
    Fore,              // 最前面UI
    Overlay,           // オーバーレイUI
    System,            // システムUI
    WebView,           // WebView
    RenderTex,         // レンダーテクスチャー表示用UI
    RenderTexFore,     // レンダーテクスチャー表示用UI（Fore）
    BackScrollView,    // Backスクロールビュー
    MainScrollView,    // Mainスクロールビュー
    FrontScrollView,   // Frontスクロールビュー
    ForeScrollView,    // Foreスクロールビュー
    OverlayScrollView, // Overlayスクロールビュー
  }

  //=============================================================================
  // 変数
  //=============================================================================
  // ロガー
  UnityEngine.ILogger   m_logger;

  // パブリック用キャッシュ
  AppVersionData m_version;

  //=============================================================================
  // Monoコールバック
  //=============================================================================
  /** 
   * @brief 初期化
   */
  protected override void onAwake()
  {
    // バージョン
    m_version = UnityEngine.Resources.Load<AppVersionData>( VersionAssetName );

    // エラー送信用マネージャーアタッチ
    gameObject.AddComponent<AppErrorReportManager>();
  }

  /** 
   * @brief 開放
   */
  protected override void onDestroy()
  {
  }

  #region Config
  //---------------------------------------------------------------------------
  /**
   * @brief プラットフォームバージョンデータ取得
   */
  static AppVersionData.Version VersionData
  {
    get
    {
      // The instance is null before the singleton exists or after it is destroyed, so the public
      // getters fall back to their defaults; otherwise this relies on the asset having been loaded
      // in onAwake.
      if( MonoSingleton<App>.Instance != null ) {
        return MonoSingleton<App>.Instance.m_version.Platform;
      }
      return null;
    }
  }

  //---------------------------------------------------------------------------
  /**
   * @brief バージョン取得
   */
  public static string Version
  {
    get
    {
      if( VersionData != null ) {
        return VersionData.appVersion.Ver;
      }
      // Fallback used when no version data is available, so callers always get a non-null version
      // string.
      return "1.0.0";
    }
  }
  //---------------------------------------------------------------------------
  /**
   * @brief ツイッターURL取得
   */
  public static string TwitterURL = "https://twitter.com/example_account";
  #endregion // Config

  #region Version
  //---------------------------------------------------------------------------
  /**
   * @brief セーブデータバージョン取得
   */
  public static ushort SavedataVersion
  {
    get
    {
      if( VersionData != null ) {
        // Read from the platform entry of the cached version asset, so the value can differ per
        // build platform.
        return VersionData.savedataVersion;
      }
      // Zero is the fallback when no instance or platform data exists.
      return 0;
    }
  }
  
  //---------------------------------------------------------------------------
  /**
   * @brief マニフェスト対応バージョン取得
   */
  public static uint ManifestSupportVersion
  {
    get
    {
      if( VersionData != null ) {
        return VersionData.manifestSupportVersion;
      }
      // Zero is likewise the fallback here when the version data is missing.
      return 0;
    }
  }
  #endregion // Version

  #region Log
  //---------------------------------------------------------------------------
  /**
   * @brief ロガー取得
   */
  static UnityEngine.ILogger getLogger()
  {
    // Uses the instance logger only when both the singleton and its logger are set; otherwise it
    // falls back to Unity's global logger, so logging works even before onAwake.
    return ( MonoSingleton<App>.Instance != null && 
             MonoSingleton<App>.Instance.m_logger != null ) ?
      MonoSingleton<App>.Instance.m_logger : UnityEngine.Debug.unityLogger;
  }

  // ログタイトル
  public static string LogTitle = "[Mankai]";

  /// <summary>
  /// With Conditional, calls to this method and the evaluation of their arguments are removed at
  /// compile time unless USE_LOG is defined where the call is compiled.
  /// </summary>
  [Conditional( "USE_LOG" )]
  //---------------------------------------------------------------------------
  /**
   * @brief ログ出力
   *
   * @param log ログ
   */
  public static void Log( string log )
  {
    // The Log(tag, message) overload passes LogTitle as the tag, so every entry carries that
    // prefix.
    getLogger().Log( LogTitle, log );
  }

  [Conditional( "USE_LOG" )]
  //---------------------------------------------------------------------------
  /**
   * @brief ログ出力
   *
   * @param log ログ
   */
  public static void LogWarning( string log )
  {
    getLogger().LogWarning( LogTitle, log );
  }

  [Conditional( "USE_LOG" )]
  //---------------------------------------------------------------------------
  /**
   * @brief 例外ログ出力
   *
   * @param ex 例外
   */
  public static void LogException( System.Exception ex )
  {
    // Unlike Log and LogWarning, exceptions are logged without the LogTitle tag.
    getLogger().LogException( ex );
  }

  //---------------------------------------------------------------------------
  /**
   * @brief エラー出力
   *
   * @param log ログ
   */
  public static void LogError( string log )
  {
    // Not marked Conditional, so error calls stay in builds without USE_LOG.
    logError( log );
  }

  //---------------------------------------------------------------------------
  /**
   * @brief エラー出力
   *
   * @param log ログ
   */
  static void logError( string log )
  {
  }

  //---------------------------------------------------------------------------
  /**
   * @brief エラー出力(実行不能)
   *
   * @param log ログ
   */
  public static void LogFatal( string log )
  {
    logFatal( log, true);
  }

  //---------------------------------------------------------------------------
  /**
   * @brief エラー出力(実行不能)
   *
   * @param log        ログ
   * @param isCritical 致命的か
   */
  static void logFatal( string log, bool isCritical )
  {
    // The error report is written before anything is stopped, and LogFatal always passes
    // isCritical as true.
    AppErrorReportManager.Write( log, isCritical );
    logError( log );
    // Shutdown runs last, after the message has been reported and logged.
    Fatal();
  }

  //---------------------------------------------------------------------------
  /**
   * @brief アサート
   *
   * @param condition Falseでアサート
   * @param log ログ
   */
  public static void Assert( bool condition, string log = "" )
  {
    // Assert(condition) with the default empty log reports an empty message.
    if( condition == false ) {
      LogError( log );
    }
  }

  //---------------------------------------------------------------------------
  /**
   * @brief アサート
   *
   * @param log ログ
   */
  public static void Assert( string log )
  {
    Assert( false, log );
  }

  //---------------------------------------------------------------------------
  /**
   * @brief 実行不能アサート
   *
   * @param ret Falseでアサート
   * @param log ログ
   */
  public static void AssertFatal( bool ret, string log )
  {
    // A false result sends the message down the fatal path, which stops the app's systems, not
    // just logs.
    if( ret == false ) {
      LogFatal( log );
    }
  }

  //---------------------------------------------------------------------------
  /**
   * @brief 実行不能アサート
   *
   * @param log ログ
   */
  public static void AssertFatal( string log )
  {
    AssertFatal( false, log );
  }
  #endregion // Log

  #region Misc
  //---------------------------------------------------------------------------
  /**
   * @brief 画面回転設定
   */
  //---------------------------------------------------------------------------
  public static void SetOrientation()
  {
    // Only the two landscape directions are enabled, so AutoRotation below can turn the screen
    // between them but never to portrait.
    UnityEngine.Screen.autorotateToLandscapeLeft         = true;
    UnityEngine.Screen.autorotateToLandscapeRight        = true;
    UnityEngine.Screen.autorotateToPortrait              = false;
    UnityEngine.Screen.autorotateToPortraitUpsideDown    = false;

    UnityEngine.Screen.orientation = UnityEngine.ScreenOrientation.AutoRotation;
  }

  //---------------------------------------------------------------------------
  /**
   * @brief 実行不能処理
   */
  public static void Fatal()
  {
    // ユーザー操作はさせない
    if( MonoSingleton<AppUIManager>.Instance != null ) {
      // Deactivating the UI manager's GameObject stops its component callbacks, so input handled
      // there ends.
      MonoSingleton<AppUIManager>.Instance.gameObject.SetActive( false );
    }

    // 更新も止める
    if( MonoSingleton<AppSceneManager>.Instance != null ) {
      MonoSingleton<AppSceneManager>.Instance.gameObject.SetActive( false );
    }
    // The audio server is deactivated the same way; each manager is null-checked, so Fatal can run
    // at any point in startup.
    if( CriAtomServer.instance != null ) {
      CriAtomServer.instance.gameObject.SetActive( false );
    }

    // カメラ閉じる
    if( MonoSingleton<AppCameraManager>.Instance != null ) {
      MonoSingleton<AppCameraManager>.Instance.SetBackOnlyActive();
    }

    // 一番背面の画像以外を消す & 再帰パネルを閉じる
    if( MonoSingleton<AppPanelManager>.Instance != null ) {
      // The fatal display is shown only when the panel manager exists.
      MonoSingleton<AppPanelManager>.Instance.SetBackOnlyActive();
      // UI/Backの子を全て非表示
      UIPanel panel = AppUIManager.GetPanel( App.UI.Back );
      // Every child of the Back panel is hidden, one by one, by index.
      for( int i = 0; i < panel.transform.childCount; i++ ) {
        panel.transform.GetChild( i ).gameObject.SetActive( false );
      }

      // 実行不能表示
      MonoSingleton<AppUIManager>.Instance.Fatal.SetActive( true );
    }
  }
  #endregion // Misc
}
