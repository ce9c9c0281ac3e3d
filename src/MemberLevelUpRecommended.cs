/*
 * Controls the filter buttons for recommended level-up selection: a multi-select rarity group and
 * a single-choice member group. Awake binds the click handlers, and Init restores each group from
 * values kept in AppGlobalManager under fixed keys. SelectButtonCommit writes the groups' current
 * choices back, so clicks change only the groups' own state until a commit. ButtonBase draws each
 * button's On, Off or grayed-out look, and the rarity group keeps All exclusive of N, R and SR.
 */
using PrideRia;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 劇団員レベルアップおすすめ選択機能
/// </summary>
public class MemberLevelUpRecommended : MonoBehaviour
{
    #region // Inspecter.

    /// <summary>
    /// レアリティボタングループクラス.
    /// </summary>
    [HeaderAttribute("レアリティボタングループ")]
    [SerializeField]
    private RarityButtonGroup m_rarityButtonGroup = null;
    /// <summary>
    /// 劇団員ボタングループクラス.
    /// </summary>
    [HeaderAttribute("劇団員ボタングループ")]
    [SerializeField]
    private MemberButtonGroup m_memberButtonGroup = null;

    #endregion // Inspecter.

    #region // Variable

    /// <summary>
    /// 選択状態保持キー（レアリティ）.
    /// </summary>
    private const string RarityButtonTypeKey = "Member_LevelUp_Recommended_Rarity";
    /// <summary>
    /// 選択状態保持キー（劇団員）.
    /// </summary>
    private const string MemberButtonTypeKey = "Member_LevelUp_Recommended_Member";

    /// <summary>
    /// 選択状態保持（レアリティ）.
    /// </summary>
    public List<RarityButtonType> SelectRarityButtonTypeList
    {
        get
        {
            // Reads the stored rarity list, passing a new list holding only All as the fallback
            // value; the cast requires that anything stored under this key is a List of
            // RarityButtonType.
            return (List<RarityButtonType>)AppGlobalManager.GetObject(RarityButtonTypeKey, new List<RarityButtonType>() { RarityButtonType.All });
        }

        // Stores the given reference; within this class only SelectButtonCommit sets it.
        private set
        {
            AppGlobalManager.SetObject(RarityButtonTypeKey, value);
        }
    }
    /// <summary>
    /// 選択状態保持（劇団員）.
    /// </summary>
    public MemberButtonType SelectMemberButtonType
    {
        get
        {
            // Same store for the member choice, with Member as the fallback; the cast requires
            // that the stored value is a MemberButtonType.
            return (MemberButtonType)AppGlobalManager.GetObject(MemberButtonTypeKey, MemberButtonType.Member);
        }

        private set
        {
            AppGlobalManager.SetObject(MemberButtonTypeKey, value);
        }
    }

    #endregion // Variable

    /// <summary>
    /// 初期設定（Load時実行）
    /// </summary>
    public void Awake()
    {
        // 初期選択状態を保持
        m_rarityButtonGroup.Awake();
        // Both groups add their click handlers here. Because ButtonBase.Set adds with +=, binding
        // must happen only once, and Unity calls Awake once per instance.
        m_memberButtonGroup.Awake();
    }

    /// <summary>
    /// 初期設定.
    /// </summary>
    /// <param name="grayedOut_">グレーアウトするか.</param>
    public void Init(bool grayedOut_ = false)
    {
        // グレーアウトするとき
        if (grayedOut_ == true && SelectRarityButtonTypeList.Count == 1 && SelectRarityButtonTypeList.IndexOf(RarityButtonType.N) != -1)
        {
            // 選択状態をRにして初期設定
            m_rarityButtonGroup.Init(grayedOut_, new List<RarityButtonType> { RarityButtonType.R });
        }
        else
        {
            // 選択状態を保持して初期設定
            m_rarityButtonGroup.Init(grayedOut_, SelectRarityButtonTypeList);
        }
        // The member choice is restored whatever the gray-out flag is.
        m_memberButtonGroup.Init(SelectMemberButtonType);
    }

