/*
 * Runs a popup with two rows of radio-style buttons, one for a parameter filter and one for an
 * attribute filter, and keeps both a live choice and a confirmed choice. The outer component
 * passes OnInit, OnStart, OnOkButton and OnCancelButton through to a single serialized
 * ButtonGroup. That group wires each Button's click to its own handler through the button's array
 * index. Clicks change only the live choice and the highlight. OK copies the live choice into the
 * confirmed choice and hands it to a callback, while Cancel puts the confirmed choice back into
 * the live one.
 */
using PrideRia;
using System;
using UnityEngine;

public class MemberRecommendDigest : MonoBehaviour
{
    /// <summary>
    /// Holds two independent single-choice rows: a click changes the Current value, and the Fix
    /// value changes only when OnOkButton is called.
    /// </summary>
    [Serializable]
    private class ButtonGroup
    {
        [SerializeField, Header("パラメーターボタン")]
        private MemberRecommendDigest.Button[] m_paramButtons;

        [SerializeField, Header("属性ボタン")]
        private MemberRecommendDigest.Button[] m_attributeButtons;

        /// <summary>
        /// Current tracks the highlighted choice while the popup is open; Fix is the last value
        /// confirmed with OK and is what OnStart repaints from.
        /// </summary>
        public MemberRecommendDigest.SelectParam CurrentSelectParam { get; private set; }
        public MemberRecommendDigest.SelectParam  FixSelectParam { get; private set; }

        public MemberRecommendDigest.SelectAttribute CurrentSelectAttibute { get; private set; }
        public MemberRecommendDigest.SelectAttribute  FixSelectAttribute { get; private set; }

        /// <summary>
        /// パラメーター選択と属性選択の初期選択状態を設定
        /// </summary>
        public void OnInit()
        {
            // Both the live and the confirmed values start at the first enum member, so a fresh
            // popup shows Normal and All until the user confirms something else.
            this.CurrentSelectParam = this.FixSelectParam = MemberRecommendDigest.SelectParam.Normal;
            this.CurrentSelectAttibute = FixSelectAttribute = MemberRecommendDigest.SelectAttribute.All;

            // Each button receives its array position, which later becomes the enum value on
            // click, so the Inspector order of m_paramButtons must match the SelectParam order.
            for (int i = 0, length = m_paramButtons.Length; i < length; i++)
            {
                m_paramButtons[i].OnInit(i, this.onParamDel);
            }

            for (int i = 0, length = m_attributeButtons.Length; i < length; i++) 
            {
                m_attributeButtons[i].OnInit(i, this.onAttributeButton);
            }
        }

        /// <summary>
        /// パラメーター選択と属性選択の初期選択状態を設定
        /// </summary>
        public void OnStart()
        {
            // Repaints from the confirmed values, so a choice that was clicked and then cancelled
            // is not shown highlighted when the popup opens again.
            this.setParamButton(this.FixSelectParam);
            this.setAttributeButton(this.FixSelectAttribute);
        }

        private void setParamButton(MemberRecommendDigest.SelectParam selectParam_)
        {
            for (int i = 0, length = m_paramButtons.Length; i < length; i++)
            {
                MemberRecommendDigest.Button currentButton = m_paramButtons[i];
                // Exactly one button is turned On: for Boost (1), element 1 is On and element 0 is
                // Off. A value with no matching index leaves every button Off.
                if ((int)selectParam_ == i)
                {
                    currentButton.SetButtonState(MemberRecommendDigest.ButtonState.On);
                }
                else
                {
                    currentButton.SetButtonState(MemberRecommendDigest.ButtonState.Off);
                }
            }
        }

        private void onParamDel(int index_)
        {
            // The button index is cast straight to the enum, so index 1 becomes Boost.
            MemberRecommendDigest.SelectParam selectParam = (MemberRecommendDigest.SelectParam)index_;

            this.setParamButton(selectParam);
            this.CurrentSelectParam = selectParam;
        }

        private void setAttributeButton(MemberRecommendDigest.SelectAttribute selectAttribute_)
        {
            for (int i = 0, length = m_attributeButtons.Length; i < length; i++)
            {
                MemberRecommendDigest.Button currentButton = m_attributeButtons[i];
                // Same index rule as the parameter row: Serious (3) lights element 3 and turns
                // elements 0 to 2 Off.
                if ((int)selectAttribute_ == i)
                {
                    currentButton.SetButtonState(MemberRecommendDigest.ButtonState.On);
                }
                else
                {
                    currentButton.SetButtonState(MemberRecommendDigest.ButtonState.Off);
                }
            }
        }

