/*
 * Drives a story-selection screen whose panels (Main, Back, Mini and Event, each in two levels,
 * plus one panel shared by Cross and Camp) are built on first use and swapped with in/out
 * animations. OnAwake must run before OnStart: it picks the starting page from storyInitial, hides
 * all panels, builds that one and may reopen a second-level list from storyInitialId. Tab clicks,
 * title-bar back and panel drill-downs all reach mainPanelIn, which chains through
 * m_windowOutAction so the shown panel plays out before the next plays in. Page type and animation
 * names are shared through AppScene<AppSceneStory>.Instance, and NextScene leaves for the story
 * player.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Comm;
using Comm.Core;
using Comm.Core.Api;
using Comm.Core.Api.GenericObjects;
using Comm.Core.Api.GenericObjects.Others;
using PrideRia;

/// <summary>
/// Defines no Unity message methods such as Awake or Start; OnAwake and OnStart here run only when
/// something calls them, and the panels, sort buttons and tab bar are assigned in the Inspector.
/// </summary>
public class StorySelectMain : MonoBehaviour
{
    [SerializeField] private GameObject m_anchorT;
    [SerializeField] private GameObject m_anchorC;

    /// <summary>
    /// Each flag is set to true the first time generatePanel builds the matching panel and is never
    /// cleared here, so every panel is built at most once; panelReturn reads them to decide whether
    /// a loading effect and a build are needed.
    /// </summary>
    private bool m_main01Flag;
    private bool m_main02Flag;
    private bool m_back01Flag;
    private bool m_back02Flag;
    private bool m_mini01Flag;
    private bool m_mini02Flag;
    /// <summary>
    /// Shared by the Cross and Camp pages, which both use the single m_storyCtrlCross panel.
    /// </summary>
    private bool m_crossFlag;
    private bool m_event01Flag;
    private bool m_event02Flag;

    /// <summary>
    /// Sort buttons that mainPanelIn plays in and out together with their panel; Back01 and Mini01
    /// have none. m_StoryCtrlSortBtnEvent03 is shared by Event01 and Event02 and tracks its own
    /// shown state in SortBtnEvent03Flag, so it stays on screen while moving between those two
    /// pages.
    /// </summary>
    [SerializeField] private StoryCtrlSortBtnMain01 m_storyCtrlSortBtnMain01;
    [SerializeField] private StoryCtrlSortBtnMain02 m_storyCtrlSortBtnMain02;
    [SerializeField] private StoryCtrlSortBtnBack02 m_storyCtrlSortBtnBack02;
    [SerializeField] private StoryCtrlSortBtnMini02 m_storyCtrlSortBtnMini02;
    [SerializeField] private StoryCtrlSortBtnCross m_StoryCtrlSortBtnCross;
    [SerializeField] private StoryCtrlSortBtnEvent01 m_StoryCtrlSortBtnEvent01;
    [SerializeField] private StoryCtrlSortBtnEvent02 m_StoryCtrlSortBtnEvent02;
    [SerializeField] private StoryCtrlSortBtnEvent03 m_StoryCtrlSortBtnEvent03;

    /// <summary>
    /// Tab bar; OnAwake hands it tabClick, and its sprite is switched to match the current page in
    /// OnAwake, in the setXxx02 coroutines and after each panel finishes playing in.
    /// </summary>
    [SerializeField] private StoryCtrlTabR m_storyCtrlTabR;

    /// <summary>
    /// Content panels, all hidden in OnAwake; generatePanel activates and initialises each on first
    /// use, and mainPanelIn shows and hides them with SetActive around their animations.
    /// </summary>
    [SerializeField] private StoryCtrlMain01 m_storyCtrlMain01;
    [SerializeField] private StoryCtrlMain02 m_storyCtrlMain02;
    [SerializeField] private StoryCtrlBack01 m_storyCtrlBack01;
    [SerializeField] private StoryCtrlBack02 m_storyCtrlBack02;
    [SerializeField] private StoryCtrlMini01 m_storyCtrlMini01;
    [SerializeField] private StoryCtrlMini02 m_storyCtrlMini02;
    [SerializeField] private StoryCtrlCross m_storyCtrlCross;
    [SerializeField] private StoryCtrlEvent01 m_storyCtrlEvent01;
    [SerializeField] private StoryCtrlEvent02 m_storyCtrlEvent02;

    /// <summary>
    /// Holds the action that plays the currently shown panel out and then runs the action passed to
    /// it. OnAwake sets it to run the passed action at once, since no panel is shown yet; each
    /// mainPanelIn call invokes it and then replaces it with one for its own panel.
    /// OnOutSetBeginDelegate passes StaticMenu's Finish through it.
    /// </summary>
    private Action<System.Action> m_windowOutAction;

    /// <summary>
    /// Title group last sent to the title bar by setTitleBar (1 Main, 2 Back, 3 Event, 4 Mini, 5
    /// Cross/Camp); it stays 0 until the first send.
    /// </summary>
    private int m_titleNum = 0;
    /// <summary>
    /// Group id passed to Refresh when Back01 or Mini01 plays in. setListBack02 and setListMini02
    /// store their groupId here, and panelReturn resets it to 1 when entering Back01 or Mini01 from
    /// outside that pair, so coming back from a second-level page reopens the same group.
    /// </summary>
    private int m_pageId = 1;

    /// <summary>
    /// Built by NextScene; both lock input and open the Story_Game screen with the same parameters
    /// except storySoundDL, which is 1 in m_actionDlTrue and 0 in m_actionDlFalse.
    /// </summary>
    private Action m_actionDlTrue;
    private Action m_actionDlFalse;

    // dialog
    UIDialog m_uiDialog;
    /// <summary>
    /// Replaced by a newly created dialog on every inDialogReward call.
    /// </summary>
    UIDialogReward m_uiDialogReward;
    /// <summary>
    /// Created once by inDialogSimple and reused afterwards; only its title, text and In animation
    /// change on later calls.
    /// </summary>
    UIDialogSimple m_uiDialogSimple;

    //--------------------------------------------------
    public delegate IEnumerator tabClickDelegate(AppSceneStory.StoryPageType storyPageType);

    /// <summary>
    /// Stepped by its caller: registers tabClick, chooses the starting page, hides all panels,
    /// yields through generatePanel for that page, then restores a second-level list, sets the tab
    /// sprite and seeds m_windowOutAction. The panel must be built before checkInitialDisplay runs,
    /// because the setList methods it calls fill panels that generatePanel set up.
    /// </summary>
    public IEnumerator OnAwake()
    {
        m_storyCtrlTabR.OnAwake(tabClick);

        // Maps the storyInitial number to the starting page; 0 and 1 both give Main01, 10 gives
        // Camp, and any number outside 0 to 10 falls back to Main01.
        switch (AppScene<AppSceneStory>.Instance.storyInitial)
        {
            case 0:
                AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.Main01;
                break;

            case 1:
                AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.Main01;
                break;

            case 2:
                AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.Back01;
                break;

            case 3:
                AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.Event01;
                break;

            case 4:
                AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.Mini01;
                break;

            case 5:
                AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.Cross;
                break;

            case 6:
                AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.Main02;
                break;

            case 7:
                AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.Back02;
                break;

            case 8:
                AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.Event02;
                break;

            case 9:
                AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.Mini02;
                break;

            case 10:
                AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.Camp;
                break;

            default:
                AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.Main01;
                break;

        }


        // Group paging starts at 1 before any list is restored; checkInitialDisplay may overwrite
        // it through setListBack02 or setListMini02.
        m_pageId = 1;

        // Every panel starts hidden; generatePanel activates only the one it builds, so panels not
        // yet built stay off.
        m_storyCtrlMain01.gameObject.SetActive(false);
        m_storyCtrlMain02.gameObject.SetActive(false);
        m_storyCtrlBack01.gameObject.SetActive(false);
        m_storyCtrlBack02.gameObject.SetActive(false);
        m_storyCtrlMini01.gameObject.SetActive(false);
        m_storyCtrlMini02.gameObject.SetActive(false);
        m_storyCtrlCross.gameObject.SetActive(false);
        m_storyCtrlEvent01.gameObject.SetActive(false);
        m_storyCtrlEvent02.gameObject.SetActive(false);

        // The nested enumerator is stepped by hand and each value is passed up, so whatever drives
        // OnAwake also drives the build, and OnAwake does not go on until the panel is ready.
        var e = generatePanel(AppScene<AppSceneStory>.Instance.storyPageType);
        while (e.MoveNext())
        {
            yield return e.Current;
        }

        // 初期表示のチェック
        checkInitialDisplay();

        // ホームボタンの表示を切替
        m_storyCtrlTabR.SetSprite(AppScene<AppSceneStory>.Instance.storyPageType);

        // ルートに飛ばす為の初期化
        m_windowOutAction = (action_) => { action_(); };

        yield return true;
    }

    /// <summary>
    /// Must follow OnAwake, since mainPanelIn calls m_windowOutAction. Outside the tutorial it
    /// first shows a reward dialog for pending item events, then plays the starting panel in and
    /// plays the tab bar in, whose finish callback starts the tutorial step and unlocks input.
    /// firstFlag_ is true because OnAwake already recorded this page, so mainPanelIn would
    /// otherwise return early.
    /// </summary>
    public void OnStart()
    {
        // チュートリアル！
        bool storyTutorialFlag = AppScene<AppSceneStory>.Instance.storyTutorialInfo.tutorialFlag;
        // The reward dialog is shown only when the tutorial flag is off and at least one item
        // event exists; a null or empty list shows nothing.
        if (!storyTutorialFlag)
        {
            if ((AppScene<AppSceneStory>.Instance.itemEventInfos != null) && AppScene<AppSceneStory>.Instance.itemEventInfos.Count > 0)
            {
                List<ItemEventInfoRoot.ItemEventInfoRootObject> itemEventInfoList = AppScene<AppSceneStory>.Instance.itemEventInfos;
                int get_ = 0;
                int iEC = itemEventInfoList.Count;
                // Sums num over the events whose first item_event_info entry has type 1. Example:
                // first entries with types 1, 2, 1 and nums 3, 5, 4 give get_ = 3 + 4 = 7.
                for (int i = 0; i < iEC; ++i)
                {
                    // Only element 0 of each event's item_event_info is read, so each event must
                    // have at least one entry.
                    ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject itemEventInfo = itemEventInfoList[i].item_event_info[0];
                    if (itemEventInfo.type == 1)
                    {
                        get_ += itemEventInfo.num;
                        continue;
                    }
                }
                // The dialog's item type and option come from the first event only, while the
                // count is the type-1 total from the loop.
                ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject itemEff = itemEventInfoList[0].item_event_info[0];
                inDialogReward(itemEff.type ,itemEff.option_id, get_);
            }
        }

        // パネル表示
        mainPanelIn(AppScene<AppSceneStory>.Instance.storyPageType, () => { }, true);
        // ホームボタン（アニメーション）
        m_storyCtrlTabR.In(
            AppScene<AppSceneStory>.Instance.inAnimationName,
            (GameObject go) =>
            {
                // チュートリアル
                AppScene<AppSceneStory>.Instance.storyTutorialInfo.inAction();
                // 操作禁止解除
                AppUICollider.Off();
            },
            null);
    }

    // 閉じる処理
    public void OnOutSetBeginDelegate()
    {
        // 操作禁止
        AppUICollider.On();

        // The out closure stored by mainPanelIn reads outAnimationName when it runs, so the name
        // is set before m_windowOutAction is called below.
        AppScene<AppSceneStory>.Instance.outAnimationName = "Out";
        // With the page set to none, the out closure takes its default branch and also plays the
        // shared Event03 sort button out if it is showing.
        AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.none;
        // ホームボタン（アニメーション）
        m_storyCtrlTabR.Out(AppScene<AppSceneStory>.Instance.outAnimationName);

        // 表示しているパネルから捌けさせて破棄するデリゲート登録
        m_windowOutAction(MonoSingleton<StaticMenu>.Instance.Finish);
    }

    // メイン画面に戻す設定
    public void OnOutSetPageTop()
    {
        // Already on the top page, so there is nothing to animate.
        if (AppScene<AppSceneStory>.Instance.storyPageType == AppSceneStory.StoryPageType.Main01)
        {
            return;
        }

        // 操作禁止
        AppUICollider.On();

        // Page-top returns use the In/Out animation pair; clearing the page to none makes the
        // stored out closure also retire the Event03 sort button if it is shown.
        AppScene<AppSceneStory>.Instance.inAnimationName = "In";
        AppScene<AppSceneStory>.Instance.outAnimationName = "Out";
        AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.none;

        // StartCoroutine runs panelReturn synchronously up to its first yield, so when Main01 is
        // already built, mainPanelIn is reached before the next line runs.
        StartCoroutine(panelReturn(AppSceneStory.StoryPageType.Main01));

        // 操作禁止解除
        AppUICollider.Off();
    }

    /// <summary>
    /// Tab switches use the On/Off animation pair, whereas page-top and title-bar returns use
    /// In/Out; StaticMenu's delegate is cleared before the swap starts.
    /// </summary>
    private IEnumerator tabClick(AppSceneStory.StoryPageType storyPageType)
    {
        AppScene<AppSceneStory>.Instance.inAnimationName = "On";
        AppScene<AppSceneStory>.Instance.outAnimationName = "Off";

        // PaneOutOnlyTransition完了を止める
        MonoSingleton<StaticMenu>.Instance.ClearDelegate();

        StartCoroutine(panelReturn(storyPageType));
        yield return true;
    }

    /// <summary>
    /// Registers with StaticMenu where the title bar's back action leads: each second-level page
    /// maps to its first-level page (Main02 to Main01, Back02 to Back01, Event02 to Event01, Mini02
    /// to Mini01), and any other type maps to Main01. The target is captured at registration, and
    /// the closure restores the In/Out pair before starting panelReturn. The setList methods call
    /// this for each second-level page they fill.
    /// </summary>
    public void TitleBarReturn(AppSceneStory.StoryPageType storyPageType)
    {
        AppSceneStory.StoryPageType backStoryPageType_ = AppSceneStory.StoryPageType.Main01;

        switch (storyPageType)
        {
            case AppSceneStory.StoryPageType.Main02:
                backStoryPageType_ = AppSceneStory.StoryPageType.Main01;
                break;

            case AppSceneStory.StoryPageType.Back02:
                backStoryPageType_ = AppSceneStory.StoryPageType.Back01;
                break;

            case AppSceneStory.StoryPageType.Event02:
                backStoryPageType_ = AppSceneStory.StoryPageType.Event01;
                break;

            case AppSceneStory.StoryPageType.Mini02:
                backStoryPageType_ = AppSceneStory.StoryPageType.Mini01;
                break;
        }

        MonoSingleton<StaticMenu>.Instance.AddDelegate(() =>
        {
            AppScene<AppSceneStory>.Instance.inAnimationName = "In";
            AppScene<AppSceneStory>.Instance.outAnimationName = "Out";

            StartCoroutine(panelReturn(backStoryPageType_));
        });
    }
    /// <summary>
    /// Moves to a page, first building its panel under a loading effect when needed, then hands off
    /// to mainPanelIn. Main01, the second-level pages and any unlisted type fall into the first
    /// branch, so m_main01Flag alone decides whether they get built here. action_ is passed on and
    /// runs when the new panel finishes playing in.
    /// </summary>
    private IEnumerator panelReturn(AppSceneStory.StoryPageType storyPageType, System.Action action_ = null)
    {
        bool m_flag = false;
        
        switch (storyPageType)
        {
            // 0 -----
            case AppSceneStory.StoryPageType.Main01:
            case AppSceneStory.StoryPageType.Main02:
            case AppSceneStory.StoryPageType.Back02:
            case AppSceneStory.StoryPageType.Event02:
            case AppSceneStory.StoryPageType.Mini02:
            default:
                m_flag = m_main01Flag;
                break;
            // 1 -----
            case AppSceneStory.StoryPageType.Back01:
                // Checked before mainPanelIn changes storyPageType. Coming from Back01 or Back02
                // keeps m_pageId (for example 3 after setListBack02 with group 3, so Back01
                // refreshes group 3); coming from any other page resets it to 1.
                if ((AppScene<AppSceneStory>.Instance.storyPageType != AppSceneStory.StoryPageType.Back01) &&
                    (AppScene<AppSceneStory>.Instance.storyPageType != AppSceneStory.StoryPageType.Back02))
                {
                    m_pageId = 1;
                }
                m_flag = m_back01Flag;
                break;
            // 2 -----
            case AppSceneStory.StoryPageType.Event01:
                m_flag = m_event01Flag;
                break;
            // 3 -----
            case AppSceneStory.StoryPageType.Mini01:
                // Same rule for the Mini pair: m_pageId survives moves between Mini01 and Mini02
                // and resets to 1 when coming from elsewhere.
                if ((AppScene<AppSceneStory>.Instance.storyPageType != AppSceneStory.StoryPageType.Mini01) &&
                    (AppScene<AppSceneStory>.Instance.storyPageType != AppSceneStory.StoryPageType.Mini02))
                {
                    m_pageId = 1;
                }
                m_flag = m_mini01Flag;
                break;
            // 5 -----
            case AppSceneStory.StoryPageType.Cross:
            case AppSceneStory.StoryPageType.Camp:
                m_flag = m_crossFlag;
                break;
        }

        // Only an unbuilt panel shows the loading effect; an already built one goes straight to
        // mainPanelIn in the same step.
        if (!m_flag)
        {
            // ローディングエフェクト
            AppLoading.On();
            var e = generatePanel(storyPageType);
            while (e.MoveNext())
            {
                yield return e.Current;
            }
            // ローディングエフェクト
            AppLoading.Off();
        }

        mainPanelIn(storyPageType, action_);

        yield return true;
    }

    /// <summary>
    /// Builds the panel for a page once: sets its flag, activates it and calls its OnAwake with its
    /// sort button and the callbacks it may use (a setXxx02 coroutine to open a second-level list,
    /// inDialogSimple for messages). Back01, Mini01 and Cross return enumerators that are stepped
    /// inline, while the others finish at once. Main01 and Event01 also fill their list here;
    /// second-level lists are filled later by the setList methods. Unlisted types such as none
    /// build nothing.
    /// </summary>
    private IEnumerator generatePanel(AppSceneStory.StoryPageType storyPageType_)
    {
        switch (storyPageType_)
        {
            // 0 -----
            case AppSceneStory.StoryPageType.Main01:
                if (!m_main01Flag)
                {
                    // The flag is set before any waiting, so a second call for the same page made
                    // while this one is still yielding skips the build.
                    m_main01Flag = true;
                    m_storyCtrlMain01.gameObject.SetActive(true);
                    m_storyCtrlMain01.OnAwake(m_storyCtrlSortBtnMain01, setMain02, inDialogSimple);
                    m_storyCtrlMain01.SetList();
                }
                break;
            // 1 -----
            case AppSceneStory.StoryPageType.Main02:
                if (!m_main02Flag)
                {
                    m_main02Flag = true;
                    m_storyCtrlMain02.gameObject.SetActive(true);
                    m_storyCtrlMain02.OnAwake(m_storyCtrlSortBtnMain02, inDialogSimple);
                }
                break;
            // 2 -----
            case AppSceneStory.StoryPageType.Back01:
                if (!m_back01Flag)
                {
                    m_back01Flag = true;
                    m_storyCtrlBack01.gameObject.SetActive(true);
                    var e = m_storyCtrlBack01.OnAwake(setBack02);
                    while (e.MoveNext())
                    {
                        yield return e.Current;
                    }
                }
                break;
            // 3 -----
            case AppSceneStory.StoryPageType.Back02:
                if (!m_back02Flag)
                {
                    m_back02Flag = true;
                    m_storyCtrlBack02.gameObject.SetActive(true);
                    m_storyCtrlBack02.OnAwake(m_storyCtrlSortBtnBack02, inDialogSimple);
                }
                break;
            // 4 -----
            case AppSceneStory.StoryPageType.Mini01:
                if (!m_mini01Flag)
                {
                    m_mini01Flag = true;
                    m_storyCtrlMini01.gameObject.SetActive(true);
                    var e = m_storyCtrlMini01.OnAwake(setMini02);
                    while (e.MoveNext())
                    {
                        yield return e.Current;
                    }
                }
                break;
            // 5 -----
            case AppSceneStory.StoryPageType.Mini02:
                if (!m_mini02Flag)
                {
                    m_mini02Flag = true;
                    m_storyCtrlMini02.gameObject.SetActive(true);
                    m_storyCtrlMini02.OnAwake(m_storyCtrlSortBtnMini02, inDialogSimple);
                }
                break;
            // 6 -----
            case AppSceneStory.StoryPageType.Cross:
            // Camp shares the Cross panel and flag, so building either one counts as building
            // both.
            case AppSceneStory.StoryPageType.Camp:
                if (!m_crossFlag)
                {
                    m_crossFlag = true;
                    m_storyCtrlCross.gameObject.SetActive(true);
                    var e = m_storyCtrlCross.OnAwake(m_StoryCtrlSortBtnCross, inDialogSimple);
                    while (e.MoveNext())
                    {
                        yield return e.Current;
                    }
                }
                break;
            // 7 -----
            case AppSceneStory.StoryPageType.Event01:
                if (!m_event01Flag)
                {
                    m_event01Flag = true;
                    m_storyCtrlEvent01.gameObject.SetActive(true);
                    // Event01 also receives the shared Event03 sort button, which Event02 is given
                    // as well.
                    m_storyCtrlEvent01.OnAwake(m_StoryCtrlSortBtnEvent01,m_StoryCtrlSortBtnEvent03, setEvent02);
                    m_storyCtrlEvent01.SetList();
                }
                break;
            // 8 -----
            case AppSceneStory.StoryPageType.Event02:
                if (!m_event02Flag)
                {
                    m_event02Flag = true;
                    m_storyCtrlEvent02.gameObject.SetActive(true);
                    m_storyCtrlEvent02.OnAwake(m_StoryCtrlSortBtnEvent02, m_StoryCtrlSortBtnEvent03, inDialogSimple);
                }
                break;
        }
        // Yields once more even when nothing was built, so every caller sees at least one step.
        yield return true;
    }

    // ---------- No SE ----------
    private void mainPanelIn(AppSceneStory.StoryPageType storyPageType_, System.Action action_ = null, bool firstFlag_ = false)
    {
        // Swaps the shown panel for the one for storyPageType_. It resolves the panel, its sort
        // button (null for Back01 and Mini01) and a canonical page type (Camp becomes Cross,
        // unlisted types become Main01), calls the current m_windowOutAction with a
        // show-this-panel action, then stores a new out action for this panel. The old panel
        // therefore plays out and hides before the new one is activated and plays in.
        StoryPanel01Base m_storyCtrlPanel;
        AppSceneStory.StoryPageType m_storyPageType = AppSceneStory.StoryPageType.none;

        StoryBtnBase m_storyCtrlSortBtn;

        switch (storyPageType_)
        {
            // 0 -----
            case AppSceneStory.StoryPageType.Main01:
            default:
                m_storyCtrlPanel = m_storyCtrlMain01;
                m_storyCtrlSortBtn = m_storyCtrlSortBtnMain01;
                m_storyPageType = AppSceneStory.StoryPageType.Main01;
                break;
            // 1 -----
            case AppSceneStory.StoryPageType.Main02:
                m_storyCtrlPanel = m_storyCtrlMain02;
                m_storyCtrlSortBtn = m_storyCtrlSortBtnMain02;
                m_storyPageType = AppSceneStory.StoryPageType.Main02;
                break;
            // 2 -----
            case AppSceneStory.StoryPageType.Back01:
                m_storyCtrlPanel = m_storyCtrlBack01;
                m_storyCtrlSortBtn = null;
                m_storyPageType = AppSceneStory.StoryPageType.Back01;
                break;
            // 3 -----
            case AppSceneStory.StoryPageType.Back02:
                m_storyCtrlPanel = m_storyCtrlBack02;
                m_storyCtrlSortBtn = m_storyCtrlSortBtnBack02;
                m_storyPageType = AppSceneStory.StoryPageType.Back02;
                break;
            // 7 -----
            case AppSceneStory.StoryPageType.Event01:
                m_storyCtrlPanel = m_storyCtrlEvent01;
                m_storyCtrlSortBtn = m_StoryCtrlSortBtnEvent01;
                m_storyPageType = AppSceneStory.StoryPageType.Event01;
                break;
            // 8 -----
            case AppSceneStory.StoryPageType.Event02:
                m_storyCtrlPanel = m_storyCtrlEvent02;
                m_storyCtrlSortBtn = m_StoryCtrlSortBtnEvent02;
                m_storyPageType = AppSceneStory.StoryPageType.Event02;
                break;
            // 4 -----
            case AppSceneStory.StoryPageType.Mini01:
                m_storyCtrlPanel = m_storyCtrlMini01;
                m_storyCtrlSortBtn = null;
                m_storyPageType = AppSceneStory.StoryPageType.Mini01;
                break;
            // 5 -----
            case AppSceneStory.StoryPageType.Mini02:
                m_storyCtrlPanel = m_storyCtrlMini02;
                m_storyCtrlSortBtn = m_storyCtrlSortBtnMini02;
                m_storyPageType = AppSceneStory.StoryPageType.Mini02;
                break;
            // 6 -----
            case AppSceneStory.StoryPageType.Cross:
            case AppSceneStory.StoryPageType.Camp:
                m_storyCtrlPanel = m_storyCtrlCross;
                m_storyCtrlSortBtn = m_StoryCtrlSortBtnCross;
                m_storyPageType = AppSceneStory.StoryPageType.Cross;
                break;
        }

        // A request for the page already shown does nothing unless firstFlag_ forces it. Because
        // Camp resolves to Cross, asking for Camp while Cross is shown is also skipped.
        if ((!firstFlag_) && (AppScene<AppSceneStory>.Instance.storyPageType == m_storyPageType))
        {
            return;
        }

        // Input is locked here and released in the panel's in-animation callback below.
        AppUICollider.On();

        // Set before the old out closure runs, because that closure's switch reads the new page.
        // Example: Event01 to Event02 leaves the Event03 button up (case Event02), and the in step
        // skips it since its flag is still true; Event02 to Main01 takes the default branch, plays
        // the button out and clears the flag.
        AppScene<AppSceneStory>.Instance.storyPageType = m_storyPageType;

        // In完了を止める
        m_windowOutAction(() =>
        {
            m_storyCtrlPanel.SetActive(true);
            // Back01 and Mini01 refresh with the remembered group before playing in; every other
            // panel refreshes only after its animation, in the callback below.
            if ((m_storyPageType == AppSceneStory.StoryPageType.Back01) || (m_storyPageType == AppSceneStory.StoryPageType.Mini01))
            {
                m_storyCtrlPanel.Refresh(m_pageId);
            }

            // ソートボタン
            if (m_storyCtrlSortBtn != null)
            {
                m_storyCtrlSortBtn.Play(AppScene<AppSceneStory>.Instance.inAnimationName);
            }

            switch (m_storyPageType)
            {
                case AppSceneStory.StoryPageType.Event01:
                case AppSceneStory.StoryPageType.Event02:
                    // Plays the shared Event03 button in only if it is not already shown, so
                    // moving between Event01 and Event02 does not replay it.
                    if (!m_StoryCtrlSortBtnEvent03.SortBtnEvent03Flag)
                    {
                        m_StoryCtrlSortBtnEvent03.SortBtnEvent03Flag = true;
                        m_StoryCtrlSortBtnEvent03.Play(AppScene<AppSceneStory>.Instance.inAnimationName);
                    }
                    break;
            }

            m_storyCtrlPanel.Play
                (
                    AppScene<AppSceneStory>.Instance.inAnimationName,
                    (GameObject go1) =>
                    {
                        AppUICollider.Off();

                        // パネルの動きと同時演出
                        if (action_ != null)
                        {
                            // For setMain02, this is where the title voice plays, after the panel
                            // has finished coming in.
                            action_();
                        }

                        // タイトル反映
                        setTitleBar(AppScene<AppSceneStory>.Instance.storyPageType);

                        // ホームボタンの表示を切替
                        m_storyCtrlTabR.SetSprite(AppScene<AppSceneStory>.Instance.storyPageType);

                        switch (m_storyPageType)
                        {
                            case AppSceneStory.StoryPageType.Back01:
                            case AppSceneStory.StoryPageType.Mini01:
                                break;
                            default:
                                m_storyCtrlPanel.Refresh();
                                break;
                        }
                    });
        });

        // Out完了を止める
        m_windowOutAction = new System.Action<System.Action>(act =>
        {
            // The out closure captures this call's panel, sort button and page type, so it always
            // retires the panel this call showed, even after later calls change the shared page
            // type.
            if (m_storyCtrlSortBtn != null)
            {
                m_storyCtrlSortBtn.Play(AppScene<AppSceneStory>.Instance.outAnimationName);
            }

            // Reads the page being entered, not this panel's own page, to decide whether the
            // shared Event03 button leaves.
            switch (AppScene<AppSceneStory>.Instance.storyPageType)
            {
                case AppSceneStory.StoryPageType.Event01:
                case AppSceneStory.StoryPageType.Event02:
                    break;
                default:
                    if (m_StoryCtrlSortBtnEvent03.SortBtnEvent03Flag)
                    {
                        m_StoryCtrlSortBtnEvent03.SortBtnEvent03Flag = false;
                        m_StoryCtrlSortBtnEvent03.Play(AppScene<AppSceneStory>.Instance.outAnimationName);
                    }
                    break;
            }

            // After the out animation it refreshes (except Back01 and Mini01), hides the panel,
            // then runs act, which is either the next panel's in step or, from
            // OnOutSetBeginDelegate, StaticMenu's Finish.
            m_storyCtrlPanel.Play(AppScene<AppSceneStory>.Instance.outAnimationName, (GameObject go) =>
            {
                switch (m_storyPageType)
                {
                    case AppSceneStory.StoryPageType.Back01:
                    case AppSceneStory.StoryPageType.Mini01:
                        break;
                    default:
                        m_storyCtrlPanel.Refresh();
                        break;
                }
                m_storyCtrlPanel.SetActive(false);
                act();
            });
        });
    }

    /// <summary>
    /// Pushes the title and banner text for the page's group to StaticMenu only when the group
    /// changes. Main01 to Main02 (both group 1) sends nothing, while Main02 to Back01 (group 2)
    /// sends the Back texts. Types outside the listed cases give group 0, with an empty title and
    /// banner and null banner titles.
    /// </summary>
    private void setTitleBar(AppSceneStory.StoryPageType storyPageType)
    {
        string titleStr = string.Empty;
        string bannerStr = string.Empty;
        string bannerTitle1Str = null;
        string bannerTitle2Str = null;
        int titleNum = 0;

        switch (storyPageType)
        {
            default:
                break;
            case AppSceneStory.StoryPageType.Main01:
                titleNum = 1;
                titleStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1255);
                bannerStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1256); ;
                bannerTitle1Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1257);
                bannerTitle2Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1258);
                break;
            case AppSceneStory.StoryPageType.Main02:
                titleNum = 1;
                titleStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1255);
                bannerStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1256);
                bannerTitle1Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1257);
                bannerTitle2Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1258);
                break;
            case AppSceneStory.StoryPageType.Back01:
                titleNum = 2;
                titleStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1259); 
                bannerStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1260);
                bannerTitle1Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1261);
                bannerTitle2Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1262);
                break;
            case AppSceneStory.StoryPageType.Back02:
                titleNum = 2;
                titleStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1259);
                bannerStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1260);
                bannerTitle1Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1261);
                bannerTitle2Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1262);
                break;
            case AppSceneStory.StoryPageType.Event01:
            case AppSceneStory.StoryPageType.Event02:
                titleNum = 3;
                titleStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1271); ;
                bannerStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1272);
                bannerTitle1Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1273);
                bannerTitle2Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1274);
                break;
            case AppSceneStory.StoryPageType.Mini01:
            case AppSceneStory.StoryPageType.Mini02:
                titleNum = 4;
                titleStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1267);
                bannerStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1268);
                bannerTitle1Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1269);
                bannerTitle2Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1270);
                break;
            case AppSceneStory.StoryPageType.Cross:
            case AppSceneStory.StoryPageType.Camp:
                titleNum = 5;
                titleStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 9626);
                bannerStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 9627);
                bannerTitle1Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 9628);
                bannerTitle2Str = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 9629);
                break;
        }

        if (m_titleNum != titleNum)
        {
            MonoSingleton<StaticMenu>.Instance.SetTitleBarText(titleStr, bannerStr, bannerTitle1Str, bannerTitle2Str);
            m_titleNum = titleNum;
        }
    }

    /// <summary>
    /// Signature matching setMain02.
    /// </summary>
    public delegate IEnumerator SetMain02Delegate(int actId, Action action);
    /// <summary>
    /// Opens Main02 for the given act: builds the panel if needed under the loading effect, fills
    /// its list (which also registers Main01 as the title-bar back target) and plays it in with the
    /// In/Out pair. The loading effect is turned off right after mainPanelIn is called, not when
    /// the animation ends.
    /// </summary>
    private IEnumerator setMain02(int actId_, Action act_ = null)
    {
        // ローディングエフェクト
        AppLoading.On();
        var e = generatePanel(AppSceneStory.StoryPageType.Main02);
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        // ホームボタンの表示を切替
        m_storyCtrlTabR.SetSprite(AppSceneStory.StoryPageType.Main02);

        // リスト作成
        setListMain02(actId_);
        // Combining with a null act_ yields just the voice action; otherwise the caller's action
        // runs first and the title voice for actId_ runs after it, once the panel has finished
        // coming in.
        act_ += () => 
        {
            m_storyCtrlMain02.PlayTitleVoice(actId_);
        };

        AppScene<AppSceneStory>.Instance.inAnimationName = "In";
        AppScene<AppSceneStory>.Instance.outAnimationName = "Out";
        mainPanelIn(AppSceneStory.StoryPageType.Main02, act_);
        // ローディングエフェクト
        AppLoading.Off();
        yield return true;
    }
    public delegate IEnumerator SetBack02Delegate(int groupId, int chrId, Action action);
    /// <summary>
    /// Same flow as setMain02 for Back02; setListBack02 also stores groupId_ in m_pageId so that
    /// Back01 reopens that group on return.
    /// </summary>
    private IEnumerator setBack02(int groupId_, int chrId_, Action act_ = null)
    {
        // ローディングエフェクト
        AppLoading.On();
        var e = generatePanel(AppSceneStory.StoryPageType.Back02);
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        // ホームボタンの表示を切替
        m_storyCtrlTabR.SetSprite(AppSceneStory.StoryPageType.Back02);

        // リスト作成
        setListBack02(groupId_, chrId_);

        AppScene<AppSceneStory>.Instance.inAnimationName = "In";
        AppScene<AppSceneStory>.Instance.outAnimationName = "Out";
        mainPanelIn(AppSceneStory.StoryPageType.Back02, act_);
        // ローディングエフェクト
        AppLoading.Off();
        yield return true;
    }
    public delegate IEnumerator SetMini02Delegate(int groupId, int chrId, Action action);
    /// <summary>
    /// Same flow for Mini02; setListMini02 stores groupId_ in m_pageId for the return to Mini01.
    /// </summary>
    private IEnumerator setMini02(int groupId_, int chrId_, Action act_ = null)
    {
        // ローディングエフェクト
        AppLoading.On();
        var e = generatePanel(AppSceneStory.StoryPageType.Mini02);
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        // ホームボタンの表示を切替
        m_storyCtrlTabR.SetSprite(AppSceneStory.StoryPageType.Mini02);

        // リスト作成
        setListMini02(groupId_, chrId_);

        AppScene<AppSceneStory>.Instance.inAnimationName = "In";
        AppScene<AppSceneStory>.Instance.outAnimationName = "Out";
        mainPanelIn(AppSceneStory.StoryPageType.Mini02, act_);
        // ローディングエフェクト
        AppLoading.Off();
        yield return true;
    }
    public delegate IEnumerator SetEvent02Delegate(int eventId, Action action);
    /// <summary>
    /// Same flow for Event02, with Event01 registered as the title-bar back target.
    /// </summary>
    private IEnumerator setEvent02(int eventId_, Action act_ = null)
    {
        // ローディングエフェクト
        AppLoading.On();
        var e = generatePanel(AppSceneStory.StoryPageType.Event02);
        while (e.MoveNext())
        {
            yield return e.Current;
        }
        // ホームボタンの表示を切替
        m_storyCtrlTabR.SetSprite(AppSceneStory.StoryPageType.Event02);

        // リスト作成
        setListEvent02(eventId_);

        AppScene<AppSceneStory>.Instance.inAnimationName = "In";
        AppScene<AppSceneStory>.Instance.outAnimationName = "Out";
        mainPanelIn(AppSceneStory.StoryPageType.Event02, act_);
        // ローディングエフェクト
        AppLoading.Off();
        yield return true;
    }

    // パネルに値のセット
    private void setListMain02(int actId_)
    {
        TitleBarReturn(AppSceneStory.StoryPageType.Main02);
        m_storyCtrlMain02.SetList(actId_);
    }

    private void setListBack02(int groupId_, int chrId_)
    {
        // Remembered so that a return to Back01 through panelReturn, which keeps m_pageId when
        // coming from Back02, refreshes this group.
        m_pageId = groupId_;
        TitleBarReturn(AppSceneStory.StoryPageType.Back02);
        m_storyCtrlBack02.SetList(groupId_, chrId_);
    }

    private void setListMini02(int groupId_, int chrId_)
    {
        // Remembered for the return to Mini01, which refreshes with this group.
        m_pageId = groupId_;
        TitleBarReturn(AppSceneStory.StoryPageType.Mini02);
        m_storyCtrlMini02.SetList(groupId_, chrId_);
    }

    private void setListEvent02(int eventId_)
    {
        TitleBarReturn(AppSceneStory.StoryPageType.Event02);
        m_storyCtrlEvent02.SetList(eventId_);
    }

    // イベントストーリーの更新
    public void UpdateListEvent02(int eventId_, int eventEpisodeId_)
    {
        // Reloads the scene's story data first, then updates the footer and tab badges, the
        // Event03 ticket label, the Event02 list for eventId_ and eventEpisodeId_, and the Event01
        // pop-ups.
        AppScene<AppSceneStory>.Instance.UpdateStoryList();
        MonoSingleton<StaticMenu>.Instance.FooterBadgeCheckStory(true);
        m_storyCtrlTabR.BadgeEvent();
        m_StoryCtrlSortBtnEvent03.SetTicketLabel();
        m_storyCtrlEvent02.UpdateList(eventId_, eventEpisodeId_);
        m_storyCtrlEvent01.RefreshPop();
    }

    // 次の画面
    public void NextScene(AppSceneStory.StoryType storyType, int id_, int episodeId_, int? programId_ = null)
    {
        // Camp and CampSample record Camp as the page, so the storyInitial value sent below is
        // Camp's.
        switch (storyType)
        { 
            case AppSceneStory.StoryType.Camp:
            case AppSceneStory.StoryType.CampSample:
                AppScene<AppSceneStory>.Instance.storyPageType = AppSceneStory.StoryPageType.Camp;
                break;
        }

        AppSceneStory.StoryType m_storyType = storyType;

        // storyInitial is read when the action runs, not when it is built, so it carries whichever
        // page is current at that moment.
        m_actionDlTrue = () => {
            AppUICollider.On();

            KeyValuePair<string, object>[] param = new KeyValuePair<string, object>[]
            {
                new KeyValuePair<string, object> ("storyType", (int)m_storyType),
                new KeyValuePair<string, object> ("storyInitial", (int)AppScene<AppSceneStory>.Instance.storyPageType),
                new KeyValuePair<string, object> ("storyId", id_),
                new KeyValuePair<string, object> ("storyProgramId", programId_),
                new KeyValuePair<string, object> ("storyEpisodeId", episodeId_),
                new KeyValuePair<string, object> ("storySoundDL", 1),
            };
            AppSceneManager.Next(AppScreen.ScreenType.Story_Game, param);
        };

        m_actionDlFalse = () => {
            AppUICollider.On();

            KeyValuePair<string, object>[] param = new KeyValuePair<string, object>[]
            {
                new KeyValuePair<string, object> ("storyType", (int)m_storyType),
                new KeyValuePair<string, object> ("storyInitial", (int)AppScene<AppSceneStory>.Instance.storyPageType),
                new KeyValuePair<string, object> ("storyId", id_),
                new KeyValuePair<string, object> ("storyProgramId", programId_),
                new KeyValuePair<string, object> ("storyEpisodeId", episodeId_),
                new KeyValuePair<string, object> ("storySoundDL", 0),
            };

            AppSceneManager.Next(AppScreen.ScreenType.Story_Game, param);
        };

        // There are three outcomes. In the tutorial the player opens at once with storySoundDL 1.
        // On Main02 the episode data and its voice files are checked, and the user is asked
        // through inMainStoryStart if any is missing, or storySoundDL 1 is used if all are
        // present. On any other page storySoundDL 0 is used without asking.
        if (AppScene<AppSceneStory>.Instance.storyTutorialInfo.tutorialFlag)
        {
            m_actionDlTrue();
        }
        else if (AppScene<AppSceneStory>.Instance.storyPageType == AppSceneStory.StoryPageType.Main02)
        {
            Action action = () =>
            {
                inMainStoryStart(m_actionDlTrue, m_actionDlFalse);
            };

            // The episode path comes from zero-padded ids: id_ 3 and episodeId_ 12 give
            // ScriptableObject/Story/main/main_003_012_Basic.asset. Download checks use the
            // lowercase path.
            string mastorDataPath = "ScriptableObject/Story/Master_Basic.asset";
            string dataPath = "ScriptableObject/Story/main/" + string.Format("main_{0:000}_{1:000}", id_, episodeId_) + "_Basic.asset";

            // If the episode data or the master data is missing, the voice list cannot be read, so
            // the user is asked.
            if (!AppResourceManager.IsDownloaded(dataPath.ToLower()))
            {
                action();
                return;
            }
            if (!AppResourceManager.IsDownloaded(mastorDataPath.ToLower()))
            {
                action();
                return;
            }

            List<string> dlSoundPath = new List<string>();

            Dictionary<string, StorySoundData> soundList = new Dictionary<string, StorySoundData>();

            // voice/ 取得
            StoryBasicDataSet storyBasicDataSet = AppResourceManager.Load<StoryBasicDataSet>(dataPath, "Story");
            // Collects the episode's sound entries whose type is "Sound004", keyed by label; the
            // first entry for a label wins and later duplicates are ignored.
            int storySoundDataListCountA = storyBasicDataSet.storySoundDataList.Count;

            for (int i = 0; i < storySoundDataListCountA; ++i)
            {
                StorySoundData storySoundData = new StorySoundData();
                storySoundData.mLabel = storyBasicDataSet.storySoundDataList[i].mLabel;
                storySoundData.mType = storyBasicDataSet.storySoundDataList[i].mType;
                storySoundData.mCueSheet = storyBasicDataSet.storySoundDataList[i].mCueSheet;
                storySoundData.mStreaming = storyBasicDataSet.storySoundDataList[i].mStreaming;

                if (((string)storySoundData.mType == "Sound004") && (!soundList.ContainsKey(storySoundData.mLabel)))
                {
                    soundList.Add(storySoundData.mLabel, storySoundData);
                }
            }

            // master voice/ でキューシートを補完
            StoryBasicDataSet storyMasterBasicDataSet = AppResourceManager.Load<StoryBasicDataSet>(mastorDataPath, "Story");
            // For labels already collected whose cue sheet is null, takes the cue sheet from the
            // matching master entry. Labels found only in the master are ignored, and a cue sheet
            // that is already set is kept.
            int storySoundDataListCountB = storyMasterBasicDataSet.storySoundDataList.Count;
            for (int i = 0; i < storySoundDataListCountB; ++i)
            {
                StorySoundData storySoundData = new StorySoundData();
                storySoundData.mLabel = storyMasterBasicDataSet.storySoundDataList[i].mLabel;
                storySoundData.mType = storyMasterBasicDataSet.storySoundDataList[i].mType;
                storySoundData.mCueSheet = storyMasterBasicDataSet.storySoundDataList[i].mCueSheet;

                if (((string)storySoundData.mType == "Sound004") && (soundList.ContainsKey(storySoundData.mLabel)))
                {
                    if (soundList[storySoundData.mLabel].mCueSheet == null)
                    {
                        soundList[storySoundData.mLabel].mCueSheet = storySoundData.mCueSheet;
                    }
                }
            }

            // Turns each cue sheet into download paths from its first two '_'-separated parts: a
            // cue sheet A_B_C gives Sound/A/B/A_B_C.acb, plus Sound/A/B/A_B_C.awb when the entry
            // is streaming. Each path is added only once.
            List<string> soundListKey = new List<string>(soundList.Keys);
            int soundListCount = soundListKey.Count;
            for (int i = 0; i < soundListCount; ++i)
            {
                // Each cue sheet must be non-null and contain at least one '_', since sheet[1] is
                // read.
                string[] sheet = soundList[soundListKey[i]].mCueSheet.Split('_');

                string sndCue = "Sound" + "/" + sheet[0] + "/"
                                + sheet[1] + "/" + soundList[soundListKey[i]].mCueSheet + ".acb";

                string sndStream = "Sound" + "/" + sheet[0] + "/"
                                          + sheet[1] + "/" + soundList[soundListKey[i]].mCueSheet + ".awb";

                // キューシート
                if (!dlSoundPath.Contains(sndCue))
                {
                    dlSoundPath.Add(sndCue);
                }

                // ストリーミング
                if (soundList[soundListKey[i]].mStreaming && !dlSoundPath.Contains(sndStream))
                {
                    dlSoundPath.Add(sndStream);
                }
            }

            // Any missing file sends the user to the prompt, and only when every file is present
            // does the player open with storySoundDL 1 without asking. An episode with no matching
            // entries has an empty list and goes straight to m_actionDlTrue.
            int dlSoundPathCount = dlSoundPath.Count;
            for (int i = 0; i < dlSoundPathCount; ++i)
            {
                if (!AppResourceManager.IsDownloaded(dlSoundPath[i].ToLower()))
                {
                    action();
                    return;
                }
            }

            m_actionDlTrue();

        }
        else
        {
            m_actionDlFalse();
        }

    }

    //---------- 初期表示 ----------
    private void checkInitialDisplay()
    {
        // Reopens the second-level list named by storyInitialId when the starting page is Main02,
        // Event02, Mini02 or Back02. For any other page, or when no entry matches, nothing is
        // filled and no title-bar back target is registered. flag ends the outer loops once a
        // match is found.
        int max = 0;
        bool flag = true;

        switch (AppScene<AppSceneStory>.Instance.storyPageType)
        {
            // メインストーリー-4章以降
            case AppSceneStory.StoryPageType.Main02:
                // Main02 opens only if storyInitialId is one of the user's act ids; a null list
                // leaves it unfilled.
                if (AppScene<AppSceneStory>.Instance.UserMainStoryActIdList != null)
                {
                    max = AppScene<AppSceneStory>.Instance.UserMainStoryActIdList.Count;

                    for (int i = 0; i < max; ++i)
                    {
                        int get_ = AppScene<AppSceneStory>.Instance.UserMainStoryActIdList[i];
                        if (get_ == AppScene<AppSceneStory>.Instance.storyInitialId)
                        {
                            setListMain02(get_);
                            break;
                        }
                    }
                }
                break;

            // イベントストーリー
            case AppSceneStory.StoryPageType.Event02:
                // Event02 opens only if storyInitialId is a key of mEventStorInfoList.
                List<int> listEvent = new List<int>(AppScene<AppSceneStory>.Instance.mEventStorInfoList.Keys);
                max = listEvent.Count;
                for (int i = 0; i < max; ++i)
                {
                    int get_ = listEvent[i];
                    if (get_ == AppScene<AppSceneStory>.Instance.storyInitialId)
                    {
                        setListEvent02(get_);
                        break;
                    }
                }
                break;

            // ミニストーリー-4章以降
            case AppSceneStory.StoryPageType.Mini02:
                // Searches each team's charaList for storyInitialId and opens the first team found
                // with that character, passing the team key as the group.
                List<int> listMini = new List<int>(AppScene<AppSceneStory>.Instance.teamInfo.Keys);
                max = listMini.Count;

                for (int i = 0; i < max; ++i)
                {
                    int id_ = listMini[i];

                    int m_max = AppScene<AppSceneStory>.Instance.teamInfo[id_].charaList.Count;

                    for (int j = 0; j < m_max; ++j)
                    {
                        if (AppScene<AppSceneStory>.Instance.teamInfo[id_].charaList[j] == AppScene<AppSceneStory>.Instance.storyInitialId)
                        {
                            setListMini02(id_, AppScene<AppSceneStory>.Instance.teamInfo[id_].charaList[j]);
                            flag = false;
                            break;
                        }
                    }
                    if(!flag)
                    {
                        break;
                    }
                }
                break;

            // 合同バック-4章以降
            case AppSceneStory.StoryPageType.Back02:
                List<int> listTeam = new List<int>(AppScene<AppSceneStory>.Instance.teamInfo.Keys);
                max = listTeam.Count;

                for (int i = 0; i < max; ++i)
                {
                    int team = listTeam[i];
                    // メインストーリー
                    if (team < AppScene<AppSceneStory>.Instance.ensembleId)
                    {
                        int m_max = AppScene<AppSceneStory>.Instance.teamInfo[team].charaList.Count;

                        for (int j = 0; j < m_max; ++j)
                        {
                            if (AppScene<AppSceneStory>.Instance.teamInfo[team].charaList[j] == AppScene<AppSceneStory>.Instance.storyInitialId)
                            {
                                setListBack02(team, AppScene<AppSceneStory>.Instance.teamInfo[team].charaList[j]);
                                flag = false;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            break;
                        }
                    }
                    // 合同
                    else
                    {
                        // For a key at or above ensembleId, the fixed keys 5 to 9 are searched
                        // instead, and any of them not in teamInfo is skipped.
                        List<int> addList = new List<int> { 5, 6, 7, 8, 9 };
                        int j_max = addList.Count;
                        for (int j = 0; j < j_max; ++j)
                        {
                            int get_ = addList[j];

                            AppSceneStory.TeamInfo data;
                            if (!AppScene<AppSceneStory>.Instance.teamInfo.TryGetValue(get_, out data))
                            {
                                continue;
                            }

                            int m_max = AppScene<AppSceneStory>.Instance.teamInfo[get_].charaList.Count;
                            for (int k = 0; k < m_max; ++k)
                            {
                                if (AppScene<AppSceneStory>.Instance.teamInfo[get_].charaList[k] == AppScene<AppSceneStory>.Instance.storyInitialId)
                                {
                                    // Here the group is ensembleId and the second argument is the
                                    // team key get_.
                                    setListBack02(AppScene<AppSceneStory>.Instance.ensembleId, get_);
                                    flag = false;
                                    break;
                                }
                            }
                            if (!flag)
                            {
                                break;
                            }
                        }
                        if (!flag)
                        {
                            break;
                        }
                    }
                }
                break;
            default:break;
        }
    }

    //---------- 極演出 タッチ時演出 ----------
    public void inMainStoryStart(Action actionDlTrue_, Action actionDlFalse_)
    {
        // Prompts only when the voice download option returns 1. The dialog's first button plays
        // the dialog out and destroys it; the second runs actionDlFalse_ and the third runs
        // actionDlTrue_, and neither of those two closes the dialog itself. With any other option
        // value the no-download path runs at once.
        if (SysOption.GetOptionVoiceDl() == 1)
        {
            m_uiDialog = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Caution,
                                                                FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1278),
                                                                "Prefab/UI/Dialog/DialogContS_Text",

                                                                UIDialog.Button.S_Mi_Mi_Po, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), gameObj =>
                                                                {
                                                                m_uiDialog.Out(gameObj2 => { UnityEngine.Object.Destroy(m_uiDialog.gameObject); });
                                                                },
                                                                FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1280), gameObj =>
                                                                {
                                                                    actionDlFalse_();
                                                                },
                                                                FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1281), gameObj =>
                                                                {
                                                                    actionDlTrue_();
                                                                }
                                                                , App.UI.Front, "Story");

            // The body text is written to the dialog's UIDialogText label after creation, and then
            // the dialog plays in.
            m_uiDialog.ui.GetComponent<UIDialogText>().label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1279);

            m_uiDialog.In(gameObj => { });
        }
        else
        {
            // ダウンロードに飛ばない場合 失敗を流す
            actionDlFalse_();
        }
    }

    //---------- 報酬ダイアログ ----------

    public void inDialogReward(int itenType_, int? optionId_, int num_)
    {
        // Creates a new reward dialog on each call, titled with Story string 2670 and given an
        // empty close callback, and plays it in.
        m_uiDialogReward = UIDialogManager.CreateReward( FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 2670), itenType_, num_ ,optionId_ ,
                                                        () =>
                                                        {
                                                         }, App.UI.Front, "Story");

        m_uiDialogReward.In(gameObj => { });
    }

    /// <summary>
    /// Signature matching inDialogSimple, which generatePanel passes to the panels.
    /// </summary>
    public delegate void inDialogSimpleDelegate(string title, string message);
    /// <summary>
    /// Creates the simple OK dialog on first use and reuses it afterwards; its OK button only plays
    /// it out, so the object remains for the next call. Title and text are written on every call
    /// because the values given at creation come from the first call only.
    /// </summary>
    private void inDialogSimple(string title, string message)
    {
        if (m_uiDialogSimple == null)
        {
            m_uiDialogSimple = UIDialogManager.CreateSimple_Ok(UIDialog.Icon.Caution,
                                                                title,
                                                                message,
                                                                gameObj =>
                                                                {
                                                                m_uiDialogSimple.Out(gameObj2 => { });
                                                                }, App.UI.Front, "Story");

            m_uiDialogSimple.name = "appDialoggSimple";
        }

        // テキスト入れ込み
        m_uiDialogSimple.title.label.text = title;
        m_uiDialogSimple.Text = message;

        m_uiDialogSimple.In(gameObj => { });
    }

}