    /// <summary>
    /// ボタン押下で現在の設定を保存する.
    /// </summary>
    public void SelectButtonCommit()
    {
        // レアリティ、劇団員ボタンの選択状態
        SelectRarityButtonTypeList = m_rarityButtonGroup.CurrentSelectButtonTypeList;
        // Stores the rarity group's own list object and the member type; both are read back by the
        // next Init.
        SelectMemberButtonType = m_memberButtonGroup.CurrentMemberButtonType;
    }

    /// <summary>
    /// レアリティ用ボタンタイプ.
    /// </summary>
    public enum RarityButtonType
    {
        /// <summary>
        /// 初期かつ配置しないやつ用
        /// </summary>
        None,

        /// <summary>
        /// N
        /// </summary>
        N,
        /// <summary>
        /// R
        /// </summary>
        R,
        /// <summary>
        /// SR
        /// </summary>
        SR,
        /// <summary>
        /// すべて
        /// </summary>
        All,
    }

    /// <summary>
    /// 劇団員用ボタンタイプ.
    /// </summary>
    public enum MemberButtonType
    {
        /// <summary>
        /// 初期かつ配置しないやつ用
        /// </summary>
        None,

        /// <summary>
        /// 通常劇団員
        /// </summary>
        Member,
        /// <summary>
        /// おかずくん
        /// </summary>
        ExpOthers,
        /// <summary>
        /// うまかべくん
        /// </summary>
        SkillOthers,
    }

    /// <summary>
    /// ボタンの基本的な挙動クラス.
    /// </summary>
    [Serializable]
    private class ButtonBase
    {
        #region // Inspecter.

        /// <summary>
        /// コライダー.
        /// </summary>
        [HeaderAttribute("コライダー")]
        [SerializeField]
        private BoxCollider m_col = null;
        /// <summary>
        /// ColorContainer.
        /// </summary>
        [HeaderAttribute("ColorContainer")]
        [SerializeField]
        private UILabelColorContainer m_colorContainer = null;
        /// <summary>
        /// 背景.
        /// </summary>
        [HeaderAttribute("Base")]
        [SerializeField]
        private UISprite m_uiSprite = null;
        /// <summary>
        /// WidgetColorContainer.
        /// </summary>
        [HeaderAttribute("WidgetColorContainer")]
        [SerializeField]
        private WidgetColorContainer m_widgetColorContainer = null;

        #endregion // Inspecter.

        /// <summary>
        /// 現在の選択状態.
        /// </summary>
        private ButtonState m_currentState = ButtonState.Off;
        /// <summary>
        /// 設定ボタンONスプライト名
        /// </summary>
        private const string SpriteNameOn = "SortSelBtn_1";
        /// <summary>
        /// 設定ボタンOFFスプライト名
        /// </summary>
        private const string SpriteNameOff = "SortSelBtn_0";

        /// <summary>
        /// 現在のボタンの状態
        /// </summary>
        public ButtonState CurrentState
        {
            get
            {
                return m_currentState;
            }
            set
            {
                // Every assignment redraws the button immediately, even when the state has not
                // changed.
                m_currentState = value;
                // 設定されたステータスによって挙動を変える
                setButtonState();
            }
        }

        /// <summary>
        /// 押下時にボタンを有効にするコールバックを設定
        /// </summary>
        /// <param name="del_"></param>
        public void Set(Action del_ = null)
        {
            // 決定処理.
            AppClickSoundEventClick.Get(m_col.gameObject).onClick +=
                // 決定処理.
                (go) =>
                {
                    // Each Set call adds another handler, and a null delegate adds one that does
                    // nothing.
                    if (del_ != null)
                    {
                        // 処理実行.
                        del_();
                    }
                };
        }

