/*
 * Builds the member list screen used to pick a card for either level-up or evolution, chosen by
 * AppSceneMember's listType. Init fills the fixed menu's title texts and its back, begin and
 * page-top handlers, then builds the card scroll view. Once the view is built, the in-animations
 * play and a tutorial may open. Picking a card saves it to MemberManager, plays the out-animations
 * and jumps to the matching scene. Every exit path plays AnimOutAll and then calls
 * outAnimFinishDel, which releases the dialog and icon hooks and hides this object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Comm.Core.Api.GenericObjects.User.UCard;

/// <summary>
/// 育成編成画面
/// メンバー一覧
/// </summary>
public class MemberList : MemberSortBtn
{
    #region SerializeField

    /// <summary>
    /// Sort button, list and card-count animators, played together on enter and exit.
    /// </summary>
    [Header("アニメーショングループ")]
    [SerializeField]
    private AnimatorGroup m_animatorGroup = default;

    /// <summary>
    /// Scroll view holding the card list together with its sort, order and count widgets.
    /// </summary>
    [Header("リストスクロールビュー")]
    [SerializeField]
    private ListScrollViewCtrl m_listScrollViewCtrl = default;

    #endregion


    #region MonoBehaviorメソッド

    /// <summary>
    /// 初期化
    /// </summary>
    private void Awake()
    {
        // Wakes the sort and order buttons before Init builds the list with them.
        m_listScrollViewCtrl.Awake();
    }

    #endregion


    #region 画面制御メソッド

    /// <summary>
    /// 初期化
    /// </summary>
    public void Init()
    {
        // Sets up the menu first, so the title and exit handlers are in place while the cards
        // load.
        staticMenuSet(MonoSingleton<StaticMenu>.Instance);

        // Builds the list; the in-animation only starts once the scroll view reports it is ready.
        createCard();
    }

    #endregion


    #region ボタン関連

    /// <summary>
    /// 戻る
    /// </summary>
    private void back()
    {
        // Registered as the menu's back handler; the scene jump runs only after the out-animation
        // ends and this screen has been released.
        m_animatorGroup.AnimOutAll(
            () =>
            {
                outAnimFinishDel();
                AppScene<AppSceneMember>.Instance.JumpScene(global::AppSceneMember.Jump.Top);
            }     
        );
    }

    #endregion


    #region リスト表示関連メソッド

    /// <summary>
    /// 固定メニューの設定
    /// </summary>
    private void staticMenuSet(StaticMenu staticMenu_)
    {
        // Stay empty if listType is neither LevelUp nor Evolution, so the title bar then shows
        // blank text.
        var title = string.Empty;
        var headText = string.Empty;
        var text1 = string.Empty;
        var text2 = string.Empty;

        // Each list type has its own title, head text and two flow texts.
        switch (AppScene<AppSceneMember>.Instance.listType)
        {
            case AppSceneMember.ListType.LevelUp:

                title    = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title03);
                headText = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title03_FlowText01);
                text1    = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title03_FlowText02);
                text2    = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title03_FlowText03);
                break;

            case AppSceneMember.ListType.Evolution:

                title    = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title06);
                headText = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title06_FlowText01);
                text1    = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title06_FlowText02);
                text2    = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title06_FlowText03);
                break;
        }

        staticMenu_.SetTitleBarText(
            title,
            headText, text1, text2
        );
        // Registers the back handler declared above.
        staticMenu_.AddDelegate(back);
        // On the begin action, the screen animates out and releases before the menu's Finish is
        // called.
        staticMenu_.SetBeginDelegate(
            () => m_animatorGroup.AnimOutAll(
                () =>
                {
                    outAnimFinishDel();
                    staticMenu_.Finish();
                }
            )
        );
        // Page top does the same as back: animate out, release, then jump to the member top scene.
        staticMenu_.SetPageTop(
            () => m_animatorGroup.AnimOutAll(
                () =>
                {
                    outAnimFinishDel();
                    AppScene<AppSceneMember>.Instance.JumpScene(global::AppSceneMember.Jump.Top);
                }
            )
        );
    }

    /// <summary>
    /// カード表示
    /// </summary>
    private void createCard()
    {
        // Registers a profile-update delegate that does nothing; release later removes it.
        profileSetDel();

        // The first argument starts the in-animations after the list is built; delegateSetting
        // handles taps on cards.
        m_listScrollViewCtrl.Init(
            () => m_animatorGroup.AnimInAll(inAnimFinishDel),
            delegateSetting
        );
    }

    /// <summary>
    /// カードプロフィール更新時のデリゲート
    /// </summary>
    private void profileSetDel()
    {
        // The empty delegate means a profile update does nothing on this screen.
        MonoSingleton<global::MemberDialogManager>.Instance.ProfileUpdateDelSet((uCardObj_) => {});
    }

    /// <summary>
    /// デリゲートの設定
    /// </summary>
    private void delegateSetting(UCardObject uCardObj_)
    {
        // Both cases save the tapped card and then leave for the matching scene; any other list
        // type ignores the tap.
        switch (AppScene<AppSceneMember>.Instance.listType)
        {
            case AppSceneMember.ListType.LevelUp:

                // The card is saved before the out-animation, so the next scene can read it.
                MonoSingleton<MemberManager>.Instance.SaveCardNum(uCardObj_);

                m_animatorGroup.AnimOutAll(
                    () =>
                    {
                        outAnimFinishDel();
                        AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.LevelUp);
                    }
                );
                break;

            case AppSceneMember.ListType.Evolution:

                MonoSingleton<MemberManager>.Instance.SaveCardNum(uCardObj_);

                m_animatorGroup.AnimOutAll(
                    () =>
                    {
                        outAnimFinishDel();
                        AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Evolution);
                    }
                );
                break;
        }
    }

    #endregion


    #region Animationメソッド

    /// <summary>
    /// in後メソッド
    /// </summary>
    private void inAnimFinishDel()
    {
        // Turns off the input-blocking collider that AnimOutAll turns on, so the list can be
        // tapped again once it has entered.
        AppUICollider.Off();

        // チュートリアルチェック
        switch (AppScene<AppSceneMember>.Instance.listType)
        {
            case AppSceneMember.ListType.LevelUp:

                // The tutorial popup opens only when a sub-tutorial for this screen type is
                // pending.
                if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Practice))
                {
                    AppScene<AppSceneMember>.Instance.m_tutorialSubPractice.In(() => {}, true);
                }
                break;

            case AppSceneMember.ListType.Evolution:

                if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Evolution))
                {
                    AppScene<AppSceneMember>.Instance.m_tutorialSubEvolution.In(() => {}, true);
                }
                break;
        }
    }

    /// <summary>
    /// out後メソッド
    /// </summary>
    private void outAnimFinishDel()
    {
        // Drops the profile delegate and ends the card icons before the object is deactivated.
        release();

        // Deactivating hides this screen; the scene jump or Finish that follows runs in the
        // caller's callback.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 開放
    /// </summary>
    private void release()
    {
        // Undoes profileSetDel and ends the card icons that the list used.
        MonoSingleton<global::MemberDialogManager>.Instance.ProfileUpdateDelRemove();
        MonoSingleton<CardIconManager>.Instance.OnEnd();
    }

    #endregion


    #region クラス

    /// <summary>
    /// アニメーショングループ
    /// </summary>
    [Serializable]
    private class AnimatorGroup
    {
        [Header("アニメーション-SortBtn")]
        [SerializeField]
        private MemberCommonBase.AnimatorObject m_ctrlSortBtn = default;

        [Header("アニメーション-List")]
        [SerializeField]
        private MemberCommonBase.AnimatorObject m_ctrlList = default;

        [Header("アニメーション-CardNum")]
        [SerializeField]
        private MemberCommonBase.AnimatorObject m_ctrlCardNum = default;


        /// <summary>
        /// 全てのinアニメ処理
        /// </summary>
        public void AnimInAll(Action finishDel_ = null)
        {
            // Sort button and card count start at once but are not awaited.
            m_ctrlSortBtn.In();
            m_ctrlCardNum.In();

            // Only the list animation's end fires finishDel_, so the callback follows the list
            // animation.
            m_ctrlList.In(
                () =>
                {
                    finishDel_?.Invoke();
                }
            );
        }

        /// <summary>
        /// 全てのoutアニメ処理
        /// </summary>
		public void AnimOutAll(Action finishDel_ = null)
        {
            // Blocks UI input for the whole out-animation; inAnimFinishDel turns it off again.
            AppUICollider.On();

            m_ctrlSortBtn.Out();
            m_ctrlCardNum.Out();

            m_ctrlList.Out(
                () =>
                {
                    finishDel_?.Invoke();
                }
            );
        }
    }


    /// <summary>
    /// リストスクロールビュー
    /// </summary>
    [Serializable]
    private class ListScrollViewCtrl : MemberCommonBase.ScrollViewCtrl
    {
        #region SerializeField

        [Header("ソートフィルターボタン")]
        [SerializeField]
        private MemberSortBtn.BtnSort m_btnSort = default;

        [Header("昇順降順ボタン")]
        [SerializeField]
        private MemberSortBtn.BtnOrder m_btnOrder = default;

        [Header("ソート表示物")]
        [SerializeField]
        private MemberCommonBase.SortDisplay m_sortDisplay = default;

        #endregion


        /// <summary>
        /// Click handler kept from ScrollViewInit; onClick forwards taps to it, and a null value
        /// makes taps do nothing.
        /// </summary>
        private Action<UCardObject> m_onClick = null;


        /// <summary>
        /// 初期化
        /// </summary>
        public void Awake()
        {
            m_btnSort.Awake();
            m_btnOrder.Awake();
        }


        #region カードスクロールビュー生成関連メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init(Action finishDel_, Action<UCardObject> onClick_)
        {
            // カードリストスクロールポジション切り替えフラグを切り替え
            MonoSingleton<MemberCardDataManager>.Instance.refreshPos = true;

            // refreshPos, set just above, is later passed to CardIconManager.OnSort in
            // listSettingSortFilter.
            ScrollViewInit(finishDel_, onClick_);
        }

        /// <summary>
        /// スクロールビュー初期化
        /// </summary>
        public void ScrollViewInit(Action finishDel_, Action<UCardObject> onClick_)
        {
            // Stored before the base Init, which receives onClick and forwards taps here.
            m_onClick = onClick_;

            // Base Init gets all member cards, the current sort button's order, sort and filter,
            // and the grayed-out cards; the callback runs when the view is ready.
            Init(
                MyMemberCardDataExtensions.GetUCardObjList(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList),
                onClick,
                () =>
                {
                    // ソートフィルター関数を代入
                    m_btnSort.settingSortFilterDel  = listSettingSortFilter;
                    // Both buttons now re-sort through listSettingSortFilter when changed.
                    m_btnOrder.settingSortFilterDel = listSettingSortFilter;

                    // ソート処理
                    int num = m_btnSort.Sort();

                    // ボタンの初期化
                    m_btnSort.Init(num);
                    // The sort button is given the count from Sort, and the display shows the same
                    // count before finishDel_ starts the in-animation.
                    m_btnOrder.Init();

                    // 所持数表示
                    m_sortDisplay.Init(num, MemberCommonBase.SortDisplay.CardType.Member);

                    // インアニメ開始処理
                    finishDel_();
                },
                m_btnSort.OrderType,
                m_btnSort.SortType,
                m_btnSort.FilterData,
                MyMemberCardDataExtensions.GetGrayedOutList(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList)
            );
        }

        /// <summary>
        /// onClickイベント(詳細へ)
        /// </summary>
        /// <param name="uCardObj_">成長させるカードのUCardObject</param>
        private void onClick(UCardObject uCardObj_)
        {
            m_onClick?.Invoke(uCardObj_);
        }

        /// <summary>
        /// ソートフィルター処理(関数)
        /// </summary>
        /// <param name="selectOrderType_">選択表示タイプ</param>
        /// <param name="selectSortType_">選択ソートタイプ</param>
        /// <param name="selectFilterData_">選択フィルターデータ</param>
        private int listSettingSortFilter(SortFilterCommon.OrderType selectOrderType_, SortFilterCommon.SortType selectSortType_, SortFilterCommon.FilterData selectFilterData_)
        {
            // uCardObjList is replaced by the sorted result below; list collects the grayed-out
            // cards to move to the end.
            var uCardObjList = new List<UCardObject>();
            var list         = new List<UCardObject>();

            // ソートフィルター処理
            uCardObjList = MyMemberCardDataExtensions.GetUCardObjList(
                MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList
                .Sort(selectOrderType_, selectSortType_, selectFilterData_)
            );

            // The count is taken before the reorder, but the reorder only moves cards, so it is
            // still the number of cards left by the filter; it is shown and returned.
            int count = uCardObjList.Count;

            // Picks the sort type passed to the icon manager; None stays when listType is neither
            // case.
            SortFilterCommon.SortType sortType = SortFilterCommon.SortType.None;
            switch (AppScene<AppSceneMember>.Instance.listType)
            {
                case AppSceneMember.ListType.LevelUp:

                    // CardLevel is set first; the levelUpSortType lookup keyed by the chosen sort
                    // type then writes sortType through its out argument.
                    sortType = SortFilterCommon.SortType.CardLevel;

                    // ソートタイプの取得
                    if (MonoSingleton<global::MemberManager>.Instance.levelUpSortType.TryGetValue(selectSortType_, out sortType)) {}
                    break;

                case AppSceneMember.ListType.Evolution:

                    // Evolution lists always pass BloomCount to the icons, whatever sort was
                    // chosen.
                    sortType = SortFilterCommon.SortType.BloomCount;
                    break;
            }

            // 変化不可カードの検索
            var grayedOutList = MyMemberCardDataExtensions.GetGrayedOutList(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList);

            // カードの検索
            for (int i = 0; i < count; i++)
            {
                // Grayed-out cards go to the end and keep their sorted order: sorted [A, B, C, D]
                // with B and D grayed out gives list [B, D], and the result is [A, C, B, D].
                var card = grayedOutList.Find(x => x == uCardObjList[i]);

                if (card != null)
                {
                    list.Add(card);
                }
            }

            // 変化不可カードの削除
            uCardObjList.RemoveAll(list.Contains);
            // 最後に追加
            uCardObjList.AddRange(list);

            // カードのアイコン設定
            CardIconManager.Instance.OnSort(
                uCardObjList,
                sortType,
                selectFilterData_,
                MonoSingleton<MemberCardDataManager>.Instance.refreshPos
            );

            // 所持数表示
            m_sortDisplay.Init(count, MemberCommonBase.SortDisplay.CardType.Member);

            // The caller gets the filtered card count, the same number passed to the count display
            // above.
            return count;
        }

        #endregion
    }

    #endregion
}