        private void onAttributeButton(int index_)
        {
            MemberRecommendDigest.SelectAttribute selectAttribute = (MemberRecommendDigest.SelectAttribute)index_;

            this.setAttributeButton(selectAttribute);
            CurrentSelectAttibute = selectAttribute;
        }

        /// <summary>
        /// Confirms the live selection; it is called by the outer OnOkButton before the confirmed
        /// values are read.
        /// </summary>
        public void OnOkButton()
        {
            this.FixSelectParam = this.CurrentSelectParam;
            this.FixSelectAttribute = this.CurrentSelectAttibute;
        }

        /// <summary>
        /// Drops the unconfirmed choice by copying Fix back into Current; the button highlight is
        /// not repainted here but on the next OnStart.
        /// </summary>
        public void OnCancelButton()
        {
            this.CurrentSelectParam = this.FixSelectParam;
            this.CurrentSelectAttibute = this.FixSelectAttribute;
        }
    }

    [Serializable]
    private class Button
    {
        [SerializeField, Header("コライダー")]
        private BoxCollider m_col;

        [SerializeField, Header("スプライト")]
        private UISprite m_base;

        [SerializeField, Header("ColorContainer")]
        private UILabelColorContainer m_colorContainer;

        /// <summary>
        /// The index that this button reports to its group's handler on click.
        /// </summary>
        public int m_buttonIndex;

        const string SpriteNameOn = "SortSelBtn_1";
        const string SpriteNameOff = "SortSelBtn_0";

        /// <summary>
        /// ボタンの初期化を行い、
        /// ボタンの基準となるindexと、ボタン押下時の振る舞いを引き渡す
        /// </summary>
        public void OnInit(int index_, Action<int> del_)
        {
            this.m_buttonIndex = index_;

            this.setDelegate(del_);
        }

        private void setDelegate(Action<int> del_)
        {
            // Each call adds one more click handler to the collider's object, and the handler
            // reads m_buttonIndex when it runs.
            AppClickSoundEventClick.Get(this.m_col.gameObject).onClick += delegate (GameObject go)
            {
                if (del_ != null)
                {
                    del_(this.m_buttonIndex);
                }
                else
                {
                    return;
                }
            };
        }

        public void SetButtonState(MemberRecommendDigest.ButtonState buttonState_)
        {
            switch (buttonState_)
            {
             // On shows the selected sprite and colour index 1, and Off shows the unselected
             // sprite and index 0.
             case ButtonState.On:
                this.m_base.spriteName = SpriteNameOn;
                this.m_colorContainer.ApplyColorIndex = 1;
                break;
            case ButtonState.Off:
                this.m_base.spriteName = SpriteNameOff;
                this.m_colorContainer.ApplyColorIndex = 0;
                break;
            }
        }
    }

    public enum SelectParam
    {
        Normal,
        Boost,
    }

    public enum SelectAttribute
    {
        All,
        Comedy,
        Action,
        Serious,
    }

    public enum ButtonType
    {
        Param,
        Attribute,
    }

    public enum ButtonState
    {
        On,
        Off,
    }

    [SerializeField, Header("ボタングループ")]
    private MemberRecommendDigest.ButtonGroup m_buttonGroup;

    /// <summary>
    /// These read-only views give callers the confirmed values only, never the live selection.
    /// </summary>
    public MemberRecommendDigest.SelectParam FixSelectParam
    {
        get
        {
            return this.m_buttonGroup.FixSelectParam;
        }
    }
    public MemberRecommendDigest.SelectAttribute FixSelectAttribute
    {
        get
        {
            return this.m_buttonGroup.FixSelectAttribute;
        }
    }

    /// <summary>
    /// 初期化時の渡し
    /// </summary>
    public void OnInit()
    {
        this.m_buttonGroup.OnInit();
    }

    /// <summary>
    /// ボタンのオンオフの調整
    /// </summary>
    public void OnStart()
    {
        this.m_buttonGroup.OnStart();
    }

    /// <summary>
    /// 完了ボタン押下に値の確定と、デリゲートを引数で呼び出し変更値を引き出す
    /// </summary>
    public void OnOkButton(Action<MemberRecommendDigest.SelectParam, MemberRecommendDigest.SelectAttribute> del_)
    {
        // The commit comes first so that the callback receives the newly confirmed values rather
        // than the previous ones.
        this.m_buttonGroup.OnOkButton();

        if (del_ != null)
        {
            del_(this.FixSelectParam, this.FixSelectAttribute);
        }
    }

    public void OnCancelButton()
    {
        this.m_buttonGroup.OnCancelButton();
    }
}
