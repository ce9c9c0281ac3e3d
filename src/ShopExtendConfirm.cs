/*
 * Drives the card slot extension confirm dialog. Init wires the plus and minus buttons to step
 * ExtendCount by 5 and resets the count to 5. Each change redraws both labels and re-checks which
 * buttons to gray out. The diamond label shows current diamonds and the balance after paying one
 * diamond per slot. The slot label shows the current card max and the max after extending. The
 * outer class only forwards Init, ResetAll and the label and count reads to the inner Controller.
 */
using System;
using PrideRia;
using UnityEngine;

/// <summary>
/// 拡張確認ダイアログを管理
/// </summary>
public partial class ShopExtendConfirm : MonoBehaviour
//==========================================================================================
// 外部に晒すパラメーター
//==========================================================================================
{
    /// <summary>
    /// 所持ダイヤ表示用のラベル文字列
    /// </summary>
    public string DiamondLabel { get { return m_controller.DiamondLabel; } }

    /// <summary>
    /// カード拡張後の文字列
    /// </summary>
    public string ExtendLabel { get { return m_controller.ExtendLabel; } }

    /// <summary>
    /// カード拡張数
    /// </summary>
    public int ExtendCount { get { return m_controller.ExtendCount; } }

    /// <summary>
    /// プレハブから呼び出す用
    /// </summary>
    public void Init()
    {
        m_controller.Init();
    }

    /// <summary>
    /// 数字を戻す
    /// </summary>
    public void ResetAll()
    {
        m_controller.ResetAll();
    }
}

public partial class ShopExtendConfirm : MonoBehaviour
//==========================================================================================
// 内部管理用
//==========================================================================================
{
    /// <summary>
    /// Holds all the inspector-wired parts; the public members above just read from it.
    /// </summary>
    [SerializeField]
    private Controller m_controller = new Controller();

    /// <summary>
    /// コントロールのようなもの
    /// </summary>
    [Serializable]
    private class Controller
    {
        [SerializeField]
        private LabelObject m_diamondLabelObject = new LabelObject();

        [SerializeField]
        private LabelObject m_extendLabelObject = new LabelObject();

        [SerializeField]
        private ButtonObject m_plusButtonObject = new ButtonObject();

        [SerializeField]
        private ButtonObject m_minusButtonObject = new ButtonObject();

        /// <summary>
        /// 増減含めたカード最大数
        /// </summary>
        public int ExtendCount { get; private set; }

        /// <summary>
        /// ダイヤラベル文字列取得用
        /// </summary>
        public string DiamondLabel { get { return m_diamondLabelObject.GetLabel(); } }

        /// <summary>
        /// 拡張最大数取得用
        /// </summary>
        public string ExtendLabel { get { return m_extendLabelObject.GetLabel(); } }

        /// <summary>
        /// 外からの初期化の最初の処理
        /// </summary>
        public void Init()
        {
            // Each call adds another click handler rather than replacing an earlier one.
            m_plusButtonObject.SetClickDel(() => extendButtonClick(5));
            m_minusButtonObject.SetClickDel(() => extendButtonClick(-5));
            ResetAll();
        }

        /// <summary>
        /// 表示初期値を戻す
        /// </summary>
        public void ResetAll()
        {
            // 5 is the smallest extension; the minus button's grayout test depends on it.
            ExtendCount = 5;
            grayoutAllButtonsCheck();
            resetAllLabels();
        }

        /// <summary>
        /// ボタンのクリックに応じて表示を更新
        /// </summary>
        /// <param name="increase"></param>
        private void extendButtonClick(int increase)
        {
            // Nothing clamps the count here. It stays in range only because grayoutAllButtonsCheck
            // disables a button once its limit is reached.
            ExtendCount += increase;
            resetAllLabels();
            grayoutAllButtonsCheck();
        }

        /// <summary>
        /// ボタンをグレーアウトするかどうか確認
        /// </summary>
        private void grayoutAllButtonsCheck()
        {
            // Minus is disabled at the minimum of 5.
            bool minusRet = ExtendCount == 5;
            m_minusButtonObject.SetGrayout(minusRet);
            bool plusRet = false;
            // Plus is disabled when the next step is unaffordable or the slot cap is reached. With
            // 12 diamonds and ExtendCount 5, 12 < 10 fails, so plus stays on. At ExtendCount 10,
            // 12 < 15 holds, so plus grays out.
            if (SysUser.DiamondCount < ExtendCount + 5 || (ExtendCount + SysUser.CardCountMax) >= Sys.CardListCountMax)
            {
                plusRet = true;
            }
            m_plusButtonObject.SetGrayout(plusRet);
        }

        /// <summary>
        /// 全ラベルを更新
        /// </summary>
        private void resetAllLabels()
        {
            // One diamond per slot: with 20 diamonds and ExtendCount 10, this gets 20 and a
            // colored 10. The bracketed prefix is an NGUI color tag.
            m_diamondLabelObject.SetLabel(SysUser.DiamondCount, "[1374E1FF]" + (SysUser.DiamondCount - ExtendCount));
            // With a card max of 50 and ExtendCount 5, this gets 50 and a colored 55.
            m_extendLabelObject.SetLabel(SysUser.CardCountMax, "[FF0099FF]" + (SysUser.CardCountMax + ExtendCount));
        }
    }
}


