/*
 * Holds the inspector-assigned UI wrappers shared by the member and storage screens: label,
 * button, animator, scroll view, card-count and sort/filter helpers, plus static properties that
 * choose per-screen defaults and storage keys. The screen comes from the current jump type of the
 * member scene, with a second switch on the list type for the List screen. SortFilter reads and
 * writes order, sort and filter through AppGlobalManager under those keys, so each screen
 * remembers its own settings. It pushes every change to a delegate that rebuilds the list and
 * returns a card count. ScrollViewCtrl hands the card list, ribbon lists and callbacks to the
 * shared CardIconManager singleton, which builds the icons.
 */
using Comm.Core.Api.GenericObjects.User.UCard;
using System.Collections.Generic;
using System;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;

/// <summary>
/// メンバー・ストレージ共通
/// </summary>
public class MemberCommonBase : MonoBehaviour
{
    #region Public fields

    #region [inspecter data]

    #region [LabelBase]
    /// <summary>
    /// ラベルタイプ
    /// </summary>
    [Serializable]
    public class LabelBase
    {
        [Header("ラベル")]
        [SerializeField]
        private UILabel m_label;

        /// <summary>
        /// Reads and writes the assigned UILabel's text directly, so the label must be assigned in
        /// the inspector before Text is used.
        /// </summary>
        public string Text { get { return this.m_label.text; } set { this.m_label.text = value; } }
    }
    #endregion [LabelBase]

    #region [ButtonBase]
    /// <summary>
    /// ボタンベース
    /// </summary>
    [Serializable]
    public class ButtonBase
    {
        /// <summary>
        /// コライダー
        /// </summary>
        [Header("コライダー")]
        [SerializeField]
        private BoxCollider m_col;
        public BoxCollider Col { get { return this.m_col; } }


        /// <summary>
        /// Hooks a click handler onto the collider's object through AppClickSoundEventClick. A null
        /// del_ is allowed because the handler checks it at click time and then does nothing.
        /// </summary>
        public void Set(Action del_)
        {
            AppClickSoundEventClick.Get(this.m_col.gameObject).onClick += (go) =>
            {
                if (del_ != null)
                {
                    del_();
                }
            };
        }
    }
    #endregion [ButtonBase]

    #region [ButtonAnimator]
    /// <summary>
    /// ボタンエフェクトアニメーションタイプ
    /// </summary>
    [Serializable]
    public class ButtonAnimator : ButtonBase
    {
        [SerializeField]
        private Animator m_anime;
        public GameObject Obj { get { return this.m_anime.gameObject; } }

        private AnimatorHelper m_animeHelper;
        /// <summary>
        /// Creates the AnimatorHelper for m_anime on first access and reuses the cached instance
        /// afterwards.
        /// </summary>
        public AnimatorHelper Anime
        {
            get
            {
                if (this.m_animeHelper == null)
                {
                    this.m_animeHelper = AnimatorHelper.Get(this.m_anime);
                }

                return this.m_animeHelper;
            }
        }

        /// <summary>
        /// One field is shared by In, Out, On and Off, so each call replaces any callback stored by
        /// an earlier call. Whatever finish notification arrives next invokes only the latest one.
        /// </summary>
        private Action m_finishDel;

        /// <summary>
        /// インアニメ再生
        /// </summary>
        public void In(Action finishDel = null)
        {
            this.m_finishDel = finishDel;

            // Stops the current clip before the named one is played, so the new clip starts from
            // its beginning.
            this.Anime.Stop();
            this.Anime.Play("In", go => { this.onFinish(); }, null);
        }

        /// <summary>
        /// アウトアニメ再生
        /// </summary>
        public void Out(Action finishDel = null)
        {
            this.m_finishDel = finishDel;

            this.Anime.Stop();
            this.Anime.Play("Out", go => { this.onFinish(); }, null);
        }

        /// <summary>
        /// オンアニメ再生
        /// </summary>
        public void On(Action finishDel = null)
        {
            this.m_finishDel = finishDel;

            this.Anime.Stop();
            this.Anime.Play("On", go => { this.onFinish(); }, null);
        }

