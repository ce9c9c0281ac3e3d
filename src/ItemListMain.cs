/*
 * Drives the item list screen. Init adds the dialog managers, prepares the navigator voice cue
 * sheet, hooks the static menu's back and top buttons, and sets up the window, character
 * animation, title bar and tabs. OnStart then plays the in animations and starts the voice once
 * the character has entered. EndScene plays the out animations, then stops the voice and runs the
 * caller's action only after the window finishes. The current screen type is kept in step with the
 * window through the changeScreen callback.
 */
using System;
using UnityEngine;

/// <summary>
/// アイテム一覧の全メイン処理を司る.
/// </summary>
public class ItemListMain : MonoAutoHierarchy
{
    [SerializeField]
    private ItemListWindow m_window = null;

    [SerializeField]
    private CommonTab m_tab = null;

    [SerializeField]
    private ItemListChara m_chrAnime = null;
    [SerializeField]
    private CommonAnimatorObject m_info = null;

    // アイテム説明のボイスキュー.
    private const string VoiceCueNum = "3";

    protected override void Reset()
    {
        base.Reset();

        this.setHierarchy(out m_tab, "Ctrl_TabR");
        this.setHierarchy(out m_window, "Ctrl_Window");
        this.setHierarchy(out m_chrAnime, "Ctrl_Chr");
        this.setHierarchy(out m_info, "Ctrl_Info");
    }

    private AppSceneItemList.ItemListType    m_currentScreen;
    private SysSound.CueSheetInfo            m_cueSheetInfo;
    private AppCueSheet                      m_cueSheet;

    /// <summary>
    /// アイテムリストの初期化処理を行う.
    /// </summary>
    /// <param name="screenType">起動時の画面.</param>
    public void Init(AppSceneItemList.ItemListType screenType = AppSceneItemList.ItemListType.Param)
    {
        // ダイアログコントローラの追加.
        gameObject.AddComponent<ItemListDialogManager>();
        gameObject.AddComponent<UIDialogRecoverManager>();

        // 引数として渡される値などを保持.
        m_currentScreen = screenType;

        // ナビゲーターボイスの読み込み.
        m_cueSheetInfo = SysSound.GetNaviVoice();

        // キューシートの作成.
        m_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(
            m_cueSheetInfo.cueSheetName
            , false
            , m_cueSheetInfo.cueSheetPath);

        // 戻るボタンの登録.
        MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() =>
        {
            // シーンが終了したら静的メニューボタンを非表示にする.
            EndScene(() => { MonoSingleton<StaticMenu>.Instance.Finish(); });

        });

        // The top button ends the scene as back does, then also moves to the menu top screen.
        MonoSingleton<StaticMenu>.Instance.SetPageTop(() =>
        {
            EndScene(() => 
            {
                MonoSingleton<StaticMenu>.Instance.Finish();
                AppSceneManager.Next(AppScreen.ScreenType.Menu_Top);
            });
        });

        // ウィンドウ初期化.
        m_window.Init(m_currentScreen, changeScreen);
        // キャラアニメ初期化.
        m_chrAnime.Init();

        setTitleBar();
        initTab();
    }

    /// <summary>
    /// タブの初期化処理.
    /// </summary>
    private void initTab()
    {
        var list = m_window.ItemListBases;
        int count       = list.Count;

        for (int i = 0; i < count; i++)
        {
            ItemListBase itemList = list[i];
            // Tab index i is bound to the i-th window list, so tab order must match ItemListBases
            // order; itemList is a fresh local on each pass, so each closure keeps its own list.
            m_tab.SetDelegate(i, (state) =>
            {
                m_window.OnTab(itemList);
            });
        }
    }

    public void OnStart()
    {
        m_tab.In();
        // The tab to highlight is chosen by the numeric value of the current screen type.
        m_tab.EnableColor((int)m_currentScreen, true);
        m_window.In();
        m_info.In();

        // キャラアニメの再生.
        m_chrAnime.In(() =>
        {
            AppUICollider.Off();
            // 遷移直後は再生する.
            startSound();
        });
    }

    /// <summary>
    /// 終了前処理
    /// </summary>
    public void EndScene(Action finishDel = null)
    {
        m_tab.Out();
        m_chrAnime.Out();
        m_info.Out();

        // Stopping the voice and running finishDel wait for the window's out animation, so the
        // static menu is finished and any scene change happens after it.
        m_window.Out(() =>
        {
            // ボイスの停止
            stopSound();

            if (finishDel != null)
            {
                finishDel();
            }
        });
    }

    private void startSound()
    {
        // システムボイスの機能がオフの場合は何もしない.
        if (SysOption.IsOptionSystemVoice == false)
        {
            return;
        }

        m_cueSheet.playVoice(VoiceCueNum, null);
    }

    private void stopSound()
    {
        // The cue sheet is stopped only while the explanation cue is playing; otherwise nothing is
        // done.
        if (m_cueSheet.getCueState(VoiceCueNum) == CriAtomExPlayback.Status.Playing)
        {
            m_cueSheet.stop();
        }
    }

    /// <summary>
    /// 画面を変更する.
    /// </summary>
    /// <param name="screenItem">処理を抽象化したクラス.</param>
    private void changeScreen(ItemListBase screenItem)
    {
        // Only the type is stored, because the window has already switched the visible list before
        // calling this.
        m_currentScreen = screenItem.GetScreenType();
    }

    /// <summary>
    /// タイトルバーの設定を行う.
    /// </summary>
    private void setTitleBar()
    {
        MonoSingleton<StaticMenu>.Instance.SetTitleBarText(
            SysString.GetItemList(FixedStringAppStringItemList.ID.It_Title01),
            SysString.GetItemList(FixedStringAppStringItemList.ID.It_Title01_FlowText01),
            SysString.GetItemList(FixedStringAppStringItemList.ID.It_Title01_FlowText02),
            SysString.GetItemList(FixedStringAppStringItemList.ID.It_Title01_FlowText03));
    }
}
