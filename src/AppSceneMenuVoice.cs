/*
 * Runs the voice menu scene: Next sends a character id under the "chara_id" key, and FromNext
 * reads the same key into m_charaId. DownloadResource requests every prefab, music and voice data
 * path under TagName, and UnloadResource later removes the main view, releases that tag and
 * unloads the string categories. Init loads strings, hooks the shared StaticMenu back and top
 * actions to the main view's Out animation, instantiates the main prefab and starts the BGM.
 * UpdateStart then passes the character id to the view, so it must run after Init has set m_main.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AppSceneMenuVoice : AppScene<AppSceneMenuVoice>, IAppScene {
  #region    定数

  public const  string TagName    = "MenuVoice";
  private static readonly string PathMain = "Prefab/UI/Menu/Menu_Voice.prefab";

  private static readonly string PathFooter   = "Prefab/UI/Footer/CommonFooter.prefab";
  private static readonly string PathTitleBar = "Prefab/UI/Footer/CommonTitleBar.prefab";
  private static readonly string PathHeader   = "Prefab/UI/Footer/CommonHeader.prefab";

  private static readonly string PathDialogConfirm = "Prefab/UI/Menu/DialogContM_ConfirmTitle.prefab";

  /// <summary>
  /// Every path here is downloaded with TagName in DownloadResource, so releasing that tag covers
  /// all of them; only PathMain is instantiated, in initMain.
  /// </summary>
  public static string[] Path = {
                                  PathMain, PathFooter, PathTitleBar, PathHeader, PathDialogConfirm
                                };


  /// <summary>
  /// The same array is passed to LoadCategory in initString and to UnloadCategory in
  /// UnloadResource, so a category added here is both loaded and released.
  /// </summary>
  static FixedStringAppCategory.ID[] StringCategory = {
                                                        FixedStringAppCategory.ID.Exchange,
                                                        FixedStringAppCategory.ID.Menu,
                                                        FixedStringAppCategory.ID.Voice,
                                                        FixedStringAppCategory.ID.Event,
                                                        FixedStringAppCategory.ID.D_Event
                                                      };


  #endregion


  #region    Editing

  public GameObject Footer {
    get;
    private set;
  }

  public GameObject TitleBar {
    get;
    private set;
  }

  public GameObject Header {
    get;
    private set;
  }


  MenuVoiceMain m_main = null;

  /// <summary>
  /// -1 matches the default of Next, and the id stays -1 when FromNext gets null args or no
  /// chara_id entry.
  /// </summary>
  protected override void onAwake() {
    m_charaId = -1;
  }

  #endregion

  #region    受け渡し

  int m_charaId;

  const string KeyCharaId = "chara_id";


  /// <summary>
  /// Keys other than chara_id are ignored. The cast unboxes, so the value must be a boxed int or an
  /// InvalidCastException is thrown.
  /// </summary>
  public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args) {
    if (args == null) {
      return;
    }

    foreach (var arg in args) {
      switch (arg.Key) {
        case KeyCharaId:
          m_charaId = (int)arg.Value;
          break;
      }
    }
  }

  /// <summary>
  /// Packs the id into a one-entry argument array under KeyCharaId, the key FromNext switches on.
  /// </summary>
  public static void Next(int charaId_ = -1) {
    var args = new KeyValuePair<string, object>[]{
                                                   new KeyValuePair<string, object>(KeyCharaId, charaId_)
                                                 };
    AppSceneManager.Next(AppScreen.ScreenType.Menu_Voice_Chara, args);
  }

  public void FromJump(AppScreen.ScreenType screen) {
  }

  public void FromBack(int enumId) {
  }

  #endregion


  #region    リソースロード / アンロード

  /// <summary>
  /// All three download groups use TagName, which ties their lifetime to the ReleaseTags call in
  /// UnloadResource.
  /// </summary>
  public IEnumerator DownloadResource() {
    SysDownload.Download(Path, TagName);

    MonoSingleton<AppBgmManager>.Instance.MusicDownload();

    SysDownload.Download(MenuVoiceDataSelect.Paths(), TagName);
    SysDownload.Download(MenuVoiceDataList.Paths(),   TagName);

    yield return null;
  }

  /// <summary>
  /// Uses AppResourceManager instead of SysDownload but keeps TagName, so anything it loads is
  /// released with the rest of the scene.
  /// </summary>
  private void download(string path_) {
    AppResourceManager.Download(path_, TagName);
  }

  public void UnloadResource() {
    // m_main is null if the scene is unloaded before initMain ran.
    if (m_main != null) {
      m_main.Remove();
    }

    AppTagManager.ReleaseTags(TagName);

    SysString.UnloadCategory(StringCategory);
  }


  #endregion

  #region    Init

  /// <summary>
  /// initMenu can run before initMain because its lambdas read the m_main field only when invoked,
  /// by which time initMain has assigned it; the BGM starts one frame after the view is created.
  /// </summary>
  public IEnumerator Init() {
    MonoSingleton<StaticMenu>.Instance.AddBack();

    AppUICollider.On();

    var loadString = initString();
    // Steps the nested enumerator by hand so every value it yields passes through this coroutine.
    while (loadString.MoveNext()) {
      yield return loadString.Current;
    }

    initMenu();

    initMain();

    yield return null;

    MonoSingleton<AppBgmManager>.Instance.PlayStart(AppBgmManager.BgmType.Cue11);
  }

  IEnumerator initString() {
    var stringLoad = SysString.LoadCategory(StringCategory);
    while (stringLoad.MoveNext()) {
      yield return stringLoad.Current;
    }

    yield return true;
  }

  void initMenu() {
    // Back plays the view's Out animation and only then calls StaticMenu.Finish; the top-page
    // action likewise waits for Out before moving to Menu_Top.
    MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() => {
                                                          m_main.Out(MonoSingleton<StaticMenu>.Instance.Finish);
                                        });

    MonoSingleton<StaticMenu>.Instance.SetPageTop(() => {
                                                    m_main.Out(() => {
                                                                 AppSceneManager
                                                                   .Next(AppScreen.ScreenType.Menu_Top);
                                                    });
                                  });
  }

  void initMain() {
    // The instance is created under App.UI.Main with TagName, so it is freed with the scene's tag;
    // onAwake is called by hand right after GetComponent.
    var go = AppUIManager.CreateInstance(PathMain, App.UI.Main, TagName);
    m_main = go.GetComponent<MenuVoiceMain>();
    m_main.onAwake();
  }

  /// <summary>
  /// Passes -1 when no character id was supplied.
  /// </summary>
  public void UpdateStart() {
    m_main.onStart(m_charaId);
  }

  #endregion
}
