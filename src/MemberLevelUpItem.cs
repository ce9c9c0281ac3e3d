/*
 * Fills one row of a scrollable list used to pick material cards for a level-up, each row bound to
 * one MaterialCardData. OnInit hands that data to CardInfo, which sets up the card icon, the name
 * labels and the owned count, then wires SelectCard to the plus and minus buttons in ButtonGroup.
 * Pressing a button updates the shared level-up selection in MemberManager, reads the row's
 * selected count back from the card data, rewrites the label and grays out or restores each
 * button. SelectCard keeps the data object and writes the count back on every change, so the row
 * and the object stay aligned.
 */
using Comm.Core.Api.GenericObjects.Master.MCard;
using PrideRia;
using static Sys;
using System;
using UnityEngine;

/// <summary>
/// 劇団員レベルアップアイテム情報.
/// </summary>
public class MemberLevelUpItem : CommonCamScrollViewItem
{
    #region // Inspecter.

    /// <summary>
    /// カード情報.
    /// </summary>
    [HeaderAttribute("カード情報")]
    [SerializeField]
    private CardInfo m_cardInfo = null;

    #endregion // Inspecter.

    /// <summary>
    /// 初期設定.
    /// </summary>
    /// <param name="materialCardData_">カードデータ.</param>
    public void OnInit(ref MemberCardDataManager.MaterialCardData materialCardData_)
    {
        // Calling this again for another card is supported: the icon object is reused, and the
        // stored delegates and click handlers are replaced rather than added.
        m_cardInfo.OnInit(ref materialCardData_);
    }

    /// <summary>
    /// 画面内に入った時に呼ばれるコールバック.
    /// </summary>
    /// <param name="index">The index.</param>
    public override void InsideCallBack(int index)
    {
        // 何もしない
    }

    /// <summary>
    /// 画面外に出た時に呼ばれるコールバック.
    /// </summary>
    /// <param name="index">The index.</param>
    public override void OutsideCallBack(int index)
    {
        // 何もしない
    }

    #region // カード情報.

    /// <summary>
    /// カードアイコン.
    /// </summary>
    [Serializable]
    private class Icon
    {
        #region // Inspecter.

        /// <summary>
        /// リンクアイコン.
        /// </summary>
        [HeaderAttribute("リンクアイコン")]
        [SerializeField]
        private GameObject m_linkIcon = null;

        #endregion // Inspecter.

        #region // Variable.

        /// <summary>
        /// カードアイコンパス.
        /// </summary>
        private const string PathCardIcon = "Prefab/UI/CardIcon/CardIcon.prefab";
        /// <summary>
        /// 初期設定フラグ.
        /// </summary>
        private bool m_isInit = false;
        /// <summary>
        /// カードアイコンオブジェクト.
        /// </summary>
        private GameObject m_cardIconObj = null;
        /// <summary>
        /// カードＩＤ.
        /// </summary>
        private int m_cardId = 0;

        #endregion // Variable.

        /// <summary>
        /// 初期設定.
        /// </summary>
        /// <param name="cardId_">The card identifier.</param>
        public void OnInit(int cardId_)
        {
            // カードＩＤ
            m_cardId = cardId_;

            // The icon object is created only on the first call, so m_cardIconObj stays null until
            // OnInit has run once. Later calls, such as when the row is reused for another card,
            // only retexture and regroup it.
            if (m_isInit == false)
            {
                // 初期設定フラグON
                m_isInit = true;

                // カードアイコン作成
                m_cardIconObj = AppUIManager.CreateInstance(
                    PathCardIcon,
                    m_linkIcon,
                    "Member");
            }

            UICardIcon uICardIcon = m_cardIconObj.GetComponent<UICardIcon>();

            // ＩＤ設定
            uICardIcon.SetTexture(cardId_, false, "Member");

            // マスターデータ取得
            MCardObject mCardObject = SysMaster.GetCardObject(cardId_);
            // カード属性に応じたグループ設定処理
            switch ((AttrType)mCardObject.attr_type)
            {
                // Attribute values outside these three skip SetGroup, leaving whatever group the
                // icon had before, yet EnableGroup below still turns the group on.
                case AttrType.Comedy: // 喜劇
                    // コメディ
                    uICardIcon.SetGroup(UICardIcon.Group.Co);
                    break;
                case AttrType.Action: // 行動
                    // アクション
                    uICardIcon.SetGroup(UICardIcon.Group.Ac);
                    break;
                case AttrType.Serious: // 悲劇
                    // シリアス
                    uICardIcon.SetGroup(UICardIcon.Group.Sr);
                    break;
            }

            // 属性グループ有効化
            uICardIcon.EnableGroup(true);

            // 長押し設定
            onLongTap();
        }