        /// <summary>
        /// 設定したステータスによってボタンを描画する.
        /// </summary>
        private void setButtonState()
        {
            // ボタンのステートによって挙動を制御
            switch (m_currentState)
            {
                // 選択ON
                case ButtonState.On:

                    // COLLIDER ON
                    m_col.enabled = true;

                    // LABEL COLOR ON
                    m_colorContainer.ApplyColorIndex = 1;

                    // デザインOn
                    m_uiSprite.spriteName = SpriteNameOn;

                    // ボタン上のWidget設定色
                    if (m_widgetColorContainer != null)
                    {
                        // The widget color container is optional; only the grayed-out state
                        // switches it to index 1.
                        m_widgetColorContainer.ApplyColorIndex = 0;
                    }

                    break;

                // 選択OFF
                case ButtonState.Off:

                    // COLLIDER ON
                    m_col.enabled = true;

                    // LABEL COLOR OFF
                    m_colorContainer.ApplyColorIndex = 0;

                    // デザインOff
                    m_uiSprite.spriteName = SpriteNameOff;

                    // ボタン上のWidget設定色
                    if (m_widgetColorContainer != null)
                    {
                        m_widgetColorContainer.ApplyColorIndex = 0;
                    }

                    break;

                // グレーアウト
                case ButtonState.GrayedOut:

                    // COLLIDER OFF
                    m_col.enabled = false;

                    // LABEL COLOR GrayedOut
                    m_colorContainer.ApplyColorIndex = 2;

                    // 裏面はOff設定を使う
                    m_uiSprite.spriteName = SpriteNameOff;

                    // ボタン上のWidget設定色
                    if (m_widgetColorContainer != null)
                    {
                        // With the collider disabled above, a grayed-out button cannot be clicked,
                        // and it reuses the Off sprite.
                        m_widgetColorContainer.ApplyColorIndex = 1;
                    }

                    break;
            }
        }

        /// <summary>
        /// ボタンON/OFF切り替え処理
        /// </summary>
        private void onButton()
        {
            // ボタンのステートによって挙動を制御
            switch (m_currentState)
            {
                // On→Off
                case ButtonState.On:

                    // OFFにする
                    CurrentState = ButtonState.Off;
                    // Toggles between On and Off only; a grayed-out button is left as it is.
                    break;

                // Off→On
                case ButtonState.Off:

                    // ONにする
                    CurrentState = ButtonState.On;
                    break;
            }
        }

        /// <summary>
        /// ボタンの状態.
        /// </summary>
        public enum ButtonState
        {
            /// <summary>
            /// 選択
            /// </summary>
            On,
            /// <summary>
            /// 非選択
            /// </summary>
            Off,
            /// <summary>
            /// グレーアウト
            /// </summary>
            GrayedOut,
        }
    }

    /// <summary>
    /// ボタンスプライトクラス.
    /// </summary>
    [Serializable]
    private class RarityButtonGroup
    {
        #region // Inspecter.
        /// <summary>
        /// レアリティ：N用ボタン
        /// </summary>
        [HeaderAttribute("N")]
        [SerializeField]
        private ButtonBase m_btn01 = null;

        /// <summary>
        /// レアリティ：R用ボタン
        /// </summary>
        [HeaderAttribute("R")]
        [SerializeField]
        private ButtonBase m_btn02 = null;

        /// <summary>
        /// レアリティ：SR用ボタン
        /// </summary>
        [HeaderAttribute("SR")]
        [SerializeField]
        private ButtonBase m_btn03 = null;

        /// <summary>
        /// すべてボタン
        /// </summary>
        [HeaderAttribute("すべて")]
        [SerializeField]
        private ButtonBase m_btn04 = null;
        #endregion // Inspecter.

        /// <summary>
        /// 選択しているボタンスプライトのType
        /// </summary>
        public List<RarityButtonType> CurrentSelectButtonTypeList { get; private set; }

        /// <summary>
        /// グレーアウト状態.
        /// </summary>
        private bool m_isGrayedOut = false;

