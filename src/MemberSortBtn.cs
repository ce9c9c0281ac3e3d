/*
 * Wires the sort and order buttons of the member screens on top of SortFilter. These are
 * serializable plain classes, not components, so the owner has to call Awake and Init itself
 * before clicks work. The sort button opens the card sort dialog, saves the chosen sort and filter
 * with the current order, triggers a rebuild and refreshes its label. The order button flips the
 * stored order, updates its arrow sprite and triggers the same rebuild.
 */
using UnityEngine;
using System;
using Comm.Core.Api.GenericObjects.User.UCard;

/// <summary>
/// ソートボタン
/// </summary>
public class MemberSortBtn : MemberCommonBase
{
    #region Public fields

    #region [BtnSort]

    /// <summary>
    /// ソートボタン
    /// </summary>
    [Serializable]
    public class BtnSort : SortFilter
    {
        static Action cpn;
        /// <summary>
        /// ソートボタン
        /// </summary>
        [Header("ソートボタンラベル")]
        [SerializeField]
        private UILabel m_labelSort;

        /// <summary>
        /// 起動
        /// </summary>
        public void Awake()
        {
            // Registers the click handler through ButtonBase.Set.
            this.Set(onBtnSortFilter);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="cardListCount_"></param>
        public void Init(int cardListCount_)
        {
            // The label text comes from the stored SortType and FilterData.
            displaySetting(cardListCount_);
        }

        /// <summary>
        /// ソートボタンが押された
        /// </summary>
        private void onBtnSortFilter()
        {
            // Opens the dialog seeded with the stored sort and filter. On confirm it keeps the
            // current order, sets refreshPos before the rebuild runs, saves and applies the new
            // choice, then refreshes the label.
            MonoSingleton<MemberDialogManager>.Instance.CardSortDialogOpen(() => { }, (sortType_, filterData_) =>
            {
                MonoSingleton<MemberCardDataManager>.Instance.refreshPos = true;
                int num = settingSortFilter(this.OrderType, sortType_, filterData_);
                this.displaySetting(num);
            }, this.SortType, this.FilterData);
        }

        /// <summary>
        /// ソートタイプとフィルタデータからソートボタンテキストを設定
        /// </summary>
        /// <param name="cardListCount_"></param>
        private void displaySetting(int cardListCount_)
        {
            // SortFilterCommon builds the label text from the sort type and the filter together.
            m_labelSort.text = SortFilterCommon.SortFilterLabel(SortType, FilterData);
        }
    }

    #endregion [BtnSort]

    #region [BtnOrder]
    /// <summary>
    /// オーダーボタン
    /// </summary>
    [Serializable]
    public class BtnOrder : SortFilter
    {
        /// <summary>
        /// 逆順表示
        /// </summary>
        private const string DesSpriteName = "SortBtn_Dw";

        /// <summary>
        /// 正順表示
        /// </summary>
        private const string AscSpriteName = "SortBtn_Up";

        /// <summary>
        /// 昇順降順スプライト
        /// </summary>
        [Header("昇順降順スプライト")]
        [SerializeField]
        private UISprite m_spriteOrder;

        /// <summary>
        /// 起動
        /// </summary>
        public void Awake()
        {
            // Registers onBtnOrder as this button's click handler.
            this.Set(onBtnOrder);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            this.setOrderSprite();
        }

        /// <summary>
        /// 昇順降順ボタンの表示
        /// </summary>
        private void setOrderSprite()
        {
            // Picks the down sprite for descending and the up sprite for ascending from the stored
            // order.
            switch (this.OrderType)
            {
                case SortFilterCommon.OrderType.Descending:
                    this.m_spriteOrder.spriteName = DesSpriteName;
                    break;
                case SortFilterCommon.OrderType.Ascending:
                    this.m_spriteOrder.spriteName = AscSpriteName;
                    break;
            }
        }
        /// <summary>
        /// 昇順降順が押された
        /// </summary>
        private void onBtnOrder()
        {

            //昇順と降順を切り替える
            this.orderChange();

            // Set before settingSortFilter invokes the rebuild delegate.
            MonoSingleton<MemberCardDataManager>.Instance.refreshPos = true;

            //リストを再構築
            this.settingSortFilter(this.OrderType, this.SortType, this.FilterData);
        }


        /// <summary>
        /// 昇順と降順を切り替える
        /// </summary>
        private void orderChange()
        {
            // The OrderType setter saves the new value at once, so Descending becomes Ascending
            // and the up sprite is shown. The following settingSortFilter call writes the same
            // value again.
            switch (this.OrderType)
            {
                case SortFilterCommon.OrderType.Descending:
                    this.OrderType = SortFilterCommon.OrderType.Ascending;
                    break;
                case SortFilterCommon.OrderType.Ascending:
                    this.OrderType = SortFilterCommon.OrderType.Descending;
                    break;
            }
            this.setOrderSprite();
        }
    }

    #endregion [BtnOrder]
    #endregion Public fields

}