        /// <summary>
        /// 長押しイベント.
        /// </summary>
        private void onLongTap()
        {
            (LongTapHelper.Get(m_cardIconObj)).OnLongTap =
                () =>
                {
                    // m_cardId is read when the tap happens, not when the handler is set, so after
                    // re-initialization the profile opened is that of the current card. The
                    // handler is assigned rather than added, so repeated OnInit calls keep a
                    // single handler.
                    MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen(m_cardId);
                };
        }

        /// <summary>
        /// システムサウンドの再生.
        /// </summary>
        private void playSound()
        {
            // システムサウンド再生
            MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
        }
    }

    /// <summary>
    /// 通り名＋名前.
    /// </summary>
    [Serializable]
    private class IconName
    {
        #region // Inspecter.

        /// <summary>
        /// 通り名.
        /// </summary>
        [HeaderAttribute("通り名")]
        [SerializeField]
        private UILabel m_labelByName = null;
        /// <summary>
        /// 名前.
        /// </summary>
        [HeaderAttribute("名前")]
        [SerializeField]
        private UILabel m_labelName = null;

        #endregion // Inspecter.

        /// <summary>
        /// 初期設定.
        /// </summary>
        /// <param name="cardId">The card identifier.</param>
        public void OnInit(int cardId)
        {
            // マスターデータ取得
            MCardObject mCardObject = SysMaster.GetCardObject(cardId);

            // 通り名を反映
            m_labelByName.text = SysString.GetCardName_bracket(cardId);
            // 名前を反映
            m_labelName.text = SysString.GetCharaFullName(mCardObject.chara_id);
        }
    }

    /// <summary>
    /// 所持枚数.
    /// </summary>
    [Serializable]
    private class HaveCard
    {
        #region // Inspecter.

        /// <summary>
        /// 所持枚数.
        /// </summary>
        [HeaderAttribute("所持枚数")]
        [SerializeField]
        private UILabel m_haveNum = null;

        #endregion // Inspecter.

        /// <summary>
        /// 初期設定.
        /// </summary>
        /// <param name="num_">所持枚数.</param>
        public void OnInit(int num_)
        {
            // 所持枚数
            m_haveNum.text = num_.ToString() + "/999";
        }
    }

    /// <summary>
    /// 選択枚数.
    /// </summary>
    [Serializable]
    private class SelectCard
    {
        #region // Inspecter.

        /// <summary>
        /// 選択枚数.
        /// </summary>
        [HeaderAttribute("選択枚数")]
        [SerializeField]
        private UILabel m_selectNum = null;

        #endregion // Inspecter.

        #region // Variable.

        /// <summary>
        /// 選択枚数.
        /// </summary>
        private int m_selectNumCount = 0;
        /// <summary>
        /// 選択枚数.
        /// </summary>
        public int SelectNum
        {
            get
            {
                return m_selectNumCount;
            }
            private set
            {
                // Negative counts are clamped to 0 before being stored.
                if (value < 0)
                {
                    value = 0;
                }

                // The field must be set before setLabel runs, because setLabel reads the property
                // rather than its argument.
                m_selectNumCount = value;

                // ラベル書き換え
                setLabel(m_selectNumCount);

                // Writes the clamped value back into the card data, so SelectMax and any other
                // holder of that object see the same count as the label.
                m_materialCardData.SelectNum = m_selectNumCount;
            }
        }
        /// <summary>
        /// 選択枚数上限判定.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [select maximum]; otherwise, <c>false</c>.
        /// </value> 
        private bool SelectMax
        {
            get
            {
                // Becomes true once every owned copy is selected, for example Num 3 with SelectNum
                // 3; the plus check then grays out the plus button.
                return (m_materialCardData.SelectNum >= m_materialCardData.Num);
            }
        }
        /// <summary>
        /// カードデータ.
        /// </summary>
        private MemberCardDataManager.MaterialCardData m_materialCardData = null;
        /// <summary>
        /// ボタングレーアウトコールバック.
        /// </summary>
        private Action m_minusGrayedOutDel = null;
        /// <summary>
        /// ボタングレーアウトリリースコールバック.
        /// </summary>
        private Action m_minusGrayedOutReleaseDel = null;
        /// <summary>
        /// ボタングレーアウトコールバック.
        /// </summary>
        private Action m_plusGrayedOutDel = null;
        /// <summary>
        /// ボタングレーアウトリリースコールバック.
        /// </summary>
        private Action m_plusGrayedOutReleaseDel = null;