        /// <summary>
        /// 選択しているボタンスプライトのType
        /// </summary>
        private RarityButtonType CurrentSelectButtonType
        {
            // セットするのみ
            set
            {
                // 全てが設定されたとき
                if (value == RarityButtonType.All)
                {
                    // 全てだけにする
                    CurrentSelectButtonTypeList.Clear();
                    // Choosing All resets the list to All alone; none of the checks below change
                    // that result.
                    CurrentSelectButtonTypeList.Add(value);
                }

                else
                {
                    // 選択していないならば
                    if (CurrentSelectButtonTypeList.IndexOf(value) == -1)
                    {
                        // 選択する
                        CurrentSelectButtonTypeList.Add(value);
                    }

                    else
                    {
                        // 選択解除
                        CurrentSelectButtonTypeList.Remove(value);
                    }
                }

                // RNSRがすべて選択されたら全てするの判定追加
                if (CurrentSelectButtonTypeList.IndexOf(RarityButtonType.N) != -1 &&
                    CurrentSelectButtonTypeList.IndexOf(RarityButtonType.R) != -1 &&
                    CurrentSelectButtonTypeList.IndexOf(RarityButtonType.SR) != -1)
                {
                    // 全てだけにする
                    CurrentSelectButtonTypeList.Clear();
                    // Picking the last missing rarity collapses the set to All; for example, [N,
                    // R] plus SR becomes [All].
                    CurrentSelectButtonTypeList.Add(RarityButtonType.All);
                }

                // RNSRが１つでもあれば全てするを消す
                if (CurrentSelectButtonTypeList.IndexOf(RarityButtonType.N) != -1 ||
                    CurrentSelectButtonTypeList.IndexOf(RarityButtonType.R) != -1 ||
                    CurrentSelectButtonTypeList.IndexOf(RarityButtonType.SR) != -1)
                {
                    if (CurrentSelectButtonTypeList.IndexOf(RarityButtonType.All) != -1)
                    {
                        // A rarity picked while All is listed drops All; for example, [All] plus N
                        // becomes [N].
                        CurrentSelectButtonTypeList.Remove(RarityButtonType.All);
                    }
                }

                // 選択数がゼロであれば全てするをAdd
                if (CurrentSelectButtonTypeList.Count == 0)
                {
                    // Deselecting the last rarity falls back to All: with [N], pressing N again
                    // gives an empty list and then [All], so the list is never empty after a
                    // click.
                    CurrentSelectButtonTypeList.Add(RarityButtonType.All);
                }

                // Redraws all four buttons from the updated list.
                setButton(CurrentSelectButtonTypeList);
            }
        }

        /// <summary>
        /// 初期設定（Load時実行）
        /// </summary>
        public void Awake()
        {
            // 押下時にボタンを有効にする
            // N
            m_btn01.Set(
                () =>
                {
                    CurrentSelectButtonType = RarityButtonType.N;
                });

            // R
            m_btn02.Set(
                () =>
                {
                    CurrentSelectButtonType = RarityButtonType.R;
                });

            // SR
            m_btn03.Set(
                () =>
                {
                    CurrentSelectButtonType = RarityButtonType.SR;
                });

            // All
            m_btn04.Set(
                () =>
                {
                    CurrentSelectButtonType = RarityButtonType.All;
                });
        }

        /// <summary>
        /// 初期設定（Enable時実行）
        /// </summary>
        public void Init(bool grayedOut_, List<RarityButtonType> selectButtonTypeList_)
        {
            // 選択されたタイプ設定
            CurrentSelectButtonTypeList = new List<RarityButtonType>(selectButtonTypeList_);

            // The incoming list was copied above, so later clicks edit this group's own list and
            // not the one passed in. The flag is stored before drawing because setButton reads it.
            m_isGrayedOut = grayedOut_;

            // 描画
            setButton(selectButtonTypeList_);
        }

        /// <summary>
        /// スプライトのボタンON/OFF切り替え処理
        /// </summary>
        private void setButton(List<RarityButtonType> selectButtonTypeList_)
        {
            // レアリティ制御

            if (m_isGrayedOut)
            {
                // Only the N button is grayed out; R, SR and All keep their On or Off look. This
                // is why the outer Init swaps a stored choice of N alone for R when graying out,
                // so a lone N is never shown on an unclickable button. N combined with other
                // rarities is kept as it is.
                m_btn01.CurrentState = ButtonBase.ButtonState.GrayedOut;
            }
            else if (selectButtonTypeList_.IndexOf(RarityButtonType.N) == -1)
            {
                m_btn01.CurrentState = ButtonBase.ButtonState.Off;
            }
            else
            {
                m_btn01.CurrentState = ButtonBase.ButtonState.On;
            }

            // R, SR and All are drawn purely from whether their type is in the list.
            if (selectButtonTypeList_.IndexOf(RarityButtonType.R) == -1)
            {
                m_btn02.CurrentState = ButtonBase.ButtonState.Off;
            }
            else
            {
                m_btn02.CurrentState = ButtonBase.ButtonState.On;
            }

            if (selectButtonTypeList_.IndexOf(RarityButtonType.SR) == -1)
            {
                m_btn03.CurrentState = ButtonBase.ButtonState.Off;
            }
            else
            {
                m_btn03.CurrentState = ButtonBase.ButtonState.On;
            }

            if (selectButtonTypeList_.IndexOf(RarityButtonType.All) == -1)
            {
                m_btn04.CurrentState = ButtonBase.ButtonState.Off;
            }
            else
            {
                m_btn04.CurrentState = ButtonBase.ButtonState.On;
            }
        }
    }

