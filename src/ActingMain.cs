/*
 * Runs the acting screen, which is either a program list (act select, with tabs, flyer and sort
 * button) or one program's mode or lesson list (mode select). OnAwake hands callbacks to the child
 * widgets. OnStart chooses the starting state from an optional program ID, and EndScreen plays out
 * whichever state m_currentState records. Picking a program requests it through ActingUtil: on
 * success, outing-event programs leave for the outing map and all others swap act select out for
 * mode select. Each state entry re-registers the StaticMenu begin, page-top and back delegates so
 * they close the state that is showing. The tutorial step and the review flag decide which
 * tutorial hooks run after each animation.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master;

//--------------------------------------------------------------------------------
// インスタンスオジェクト←ActingMain
//--------------------------------------------------------------------------------
public class ActingMain : MonoAutoHierarchy
{

    #region 変数(Inspector)
    [SerializeField]
    private ActingActSelect m_actSelect;

    [SerializeField]
    private ActingModeSelect m_modeSelect;

    [SerializeField]
    private ActingModeSelect m_lessonSelect;

    [SerializeField]
    private ActingTab m_tab;

    [SerializeField]
    private ActingFlyer m_flyer;

    [SerializeField]
    private ActingEventButton m_eventButton;

    [SerializeField]
    private CommonSortButtonSet m_sortButton;
    #endregion //変数(Inspector)

    /// <summary>
    /// Fills the serialized references from the hierarchy. The two ActingModeSelect fields share a
    /// type, so they are told apart by the object names "Ctrl_ModeSelect" and "Ctrl_LessonSelect".
    /// </summary>
    protected override void Reset()
    {
        base.Reset();
        setHierarchy(out m_actSelect);
        setHierarchy(out m_modeSelect, "Ctrl_ModeSelect");
        setHierarchy(out m_lessonSelect, "Ctrl_LessonSelect");
        setHierarchy(out m_tab);
        setHierarchy(out m_flyer);
        setHierarchy(out m_eventButton);
        setHierarchy(out m_sortButton);
    }

    //--------------------------------------------------------------------------------
    #region パブリック

    public void OnAwake()
    {
        // changeCurrentProgram and onClickActSelect are passed to the act select as callbacks, so
        // flyer updates and program requests start from there.
        m_actSelect.OnAwake(changeCurrentProgram, onClickActSelect);
        m_modeSelect.OnAwake();
        m_lessonSelect.OnAwake();
        m_tab.OnAwake(onTabClick);
        m_flyer.OnAwake();
        m_eventButton.OnAwake(onClickEventTop);
    }

    /// <summary>
    /// A null program_id_default starts in act select on tabType_default. Otherwise the given
    /// program is restored and lesson_id_default is passed on to pick the scroll position.
    /// </summary>
    public void OnStart(int? program_id_default, int lesson_id_default, ActingUtil.TabType tabType_default)
    {
        // 引き継ぎたい公演IDの情報がメインにない場合はsceneDataを破棄する
        if (program_id_default.HasValue &&
            tabType_default == ActingUtil.TabType.Main)
        {
            // This check runs only when a program is restored onto the Main tab.
            var program_ids = ActingUtil.GetProgramIds_inMainWindow();
            if (!program_ids.Contains(program_id_default.Value))
            {
                // The program ID is still used below even after the saved data is deleted.
                ActingUtil.DeleteGlobalData();
            }
        }

        // メイン見出しを初期化
        m_actSelect.CreateItem(tabType_default);

        //アクトセレクト状態ならソートボタンを起動する
        if (tabType_default == ActingUtil.TabType.Main)
        {
            // Only the first call does any setup, because m_sortInited guards it; later tab
            // switches to Main call it again with no effect.
            sortButton_onAwake();
        }

        // 公演が指定されていなければ見出し選択状態へ
        if (program_id_default == null)
        {
            // Once the main tutorial is cleared and review mode is off, the sub-tutorial for the
            // Main or Week tab is opened after the act select has finished animating in.
            in_ActSelect(tabType_default, () =>
            {
                if (SysUser.TutorialClear && !MonoSingleton<AppUser>.Instance.IsReview && tabType_default == ActingUtil.TabType.Main) {
                    AppSceneActing.In_SubTutorialTop(null);
                }

                if (SysUser.TutorialClear && !MonoSingleton<AppUser>.Instance.IsReview && tabType_default == ActingUtil.TabType.Week) {
                    AppSceneActing.In_SubTutorialWeek(null);
                }
            });
            m_flyer.In(null, true);
            return;
        }

        int program_id = program_id_default.Value;

        // モードセレクトの初期化
        changeModeSelect(program_id);

        // カレントの公演でフライヤーを初期化
        m_actSelect.ResetPos(program_id);
        // Loads the program's flyer texture and sets the header ticket before any window animates
        // in.
        changeCurrentProgram(program_id);

        int program_type = SysMaster.GetProgramObject(program_id).program_type;
        // Outing-event programs are restored into act select with their flyer, not into a mode
        // list.
        if (program_type == (int)Sys.ProgramType.EventOuting)
        {
            // お出かけイベント用
            in_ActSelect(tabType_default, () =>
            {
                if (SysUser.TutorialClear && !MonoSingleton<AppUser>.Instance.IsReview && tabType_default == ActingUtil.TabType.Main) {
                    AppSceneActing.In_SubTutorialTop(null);
                }

                if (SysUser.TutorialClear && !MonoSingleton<AppUser>.Instance.IsReview && tabType_default == ActingUtil.TabType.Week) {
                    AppSceneActing.In_SubTutorialWeek(null);
                }
            });
        }
        else
        {
            // OnStart's lesson ID is a plain int, so it always reaches mode select with a value; a
            // value of 0 ends up scrolling to the top.
            in_ModeSelect(program_id, lesson_id_default);
        }
        m_flyer.In(null, true);
    }

    public void EndScreen(System.Action finishDel)
    {
        // The state is never unset, so EndScreen always closes one of the two windows.
        switch (m_currentState)
        {
            case State.ActSelect:
                endScreenActSelect(finishDel);
                break;

            case State.ModeSelect:
                endScreenModeSelect(finishDel);
                break;
        }
    }

    private void endScreenActSelect(System.Action finishDel)
    {
        m_flyer.Out(null, true);
        out_ActSelect(finishDel);
    }

    private void endScreenModeSelect(System.Action finishDel)
    {
        m_flyer.Out(null, true);
        out_ModeSelect(finishDel);
    }

    //シナリオ用にスクロールを無効化する
    public void DisableScrollView_ActSelect()
    {
        m_actSelect.DisableScrollView();
    }

    #endregion //パブリック

    //--------------------------------------------------------------------------------
    #region アクトセレクト

    private void onClickActSelect(int program_id)
    {
        // onSuccessActSelect runs only after the program request succeeds, receiving the same
        // program ID.
        ActingUtil.RequestSelectProgram(program_id, onSuccessActSelect);
    }

    private void onSuccessActSelect(int program_id)
    {
        // At tutorial step 11, or in review mode, the cursor filter is turned off before leaving
        // act select.
        if (tutorial_id == 11) {
            AppSceneActing.OffCursorFilter();
        } else if (MonoSingleton<AppUser>.Instance.IsReview) {
            AppSceneActing.OffCursorFilter();
        }

        // フッターの公演バッジ状態を更新する
        if (MonoSingleton<StaticMenu>.Instance != null)
            MonoSingleton<StaticMenu>.Instance.FooterBadgeCheckActing();

        MProgram.MProgramObject program = SysMaster.GetProgramObject(program_id);
        Sys.ProgramType program_type = (Sys.ProgramType)program.program_type;
        // Outing events close the whole screen and hand the event ID to the outing map scene.
        // CommonAddBack is given the program ID so that a back action can return to it.
        if (program_type == Sys.ProgramType.EventOuting) {
            // お出かけイベント
            var eventObject = SysMaster.GetEventObject(program_id);
            var eventId = eventObject.event_id;

            EndScreen(() => {
                AppSceneOutingMap.Next(eventId);
            });
            AppSceneActing.CommonAddBack(program_id);
            return;
        }

        // モードセレクトへ
        out_ActSelect(
            () => {
                in_ModeSelect(program_id);
            }
        );
    }

    private void changeCurrentProgram(int program_id)
    {
        // The {0:000} format pads to three digits: program 7 gives "Flyer01_007.png", while 1234
        // stays "Flyer01_1234.png".
        string url = string.Format("Img/Flyer01/Flyer01_{0:000}.png", program_id);

        var ev = SysMaster.GetEventObject(program_id);
        if (ev != null)
        {
            // Any program whose event is of the Outing type shares a single outing flyer instead
            // of a numbered one.
            if (ev.event_type == (int)Sys.EventType.Outing)
            {
                // お出かけはお出かけのフライヤーを表示
                url = "Img/Flyer01/Flyer01_Outing.png";
            }
            
        }
        
        m_flyer.LoadTexture(url);
        ActingUtil.SetHeaderTicket(program_id);
    }

    private void in_ActSelectCurrentTab()
    {
        // in_ModeSelect sets CurrentTab from the program's type, so returning from a program lands
        // on that program's tab.
        in_ActSelect(m_actSelect.CurrentTab);
    }

    private void in_ActSelect(ActingUtil.TabType tabType = ActingUtil.TabType.Main, System.Action finishDel = null)
    {
        // The state is set before the animations start, so an EndScreen call during the intro
        // still closes act select.
        m_currentState = State.ActSelect;

        // 開始演出終了後
        System.Action finish = () => {
            // At tutorial step 11 this starts tutorial 15, and review mode starts the review
            // navigation. Either one runs before the caller's callback.
            if (tutorial_id == 11) {
                AppSceneActing.StartTutorial15();
            } else if (MonoSingleton<AppUser>.Instance.IsReview) {
                AppSceneActing.StartTutorial_review_Navi01();
            }

            if (finishDel != null)
            {
                finishDel();
            }
        };

        setStaticMenu_ActSelect(tabType);

        m_actSelect.In(tabType, finish);
        m_tab.In(tabType);

        //アクトセレクトの場合はソートボタンをon
        if (tabType == ActingUtil.TabType.Main)
        {
            // The sort button is shown only on the Main tab, but out_ActSelect hides it on every
            // tab.
            sortButton_in();
        }
    }

    private void out_ActSelect(System.Action finishDel = null)
    {
        m_actSelect.Out(finishDel);
        m_tab.Out();

        sortButton_out();
    }

    private void setStaticMenu_ActSelect(ActingUtil.TabType tabType = ActingUtil.TabType.Main)
    {
        // バードが押された時の処理を登録
        MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() => {
            // Pressing the menu closes act select and then hands control to StaticMenu.Finish. The
            // page-top handler below is left empty in this state.
            endScreenActSelect(MonoSingleton<StaticMenu>.Instance.Finish);
        });

        // ページトップ画面へ行く時の処理
        MonoSingleton<StaticMenu>.Instance.SetPageTop(() => {
        });

        ActingUtil.SetTitleActSelect(tabType);
    }

    private void reverse_ActSelect(ActingUtil.TabType tabType)
    {
        m_actSelect.Reverse(tabType);
    }

    #endregion //アクトセレクト

    //--------------------------------------------------------------------------------
    #region モードセレクト

    //シナリオ用にスクロールを無効化する
    public void DisableScrollView_ModeSelect()
    {
        // This relies on changeModeSelect having set m_currentModeSelect; OnStart and
        // in_ModeSelect both call it.
        m_currentModeSelect.DisableScrollView();
    }

    private void in_ModeSelect(int program_id, int? lesson_id = null)
    {
        m_currentState = State.ModeSelect;

        var p = SysMaster.GetProgramObject(program_id);
        // The act select tab follows the chosen program's type, so the page-top and back actions
        // return to the matching tab.
        m_actSelect.CurrentTab = ActingUtil.GetTabType(p.program_type);

        // The mode or lesson widget is chosen before the menu and event button are set up and
        // before it animates in.
        changeModeSelect(program_id);
        setStaticMenuModeSelect(program_id);
        inEventTop(program_id);

        // After the list animates in, tutorial steps 11, 14 and 15 start tutorials 17, 24 and 26.
        // Otherwise review mode starts its own spot tutorial.
        m_currentModeSelect.In(program_id, lesson_id, () => {
            if (tutorial_id == 11) {
                AppSceneActing.StartTutorial17();
            } else if (tutorial_id == 14) {
                AppSceneActing.StartTutorial24();
            } else if (tutorial_id == 15) {
                AppSceneActing.StartTutorial26();
            } else if (MonoSingleton<AppUser>.Instance.IsReview) {
                AppSceneActing.StartTutorial_review_Spot02();
            }
        });
    }

    private void out_ModeSelect(System.Action finishDel = null)
    {
        // The event button is hidden along with the mode list so it never stays on screen over act
        // select.
        outEventTop();
        m_currentModeSelect.Out(finishDel);
    }

    private void setStaticMenuModeSelect(int program_id)
    {
        // バードが押された時の処理を登録
        MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() => {
            // At tutorial step 15, the next-tutorial request has to complete before mode select
            // closes. Review mode only clears the cursor filter first.
            if (tutorial_id == 15) {
                AppSceneActing.OffCursorFilter();
                ActingUtil.RequestNextTutorial(() => {
                    endScreenModeSelect(MonoSingleton<StaticMenu>.Instance.Finish);
                });
            } else if (MonoSingleton<AppUser>.Instance.IsReview) {
                AppSceneActing.OffCursorFilter();
                endScreenModeSelect(MonoSingleton<StaticMenu>.Instance.Finish);
            } else {
                endScreenModeSelect(MonoSingleton<StaticMenu>.Instance.Finish);
            }
        });

        // ページトップ画面へ行く時の処理
        MonoSingleton<StaticMenu>.Instance.SetPageTop(() => {
            // The page-top and back actions both play mode select out and then re-enter act select
            // on the current tab.
            out_ModeSelect(in_ActSelectCurrentTab);
        });

        // 戻る処理
        MonoSingleton<StaticMenu>.Instance.AddDelegate(() => {
            out_ModeSelect(in_ActSelectCurrentTab);
        });

        AppSceneActing.CommonAddBack(program_id);

        ActingUtil.SetTitleModeSelect(program_id);
    }

    // モードセレクトの選択
    private void changeModeSelect(int program_id)
    {
        MProgram.MProgramObject program_object = SysMaster.GetProgramObject(program_id);
        Sys.ProgramType type = (Sys.ProgramType)program_object.program_type;

        // 週プロデュースの場合に、レッスンセレクトへ変更
        switch (type)
        {
            // Week programs use the lesson list, and every other type uses the mode list. One
            // object is always disabled while the other is enabled and becomes
            // m_currentModeSelect.
            case Sys.ProgramType.Week:
                m_modeSelect.gameObject.SetActive(false);
                m_lessonSelect.gameObject.SetActive(true);
                m_currentModeSelect = m_lessonSelect;
                break;

            default:
                m_modeSelect.gameObject.SetActive(true);
                m_lessonSelect.gameObject.SetActive(false);
                m_currentModeSelect = m_modeSelect;
                break;
        }
    }

    #endregion //モードセレクト

    //--------------------------------------------------------------------------------
    #region タブ切り替え

    // タブ切り替え
    private void onTabClick(ActingUtil.TabType tabType, CommonTabButton.State state)
    {
        // The tab's sub-tutorial opens on a click even when the tab does not switch.
        if (SysUser.TutorialClear && !MonoSingleton<AppUser>.Instance.IsReview && tabType == ActingUtil.TabType.Main) {
            AppSceneActing.In_SubTutorialTop(null);
        }

        if (SysUser.TutorialClear && !MonoSingleton<AppUser>.Instance.IsReview && tabType == ActingUtil.TabType.Week) {
            AppSceneActing.In_SubTutorialWeek(null);
        }

        // An Event tab switched on never changes the window: it shows the ended-event dialog or
        // the rookie dialog, or nothing when neither applies.
        if (tabType == ActingUtil.TabType.Event && state == CommonTabButton.State.On)
        {
            if (ActingUtil.IsEventClosed)
            {
                // イベント終了モーダル
                MonoSingleton<ActingDialogManager>.Instance.InEndEventDialog();
            }
            else if (ActingUtil.IsRookie)
            {
                // 新人指導員モーダル
                MonoSingleton<ActingDialogManager>.Instance.InConditionEventDialog(AppSceneActing.Next_Mission_Rookie);
            }
            
            return;
        }

        // The items are rebuilt for the new tab before the window switches, and the title follows.
        m_actSelect.CreateItem(tabType);
        if (tabType == ActingUtil.TabType.Main)
        {
            sortButton_onAwake();
        }
        m_actSelect.SwitchWindow(tabType);
        ActingUtil.SetTitleActSelect(tabType);

        //アクトセレクトの場合はソートボタンをon
        if (tabType == ActingUtil.TabType.Main)
        {
            // On tab switches the sort button is scaled on or off instead of playing its In and
            // Out animations.
            sortButton_on();
        }
        else
        {
            sortButton_off();
        }
    }

    #endregion //タブ切り替え

    //--------------------------------------------------------------------------------
    #region イベントトップへ

    private int m_event_id = 0;

    /// <summary>
    /// m_event_id comes from the last inEventTop call and stays 0 if no event button was shown.
    /// </summary>
    private void onClickEventTop(CommonButton.State state)
    {
        // モードセレクトイベント終了処理
        // 終了イベント後、イベントトップへ
        System.Action finish_page = () =>
        {
            AppSceneEventPage.SceneNext(m_event_id);
        };

        endScreenModeSelect(finish_page);
    }

    private void inEventTop(int program_id)
    {
        // ホーム画面に表示するプチイベントがあれば差トップボタンを表示する
        var ev = SysMaster.GetPetitEventObject();

        // A petit event has priority over the program's own event, unless the user is a rookie or
        // the last request date is not before the event's end date.
        if (ev != null && !ActingUtil.IsRookie)
        {
            var ed = SysRequest.StringToDate(ev.event_ed_date);
            var sy = SysRequest.LastRequestDate();
            if (sy < ed)
            {
                m_event_id = ev.event_id;
                m_eventButton.In(ev);
                return;
            }
        }

        // イベント公演なら表示する
        var program = SysMaster.GetProgramObject(program_id);
        // A missing program shows no event button at all.
        if (program==null)
        {
            return;
        }
        var tabType = ActingUtil.GetTabType(program.program_type);
        if (tabType==ActingUtil.TabType.Event)
        {
            var eve = SysMaster.GetEventObject(program_id);
            if (eve != null)
            {
                m_event_id = eve.event_id;
                m_eventButton.In(eve);
            }
            else
            {
                // An Event-tab program with no event object gets no button, and this assert is
                // raised instead.
                App.Assert("イベント公演が管理ツール上で開催されておりません。【ゲームプレイ】→【イベント】→【配信開始日時】を確認してください");
            }
        }
    }

    private void outEventTop()
    {
        m_eventButton.Out();
    }

    #endregion //イベントトップ

    //--------------------------------------------------------------------------------
    // 公演絞り込みソートボタン
    //--------------------------------------------------------------------------------
    #region 公演絞り込みソートボタン
    private bool m_sortInited;

    /// <summary>
    /// ソートボタン初期化
    /// </summary>
    private void sortButton_onAwake()
    {
        if (m_sortInited) return;
        m_sortInited = true;

        // 絞り込みボタン押下時
        m_sortButton.SetDelegateMain(sortButton_onClickMain);
        // 矢印ボタン押下時
        m_sortButton.SetDelegateSub(sortButton_onClickSub);

        // 矢印セット
        var arrowType = ActingUtil.GetArrowType();
        // A saved Up arrow reverses the cards here, once, during setup.
        setSortButton(arrowType);

        // 絞り込みセット
        var filterEnumList = ActingUtil.GetFilterEnumList();
        // The saved filter is applied again, and its position list is reduced to its maximum to
        // place the act select, except in review mode.
        var positionIndex = onFilter(filterEnumList);
        
        if (!MonoSingleton<AppUser>.Instance.IsReview)
        {
            m_actSelect.ResetPos(CommonUtil.GetMax(positionIndex));
        }
      
    }

    /// <summary>
    /// メインボタンをクリックしたときの処理
    /// </summary>
    private void sortButton_onClickMain()
    {
        // The dialog's chosen filters go through the same path as setup, which saves them,
        // refilters the cards and relabels the button.
        MonoSingleton<ActingDialogManager>.Instance.InFilterDialog((enumList) =>
        {
            onFilter(enumList);
        });
    }

    /// <summary>
    /// 絞り込みを行う
    /// </summary>
    /// <returns>The filter.</returns>
    /// <param name="enumList">Enum list.</param>
    private System.Collections.Generic.List<int> onFilter(System.Collections.Generic.List<System.Enum> enumList)
    {
        // 絞り込み設定を保存
        ActingUtil.SetFilterEnumList(enumList);

        // 設定されている絞り込み情報を基に公演カード方向の絞り込み
        var positionIndex = m_actSelect.OnFilter(enumList);

        // The label is "Mix" as soon as an entry casts to something other than All for both the
        // Act and the Class filter; otherwise it is "All". An empty list gives "All".
        var isMix = false;
        var count = enumList.Count;
        for (var i = 0; i < count; i++)
        {
            var enumData = enumList[i];
            // 指定したものが
            if ((Sys.Filter.Act)enumData != Sys.Filter.Act.All &&
                (Sys.Filter.Class)enumData != Sys.Filter.Class.All)
            {
                isMix = true;
                break;
            }
        }
        // 文言を変更
        string label = isMix ? SysString.GetCommon(FixedStringAppStringCmn.ID.Mix) : SysString.GetCommon(FixedStringAppStringCmn.ID.All);
        m_sortButton.SetLabel(label);

        // Returns what m_actSelect.OnFilter gives back, so that setup can position the list.
        return positionIndex;
    }

    /// <summary>
    /// 矢印ボタンを押したときの処理
    /// </summary>
    private void sortButton_onClickSub(CommonSortButtonSet.ArrowType type)
    {
        // 設定を保存
        ActingUtil.SetArrowType(type);

        // 公演カードを中央から見て逆順に並び替える
        reverse_ActSelect(ActingUtil.TabType.Main);
    }

    /// <summary>
    /// 並び順ボタン矢印セット
    /// </summary>
    private void setSortButton(CommonSortButtonSet.ArrowType type)
    {
        m_sortButton.SetArrow(type);
        // Reverse turns the current order around, so only a saved Up arrow calls it on setup.
        // Each arrow press calls it again.
        if (type == CommonSortButtonSet.ArrowType.Up)
        {
            reverse_ActSelect(ActingUtil.TabType.Main);
        }
    }

    /// <summary>
    /// In
    /// </summary>
    private void sortButton_in()
    {
        // In and Out play the button's animations when act select is entered or left. On and off
        // are used for tab switches instead.
        m_sortButton.In(null, true);
    }

    /// <summary>
    /// Out
    /// </summary>
    private void sortButton_out()
    {
        m_sortButton.Out(null, true);
    }

    /// <summary>
    /// ON
    /// </summary>
    private void sortButton_on()
    {
        m_sortButton.On(null, true);
        // Switching back to Main calls On as well as restoring the scale, because sortButton_off
        // only scales the button down.
        m_sortButton.SetActiveScale(true);
    }

    /// <summary>
    /// OFF
    /// </summary>
    private void sortButton_off()
    {
        m_sortButton.SetActiveScale(false);
    }

    #endregion

    //--------------------------------------------------------------------------------
    #region プライベート変数

    private enum State
    {
        ActSelect,
        ModeSelect,
    }

    /// <summary>
    /// Before the first state change this holds ActSelect, the enum's default value.
    /// </summary>
    private State m_currentState;

    /// <summary>
    /// Points at either m_modeSelect or m_lessonSelect, and is set only by changeModeSelect.
    /// </summary>
    private ActingModeSelect m_currentModeSelect;

    /// <summary>
    /// The tutorial step is read live on each access, so the checks in callbacks see the step
    /// current when they run.
    /// </summary>
    private int tutorial_id { get { return SysUser.Instance.main_tutorial_id; } }

    #endregion //プライベート変数
}