        #endregion // Variable.

        /// <summary>
        /// ラベル設定.
        /// </summary>
        /// <param name="selectNum_">選択枚数.</param>
        private void setLabel(int selectNum_)
        {
            // 未選択なら通常色、選択ありなら強調色
            m_selectNum.text = (selectNum_ == 0 ? "[323232FF]" : "[FF0099FF]") + SelectNum;
        }

        /// <summary>
        /// 初期設定.
        /// </summary>
        /// <param name="materialCardData_">カードデータ.</param>
        public void OnInit(ref MemberCardDataManager.MaterialCardData materialCardData_)
        {
            // MaterialCardData is a reference type, so this keeps the caller's object, and later
            // reads of SelectNum pick up changes made to it elsewhere.
            m_materialCardData = materialCardData_;
            // Going through the setter draws the label and writes the value back to the data.
            SelectNum = m_materialCardData.SelectNum;

            // Both checks call the gray-out delegates, so SetButton must run first. If the
            // delegates are unset, the null checks skip the calls and the buttons keep their
            // earlier look.
            chackPlusCount();
            chackMinusCount();
        }

        /// <summary>
        /// ボタン設定.
        /// </summary>
        /// <param name="minusGrayedOutDel_">ボタングレーアウトコールバック.</param>
        /// <param name="minusGrayedOutReleaseDel_">ボタングレーアウトリリースコールバック.</param>
        /// <param name="plusGrayedOutDel_">ボタングレーアウトコールバック.</param>
        /// <param name="plusGrayedOutReleaseDel_">ボタングレーアウトリリースコールバック.</param>
        public void SetButton(
            Action minusGrayedOutDel_,
            Action minusGrayedOutReleaseDel_,
            Action plusGrayedOutDel_,
            Action plusGrayedOutReleaseDel_)
        {
            // Each call replaces all four delegates; null is allowed, and the matching button is
            // then simply not updated.
            m_minusGrayedOutDel = minusGrayedOutDel_;
            m_minusGrayedOutReleaseDel = minusGrayedOutReleaseDel_;
            m_plusGrayedOutDel = plusGrayedOutDel_;
            m_plusGrayedOutReleaseDel = plusGrayedOutReleaseDel_;
        }

        /// <summary>
        /// プラス.
        /// </summary>
        public void OnPlus()
        {
            // 選択状態を１枚追加で更新したデータを取る.
            MonoSingleton<MemberManager>.Instance.levelUpSelectData.AddSelectCardData(m_materialCardData.CardId);

            // The count is read back from the card data rather than incremented here, so the label
            // shows whatever the shared selection recorded for this card.
            SelectNum = m_materialCardData.SelectNum;

            // プラスボタンのチェック
            chackPlusCount();
            // Both buttons are rechecked because adding a card makes minus usable and can reach
            // one of the plus limits.
            chackMinusCount();
        }

        /// <summary>
        /// プラスボタンのチェック.
        /// </summary>
        private void chackPlusCount()
        {
            // Plus is grayed out if any condition holds: the shared selection reports IsMaxSelect,
            // this card has LevelMaxFlag set, all owned copies are chosen, or IsStatusMax is true.
            // Otherwise plus is restored.
            var least = MonoSingleton<MemberManager>.Instance.levelUpSelectData;

            // 選択枚数が上限の場合
            if (least.IsMaxSelect == true ||
                m_materialCardData.LevelMaxFlag == true ||
                SelectMax == true ||
                least.IsStatusMax == true)
            {
                // グレーアウト
                plusGrayedOutCallBack();
            }
            else
            {
                // グレーアウト解除
                plusGrayedOutReleaseCallBack();
            }
        }