    /// <summary>
    /// ボタンスプライトクラス.
    /// </summary>
    [Serializable]
    private class MemberButtonGroup
    {
        /// <summary>
        /// 通常劇団員ボタン
        /// </summary>
        [HeaderAttribute("通常劇団員")]
        [SerializeField]
        private ButtonBase m_btn01 = null;

        /// <summary>
        /// 経験値くん以外ボタン
        /// </summary>
        [HeaderAttribute("雄三")]
        [SerializeField]
        private ButtonBase m_btn02 = null;

        /// <summary>
        /// おすすめスキルアップ劇団員以外ボタン
        /// </summary>
        [HeaderAttribute("さんかくクン")]
        [SerializeField]
        private ButtonBase m_btn03 = null;

        /// <summary>
        /// 選択しているボタンスプライトのType
        /// </summary>
        public MemberButtonType CurrentMemberButtonType { get; private set; }

        /// <summary>
        /// 初期設定（Load時実行）
        /// </summary>
        public void Awake()
        {
            // 押下時にボタンを有効にする
            // 通常団員
            m_btn01.Set(onMemberButton);

            // 経験値くん
            m_btn02.Set(onExpOthersButton);

            // スキルアップ
            m_btn03.Set(onSkillOthersButton);
        }

        /// <summary>
        /// 初期設定（Enable時実行）
        /// </summary>
        public void Init(MemberButtonType memberButtonType_)
        {
            // Values outside these three cases, including None, call no handler and leave
            // CurrentMemberButtonType and the buttons as they were; the property starts as None
            // before the first Init.
            switch (memberButtonType_)
            {
                case MemberButtonType.Member:
                    onMemberButton();
                    break;
                case MemberButtonType.ExpOthers:
                    onExpOthersButton();
                    break;
                case MemberButtonType.SkillOthers:
                    onSkillOthersButton();
                    break;
            }
        }

        /// <summary>
        /// 通常劇団員ボタンを押したときの処理
        /// </summary>
        private void onMemberButton()
        {
            // Each of the three handlers sets the type, turns its own button On and the other two
            // Off, making the choice exclusive. Clicking the already selected button keeps it On.
            CurrentMemberButtonType = MemberButtonType.Member;
            m_btn01.CurrentState = ButtonBase.ButtonState.On;
            m_btn02.CurrentState = ButtonBase.ButtonState.Off;
            m_btn03.CurrentState = ButtonBase.ButtonState.Off;
        }

        /// <summary>
        /// 経験値くん以外ボタンを押したときの処理
        /// </summary>
        private void onExpOthersButton()
        {
            CurrentMemberButtonType = MemberButtonType.ExpOthers;
            m_btn01.CurrentState = ButtonBase.ButtonState.Off;
            m_btn02.CurrentState = ButtonBase.ButtonState.On;
            m_btn03.CurrentState = ButtonBase.ButtonState.Off;
        }

        /// <summary>
        /// おすすめスキルアップ劇団員以外ボタンを押したときの処理
        /// </summary>
        private void onSkillOthersButton()
        {
            CurrentMemberButtonType = MemberButtonType.SkillOthers;
            m_btn01.CurrentState = ButtonBase.ButtonState.Off;
            m_btn02.CurrentState = ButtonBase.ButtonState.Off;
            m_btn03.CurrentState = ButtonBase.ButtonState.On;
        }
    }
}