        /// <summary>
        /// オフアニメ再生
        /// </summary>
        public void Off(Action finishDel = null)
        {
            this.m_finishDel = finishDel;

            this.Anime.Stop();
            this.Anime.Play("Off", go => { this.onFinish(); }, null);
        }

        /// <summary>
        /// Reads the callback when the clip finishes, not when it starts, so a play call made in
        /// between changes which callback runs.
        /// </summary>
        private void onFinish()
        {
            if (this.m_finishDel != null)
            {
                this.m_finishDel();
            }
        }

    }
    #endregion [ButtonAnimator]

    #region [ButtonGrayedOut]
    /// <summary>
    /// ボタン選択済み
    /// </summary>
    [Serializable]
    public class ButtonGrayedOut : ButtonBase
    {
        /// <summary>
        /// 文字色親
        /// </summary>
        [Header("文字色")]
        [SerializeField]
        private GameObject m_labelSBtn;

        /// <summary>
        /// ボタン色親
        /// </summary>
        [Header("ボタン色")]
        [SerializeField]
        private GameObject m_btn;

        /// <summary>
        /// Passes the collider object, the text-colour parent and the button-colour parent to
        /// MemberManager with ON. GrayedOutRelease does the same with OFF, so both must be given
        /// the same three objects.
        /// </summary>
        public void GrayedOut()
        {
            MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(this.Col.gameObject, this.m_labelSBtn, this.m_btn, MemberManager.BtnGrayedOutType.ON);
        }

        public void GrayedOutRelease()
        {
            MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(this.Col.gameObject, this.m_labelSBtn, this.m_btn, MemberManager.BtnGrayedOutType.OFF);
        }
    }
    #endregion [ButtonGrayedOut]

    #region [AnimatorObject]
    /// <summary>
    /// アニメーション再生タイプ
    /// </summary>
    [Serializable]
    public class AnimatorObject
    {
        [SerializeField]
        private Animator m_anime;
        public GameObject Obj { get { return this.m_anime.gameObject; } }

        private AnimatorHelper m_animeHelper;
        /// <summary>
        /// Lazily wraps m_anime in an AnimatorHelper and caches it, like ButtonAnimator.Anime.
        /// </summary>
        public AnimatorHelper Anime
        {
            get
            {
                if (this.m_animeHelper == null)
                {
                    this.m_animeHelper = AnimatorHelper.Get(this.m_anime);
                }

                return this.m_animeHelper;
            }
        }

        /// <summary>
        /// Shared by all four play methods, so only the most recent finishDel is invoked when a
        /// clip ends.
        /// </summary>
        private Action m_finishDel;

        /// <summary>
        /// インアニメ再生
        /// </summary>
        public void In(Action finishDel = null)
        {
            this.m_finishDel = finishDel;

            this.Anime.Stop();
            this.Anime.Play("In", go => { this.onFinish(); }, null);
        }

        /// <summary>
        /// アウトアニメ再生
        /// </summary>
        public void Out(Action finishDel = null)
        {
            this.m_finishDel = finishDel;

            this.Anime.Stop();
            this.Anime.Play("Out", go => { this.onFinish(); }, null);
        }

        /// <summary>
        /// オンアニメ再生
        /// </summary>
        public void On(Action finishDel = null)
        {
            this.m_finishDel = finishDel;

            this.Anime.Stop();
            this.Anime.Play("On", go => { this.onFinish(); }, null);
        }

        /// <summary>
        /// オフアニメ再生
        /// </summary>
        public void Off(Action finishDel = null)
        {
            this.m_finishDel = finishDel;

            this.Anime.Stop();
            this.Anime.Play("Off", go => { this.onFinish(); }, null);
        }

        private void onFinish()
        {
            if (this.m_finishDel != null)
            {
                this.m_finishDel();
            }
        }

    }
    #endregion [AnimatorObject]

    #region [ScrollViewCtrl]

    /// <summary>
    /// スクロールビュー
    /// </summary>
    [Serializable]
    public class ScrollViewCtrl
    {

        /// <summary>
        /// スクロールビューカメラオブジェクト
        /// </summary>
        [Header("スクロールビューオブジェクト")]
        [SerializeField]
        private GameObject m_camScrollView;
        public GameObject CamScrollView { get { return this.m_camScrollView; } }