        /// <summary>
        /// マイナス.
        /// </summary>
        public void OnMinus()
        {
            // 選択状態を１枚削除で更新したデータを取る.
            MonoSingleton<MemberManager>.Instance.levelUpSelectData.RemoveSelectCardData(m_materialCardData.CardId);

            // As in OnPlus, the count comes from the card data after the shared removal, and the
            // setter keeps it from going below 0.
            SelectNum = m_materialCardData.SelectNum;

            // プラスボタンのチェック
            chackPlusCount();
            chackMinusCount();
        }

        /// <summary>
        /// マイナスボタンのチェック.
        /// </summary>
        private void chackMinusCount()
        {
            // 選択枚数が最小の場合
            if(SelectNum <= 0)
            {
                // グレーアウト
                minusGrayedOutCallBack();
            }
            else
            {
                // グレーアウト解除
                minusGrayedOutReleaseCallBack();
            }
        }

        /// <summary>
        /// グレーアウトコールバック.
        /// </summary>
        private void plusGrayedOutCallBack()
        {
            // Each of the four helpers calls its delegate only when one is set, so a row never
            // wired through SetButton still updates its count without touching any button.
            if(m_plusGrayedOutDel != null)
            {
                m_plusGrayedOutDel();
            }
            else
            {
                // 処理無し
            }
        }

        /// <summary>
        /// グレーアウトリリースコールバック.
        /// </summary>
        private void plusGrayedOutReleaseCallBack()
        {
            if (m_plusGrayedOutReleaseDel != null)
            {
                m_plusGrayedOutReleaseDel();
            }
            else
            {
                // 処理無し
            }
        }

        /// <summary>
        /// グレーアウトコールバック.
        /// </summary>
        private void minusGrayedOutCallBack()
        {
            if (m_minusGrayedOutDel != null)
            {
                m_minusGrayedOutDel();
            }
            else
            {
                // 処理無し
            }
        }

        /// <summary>
        /// グレーアウトリリースコールバック.
        /// </summary>
        private void minusGrayedOutReleaseCallBack()
        {
            if (m_minusGrayedOutReleaseDel != null)
            {
                m_minusGrayedOutReleaseDel();
            }
            else
            {
                // 処理無し
            }
        }
    }

    #region // 汎用

    /// <summary>
    /// ボタンクラス.
    /// </summary>
    [Serializable]
    private class Button  
    {
        #region // Inspecter.
        /// <summary>
        /// コライダー.
        /// </summary>
        [HeaderAttribute("コライダー")]
        [SerializeField]
        private BoxCollider m_col = null;
        /// <summary>
        /// スプライト.
        /// </summary>
        [HeaderAttribute("スプライト")]
        [SerializeField]
        private UISprite m_base = null;
        /// <summary>
        /// ColorContainer.
        /// </summary>
        [HeaderAttribute("ColorContainer")]
        [SerializeField]
        private UILabelColorContainer m_colorContainer = null;
        #endregion // Inspecter.

        /// <summary>
        /// 設定.
        /// </summary>
        /// <param name="del_">The delete.</param>
        public void Set(Action del_)
        {
            // ボタン処理設定
            UIEventListener.Get(m_col.gameObject).onClick =
                (go) =>
                {
                    // The click sound plays before the delegate, even when no delegate was given.
                    // onClick is assigned, not added to, so calling Set again rebinds the button
                    // instead of stacking handlers.
                    playSound();

                    if (del_ != null)
                    {
                        del_();
                    }
                    else
                    {
                        // 処理無し
                    }
                };
        }

        /// <summary>
        /// システムサウンドの再生.
        /// </summary>
        private void playSound()
        {
            // システムサウンド再生
            MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
        }

        /// <summary>
        /// ボタングレーアウト.
        /// </summary>
        public void ButtonGrayedOut()
        {
            // Gray-out is delegated to MemberManager with the collider, label color container and
            // base sprite objects. This method and the release below differ only in passing ON or
            // OFF.
            MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(m_col.gameObject, m_colorContainer.gameObject, m_base.gameObject, MemberManager.BtnGrayedOutType.ON);
        }

        /// <summary>
        /// ボタングレーアウトリリース.
        /// </summary>
        public void ButtonGrayedOutRelease()
        {
            MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(m_col.gameObject, m_colorContainer.gameObject, m_base.gameObject, MemberManager.BtnGrayedOutType.OFF);
        }
    }