public partial class ShopExtendConfirm : MonoBehaviour
//==========================================================================================
// 内部参加者
//==========================================================================================
{
    /// <summary>
    /// ラベルを持つやつ
    /// </summary>
    [Serializable]
    private class LabelObject
    {
        [SerializeField]
        private GameObject m_parent;

        [SerializeField]
        private UILabel m_label;

        /// <summary>
        /// 表示管理
        /// </summary>
        /// <param name="ret"></param>
        public void SetAvtive(bool ret)
        {
            // Shows or hides the whole parent object, not just the label.
            m_parent.gameObject.SetActive(ret);
        }

        /// <summary>
        /// ラベルの更新
        /// </summary>
        /// <param name="beforeCount"></param>
        /// <param name="afterText"></param>
        public void SetLabel(int beforeCount, string afterText)
        {
            // The label text is rebuilt through Sys.GetFixedString from the label plus the before
            // value and the after text.
            m_label.text = Sys.GetFixedString(m_label, new object[] { beforeCount, afterText });
        }

        /// <summary>
        /// ラベルの文字列を取得
        /// </summary>
        /// <returns></returns>
        public string GetLabel()
        {
            return m_label.text;
        }
    }

    /// <summary>
    /// ボタンのコンテナのようなやつ
    /// </summary>
    [Serializable]
    private class ButtonObject
    {
        [SerializeField]
        private BoxCollider m_collider;

        [SerializeField]
        private UILabelColorContainer m_labelColor;

        [SerializeField]
        private WidgetColorContainer m_WidgetColor;

        /// <summary>
        /// クリックを登録
        /// </summary>
        /// <param name="clickDel"></param>
        public void SetClickDel(Action clickDel)
        {
            // Adds to the click sound handler's onClick. A null clickDel is ignored at click time.
            AppClickSoundEventClick.Get(m_collider.gameObject).onClick += (GameObject go) =>
            {
                if (clickDel != null)
                {
                    clickDel();
                }
            };
        }

        /// <summary>
        /// グレーアウト化を操作
        /// </summary>
        /// <param name="ret"></param>
        public void SetGrayout(bool ret)
        {
            // Color index 1 is the grayed look. Disabling the collider stops clicks from reaching
            // the handler added in SetClickDel.
            if (ret)
            {
                m_labelColor.ApplyColorIndex = 1;
                m_WidgetColor.ApplyColorIndex = 1;
                m_collider.enabled = false;
            }
            else
            {
                m_labelColor.ApplyColorIndex = 0;
                m_WidgetColor.ApplyColorIndex = 0;
                m_collider.enabled = true;
            }
        }
    }
}