        /// <summary>
        /// リンクアイテム
        /// </summary>
        [Header("リンクアイテム")]
        [SerializeField]
        private GameObject m_linkItem;
        public GameObject LinkItem { get { return this.m_linkItem; } }

        /// <summary>
        /// UIScrollViewCamera
        /// </summary>
        [Header("スクロールビューカメラ")]
        [SerializeField]
        private UIScrollViewCamera m_uiScrollViewCamera;
        public UIScrollViewCamera UIScrollViewCamera { get { return this.m_uiScrollViewCamera; } }


        /// <summary>
        /// スクロールビューの初期化
        /// </summary>
        /// <param name="uCardObjList_">Card object list.</param>
        /// <param name="cardTapDel_">Card tap del.</param>
        /// <param name="finishDel_">Finish del.</param>
        public void Init(List<UCardObject> uCardObjList_, Action<UCardObject> cardTapDel_, Action finishDel_, SortFilterCommon.OrderType orderType_, SortFilterCommon.SortType sortType_, SortFilterCommon.FilterData filterData_, List<UCardObject> grayedOutUCardObjList_, List<UCardObject> selectUCardObj_ = null, Action<UCardObject> grayedOutClickDel_ = null)
        {
            // Copies the master event boost card data into a new list, and that list is passed on
            // to the icon manager.
            List<MEventBoostCardObject> eventBoostCardList = new List<MEventBoostCardObject>();
            eventBoostCardList.AddRange(SysMaster.Instance.m_event_boost_card);
            // Delegates all icon building to CardIconManager, passing in the link item's transform
            // as the parent, the scroll view camera, the tap and profile-dialog callbacks, and the
            // grayed-out list. The four ribbon lists from MemberCardDataManager and
            // selectUCardObj_ go in twice, in two separate argument positions. finishDel_ is
            // passed on for the manager to call.
            MonoSingleton<CardIconManager>.Instance.OnStart(this.m_linkItem.transform, uCardObjList_, sortType_, filterData_, this.m_uiScrollViewCamera, cardTapDel_, MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen, "Member", finishDel_, grayedOutUCardObjList_, 
                MonoSingleton<MemberCardDataManager>.Instance.LessonRibbonList, MonoSingleton<MemberCardDataManager>.Instance.FavoriteRibbonList, MonoSingleton<MemberCardDataManager>.Instance.LeadRibbonList, MonoSingleton<MemberCardDataManager>.Instance.SetRibbonList,
                selectUCardObj_, selectUCardObj_, null, null, null, eventBoostCardList, false, false, grayedOutClickDel_);
        }

        /// <summary>
        /// スクロールビューを有効にする
        /// </summary>
        /// <param name="isEnable_"></param>
        public void Enable(bool isEnable_)
        {
            // Turns the whole scroll view camera object on or off, which hides or shows the list
            // without rebuilding it.
            this.m_camScrollView.SetActive(isEnable_);
        }
    }

    #endregion [ScrollViewCtrl]

    #region [SortFilter]
    /// <summary>
    /// ソート＆フィルター設定管理
    /// </summary>
    [Serializable]
    public class SortFilter : ButtonAnimator
    {
        /// <summary>
        /// ソート&フィルター
        /// </summary>
        public Func<SortFilterCommon.OrderType, SortFilterCommon.SortType, SortFilterCommon.FilterData, int> settingSortFilterDel;