    /// <summary>
    /// ボタングループクラス.
    /// </summary>
    [Serializable]
    private class ButtonGroup
    {
        #region // Inspecter.
        /// <summary>
        /// マイナスボタン.
        /// </summary>
        [HeaderAttribute("マイナスボタン")]
        [SerializeField]
        private Button m_minusButton = null;
        /// <summary>
        /// プラスボタン.
        /// </summary>
        [HeaderAttribute("プラスボタン")]
        [SerializeField]
        private Button m_plusButton = null;
        #endregion // Inspecter.

        #region // メソッド.

        /// <summary>
        /// マイナスボタングレーアウト取得.
        /// </summary>
        public Action MinusGrayedOut
        {
            get
            {
                // Returns a delegate bound to this Button instance, which lets SelectCard gray out
                // or restore the button without holding a reference to it.
                return m_minusButton.ButtonGrayedOut;
            }
        }

        /// <summary>
        /// マイナスボタングレーアウトリリース取得.
        /// </summary>
        public Action MinusGrayedOutRelease
        {
            get
            {
                return m_minusButton.ButtonGrayedOutRelease;
            }
        }

        /// <summary>
        /// プラスボタングレーアウト取得.
        /// </summary>
        public Action PlusGrayedOut
        {
            get
            {
                return m_plusButton.ButtonGrayedOut;
            }
        }

        /// <summary>
        /// プラスボタングレーアウトリリース取得.
        /// </summary>
        public Action PlusGrayedOutRelease
        {
            get
            {
                return m_plusButton.ButtonGrayedOutRelease;
            }
        }

        #endregion // メソッド.

        /// <summary>
        /// 初期設定.
        /// </summary>
        /// <param name="minusDel_">The minus delete.</param>
        /// <param name="plusDel_">The plus delete.</param>
        public void OnInit(
            Action minusDel_,
            Action plusDel_)
        {
            // CardInfo passes SelectCard's OnMinus and OnPlus here, so each click runs the sound
            // and then the count update.
            m_minusButton.Set(minusDel_);
            m_plusButton.Set(plusDel_);
        }
   }

    #endregion // 汎用

    /// <summary>
    /// カード情報.
    /// </summary>
    [Serializable]
    private class CardInfo
    {
        #region // Inspecter.

        /// <summary>
        /// カードアイコン.
        /// </summary>
        [HeaderAttribute("カードアイコン")]
        [SerializeField]
        private MemberLevelUpItem.Icon m_icon = null;
        /// <summary>
        /// 通り名＋名前.
        /// </summary>
        [HeaderAttribute("名前")]
        [SerializeField]
        private MemberLevelUpItem.IconName m_iconName = null;
        /// <summary>
        /// 所持枚数.
        /// </summary>
        [HeaderAttribute("所持枚数")]
        [SerializeField]
        private MemberLevelUpItem.HaveCard m_haveCard = null;
        /// <summary>
        /// 選択枚数.
        /// </summary>
        [HeaderAttribute("選択枚数")]
        [SerializeField]
        private MemberLevelUpItem.SelectCard m_selectCard = null;
        /// <summary>
        /// ボタングループクラス.
        /// </summary>
        [HeaderAttribute("ボタングループ")]
        [SerializeField]
        private MemberLevelUpItem.ButtonGroup m_buttonGroup = null;
        #endregion // Inspecter.

        /// <summary>
        /// 初期設定.
        /// </summary>
        /// <param name="materialCardData_">The material card data.</param>
        public void OnInit(ref MemberCardDataManager.MaterialCardData materialCardData_)
        {
            // カードアイコン
            m_icon.OnInit(materialCardData_.CardId);
            // 通り名＋名前
            m_iconName.OnInit(materialCardData_.CardId);
            // 所持枚数
            m_haveCard.OnInit(materialCardData_.Num);
            // 選択枚数
            // ボタンにメソッドセット
            m_selectCard.SetButton(
                m_buttonGroup.MinusGrayedOut,
                m_buttonGroup.MinusGrayedOutRelease,
                m_buttonGroup.PlusGrayedOut,
                m_buttonGroup.PlusGrayedOutRelease);
            // 初期設定
            m_selectCard.OnInit(ref materialCardData_);

            // コールバック設定
            m_buttonGroup.OnInit(
                m_selectCard.OnMinus,
                m_selectCard.OnPlus);
        }
    }
    #endregion // カード情報.
}