        /// <summary>
        /// Reads the stored order under the current screen's OrderKey, falling back to
        /// DefaultOrderType when nothing is stored. The setter writes straight to AppGlobalManager,
        /// so a change persists as soon as it is assigned.
        /// </summary>
        public SortFilterCommon.OrderType OrderType
        {
            get { return (SortFilterCommon.OrderType)AppGlobalManager.GetInt(OrderKey, (int)DefaultOrderType); }
            protected set { AppGlobalManager.SetInt(OrderKey, (int)value); }
        }
        public SortFilterCommon.SortType SortType
        {
            get { return (SortFilterCommon.SortType)AppGlobalManager.GetInt(SortKey, (int)DefaultSortType); }
            protected set { AppGlobalManager.SetInt(SortKey, (int)value); }
        }
        /// <summary>
        /// Returns the stored filter for the current screen, or a new default FilterData when none
        /// is stored.
        /// </summary>
        public SortFilterCommon.FilterData FilterData
        {
            get
            {
                // The count key is per screen because it is built by appending FilterKey to a
                // fixed prefix.
                var charaCountKey = "Key_Charactor_Count_Member" + FilterKey;
                int currentCount = SysMaster.Instance.m_chara.Length;
                // Defaults to the current count, so the first read on a screen never clears the
                // filter.
                int lastCount = AppGlobalManager.GetInt(charaCountKey, currentCount);
                // Clears the stored filter when the master character count has changed. For
                // example, a stored count of 50 and a master count of 52 delete the filter, so a
                // fresh FilterData is returned and 52 is stored.
                if (currentCount != lastCount)
                {
                    // キャラ人数が変わっていたらアイテムタイプフィルタ設定を解除
                    AppGlobalManager.DeleteObject(FilterKey);
                }
                // Stores the current count on every read, so a change in the count clears the
                // filter only once.
                AppGlobalManager.SetInt(charaCountKey, currentCount);

                return (SortFilterCommon.FilterData)AppGlobalManager.GetObject(FilterKey, new SortFilterCommon.FilterData());
            }
            protected set { AppGlobalManager.SetObject(FilterKey, value); }
        }

        /// <summary>
        /// ソートして表示を更新
        /// </summary>
        public int Sort()
        {
            // Saves the current stored values back again and asks the owner to rebuild with them,
            // returning the resulting card count.
            return settingSortFilter(OrderType, SortType, FilterData);
        }

        /// <summary>
        /// Persists all three values first and then invokes settingSortFilterDel. The delegate must
        /// be assigned before Sort or any button press, or Invoke throws NullReferenceException.
        /// The int it returns is passed back to the caller unchanged.
        /// </summary>
        protected int settingSortFilter(SortFilterCommon.OrderType selectOrderType_, SortFilterCommon.SortType selectSortType_, SortFilterCommon.FilterData selectFilterData_)
        {
            OrderType = selectOrderType_;
            SortType = selectSortType_;
            FilterData = selectFilterData_;
            return settingSortFilterDel.Invoke(selectOrderType_, selectSortType_, selectFilterData_);
        }
    }
    #endregion [SortFilter]

    #region [SortDisplay]

    /// <summary>
    /// 枚数表示
    /// </summary>
    [Serializable]
    public class SortDisplay
    {
        public enum CardType
        {
            Member,
            Storage,
        }

        [Header("ブランクテキスト")]
        [SerializeField]
        private GameObject m_blankText;

        [Header("カード枚数ラベル")]
        [SerializeField]
        private UILabel m_labelCardNum;

        /// <summary>
        /// Shows the blank text only when the count is zero, and writes the count over the maximum
        /// for the chosen card type. For example, 35 member cards with a member maximum of 200 show
        /// as 35/200.
        /// </summary>
        public void Init(int cardListCount_, CardType cardType = CardType.Member)
        {
            if (cardListCount_ == 0)
            {
                this.m_blankText.SetActive(true);
            }
            else
            {
                this.m_blankText.SetActive(false);
            }

            switch (cardType)
            {

                case CardType.Member:
                    this.m_labelCardNum.text = cardListCount_ + "/" + MonoSingleton<MemberManager>.Instance.MaxPossessionMember;
                    break;
                case CardType.Storage:
                    // Storage lists use the storage maximum instead of the member maximum. Both
                    // maxima are read from MemberManager each time Init runs.
                    this.m_labelCardNum.text = cardListCount_ + "/" + MonoSingleton<MemberManager>.Instance.MaxPossessionStorage;
                    break;
            }

           
        }

        /// <summary>
        /// ブランクを描画するか判定
        /// カードの登録、退去の時にもろ
        /// </summary>
        /// <param name="cardCount_"></param>
        public void CheckBrank(int cardCount_)
        {
            // Only toggles the blank text; unlike Init, it leaves the count label unchanged.
            if (cardCount_ == 0)
            {
                this.m_blankText.SetActive(true);
            }
            else
            {
                this.m_blankText.SetActive(false);
            }
        }
        
        /// <summary>
        /// Sets the blank text's visibility directly, without looking at any card count.
        /// </summary>
        public void Enable(bool enable_)
        {
            this.m_blankText.SetActive(enable_);
        }
    }

    #endregion [SortDisplay]

    #endregion [inspecter data]

    #endregion Public fields

    #region Private fields

    /// <summary>
    /// デフォルト値を取得
    /// </summary>
    private static SortFilterCommon.SortType DefaultSortType
    {
        // Chooses the sort used when a screen has nothing stored. LevelUp, TabList, Sale and
        // Storage sort by rarity, ParamUp by special training level and Evolution by bloom count.
        // Top and Unit keep None.
        get
        {
            SortFilterCommon.SortType sortType = SortFilterCommon.SortType.None;

            // シーンと画面でデフォルト値を取得
            switch (AppScene<AppSceneMember>.Instance.CurrentJumpType)
            {
                case AppSceneMember.Jump.Top: break;
                case AppSceneMember.Jump.Unit: break;
                case AppSceneMember.Jump.LevelUp:
                    sortType = SortFilterCommon.SortType.Rarity;
                    break;
                case AppSceneMember.Jump.ParamUp:
                    sortType = SortFilterCommon.SortType.SpecialTrainingLevel;
                    break;
                case AppSceneMember.Jump.Evolution:
                    sortType = SortFilterCommon.SortType.BloomCount;
                    break;
                case AppSceneMember.Jump.List:
                    // On the List screen the default depends on listType: the LevelUp list uses
                    // rarity and the Evolution list uses bloom count, and any other list type
                    // keeps None.
                    switch (AppScene<AppSceneMember>.Instance.listType)
                    {
                        case AppSceneMember.ListType.LevelUp:
                            sortType = SortFilterCommon.SortType.Rarity;
                            break;
                        case AppSceneMember.ListType.Evolution:
                            sortType = SortFilterCommon.SortType.BloomCount;
                            break;
                    }
                    break;
                case AppSceneMember.Jump.TabList:
                    sortType = SortFilterCommon.SortType.Rarity;
                    break;
                case AppSceneMember.Jump.Sale:
                    sortType = SortFilterCommon.SortType.Rarity;
                    break;
                case AppSceneMember.Jump.Storage:
                    sortType = SortFilterCommon.SortType.Rarity;
                    break;
            }

            return sortType;
        }
    }

    /// <summary>
    /// デフォルトの並び順を取得
    /// </summary>
    private static SortFilterCommon.OrderType DefaultOrderType
    {
        get
        {
            // Descending is the starting value, so every screen except Sale ends up descending,
            // including TabList, which has no case here.
            SortFilterCommon.OrderType orderType = SortFilterCommon.OrderType.Descending;

            // シーンと画面でデフォルト値を取得
            switch (AppScene<AppSceneMember>.Instance.CurrentJumpType)
            {
                case AppSceneMember.Jump.Top: break;
                case AppSceneMember.Jump.Unit: break;
                case AppSceneMember.Jump.LevelUp:
                    orderType = SortFilterCommon.OrderType.Descending;
                    break;
                case AppSceneMember.Jump.ParamUp:
                    orderType = SortFilterCommon.OrderType.Descending;
                    break;
                case AppSceneMember.Jump.Evolution:
                    orderType = SortFilterCommon.OrderType.Descending;
                    break;
                case AppSceneMember.Jump.List:
                    orderType = SortFilterCommon.OrderType.Descending;
                    break;
                // Sale is the only screen whose default order is ascending.
                case AppSceneMember.Jump.Sale:
                    orderType = SortFilterCommon.OrderType.Ascending;
                    break;
                case AppSceneMember.Jump.Storage:
                    orderType = SortFilterCommon.OrderType.Descending;
                    break;
            }

            return orderType;
        } 
    }
    /// <summary>
    /// ソートキーを取得
    /// </summary>
    private static string SortKey
    {
        // Gives each screen its own storage key, so sort choices made on one screen do not carry
        // over to another.
        get
        {
            string key = string.Empty;
            switch (AppScene<AppSceneMember>.Instance.CurrentJumpType)
            {
                case AppSceneMember.Jump.Top: break;
                case AppSceneMember.Jump.Unit: break;
                case AppSceneMember.Jump.LevelUp:
                    key = "Member_LevelUpPartner_SortIndex";
                    break;
                case AppSceneMember.Jump.ParamUp:
                    key = "Member_ParamUp_SortIndex";
                    break;
                case AppSceneMember.Jump.Evolution: break;
                case AppSceneMember.Jump.List:
                    // The List screen splits its key by listType, so the LevelUp and Evolution
                    // lists store separate sorts.
                    switch (AppScene<AppSceneMember>.Instance.listType)
                    {
                        case AppSceneMember.ListType.LevelUp:
                            key = "Member_LevelUpBase_SortIndex";
                            break;
                        case AppSceneMember.ListType.Evolution:
                            key = "Member_BloomBase_SortIndex";
                            break;
                    }
                    break;
                case AppSceneMember.Jump.TabList:
                    key = "Member_List_SortIndex";
                    break;
                case AppSceneMember.Jump.Sale:
                    key = "Member_Sale_SortIndex";
                    break;
                case AppSceneMember.Jump.Storage:
                    key = "Member_Storage_SortIndex";
                    break;
            }

            return key;

        }
    }
    /// <summary>
    /// 並び順のキーを取得
    /// </summary>
    private static string OrderKey
    {
        // Follows the same screen-to-key mapping as SortKey but with OrderIndex names, so order is
        // stored separately from sort for each screen.
        get
        {
            string key = string.Empty;
            switch (AppScene<AppSceneMember>.Instance.CurrentJumpType)
            {
                case AppSceneMember.Jump.Top: break;
                case AppSceneMember.Jump.Unit: break;
                case AppSceneMember.Jump.LevelUp:
                    key = "Member_LevelUpPartner_OrderIndex";
                    break;
                case AppSceneMember.Jump.ParamUp:
                    key = "Member_ParamUp_OrderIndex";
                    break;
                case AppSceneMember.Jump.Evolution: break;
                case AppSceneMember.Jump.List:
                    switch (AppScene<AppSceneMember>.Instance.listType)
                    {
                        case AppSceneMember.ListType.LevelUp:
                            key = "Member_LevelUpBase_OrderIndex";
                            break;
                        case AppSceneMember.ListType.Evolution:
                            key = "Member_BloomBase_OrderIndex";
                            break;
                    }
                    break;
                case AppSceneMember.Jump.TabList:
                    key = "Member_List_OrderIndex";
                    break;
                case AppSceneMember.Jump.Sale:
                    key = "Member_Sale_OrderIndex";
                    break;
                case AppSceneMember.Jump.Storage:
                    key = "Member_Storage_OrderIndex";
                    break;
            }

            return key;

        }
    }
    /// <summary>
    /// フィルタのキーを取得
    /// </summary>
    private static string FilterKey
    {
        // Follows the same mapping as SortKey and OrderKey with FilterIndex names. The
        // character-count key in FilterData is built from this value, so that key is per screen as
        // well.
        get
        {
            string key = string.Empty;
            switch (AppScene<AppSceneMember>.Instance.CurrentJumpType)
            {
                case AppSceneMember.Jump.Top: break;
                case AppSceneMember.Jump.Unit: break;
                case AppSceneMember.Jump.LevelUp:
                    key = "Member_LevelUpPartner_FilterIndex";
                    break;
                case AppSceneMember.Jump.ParamUp:
                    key = "Member_ParamUp_FilterIndex";
                    break;
                case AppSceneMember.Jump.Evolution: break;
                case AppSceneMember.Jump.List:
                    switch (AppScene<AppSceneMember>.Instance.listType)
                    {
                        case AppSceneMember.ListType.LevelUp:
                            key = "Member_LevelUpBase_FilterIndex";
                            break;
                        case AppSceneMember.ListType.Evolution:
                            key = "Member_BloomBase_FilterIndex";
                            break;
                    }
                    break;
                case AppSceneMember.Jump.TabList:
                    key = "Member_List_FilterIndex";
                    break;
                case AppSceneMember.Jump.Sale:
                    key = "Member_Sale_FilterIndex";
                    break;
                case AppSceneMember.Jump.Storage:
                    key = "Member_Storage_FilterIndex";
                    break;
            }

            return key;
        }
    }
    #endregion Private fields
}
