/*
 * Controls the shop's main screen. Awake adds a ShopDialogManager to this object and sets the
 * title bar text. It then wires each panel button to a press handler that opens a dialog through
 * that manager, and fills in the campaign text and the card slot count. OnStart turns
 * AppUICollider on, plays the panel and character In animations, and points the StaticMenu's begin
 * and top actions at endScreen. The character's In completion turns AppUICollider back off.
 * endScreen plays both Out animations and runs its callback when the panel's Out ends.
 */
using System;
using Comm.Core.Api.GenericObjects.Master;
using PrideRia;
using UnityEngine;

/// <summary>
/// ショップメイン単体を管理
/// </summary>
public class ShopMain : MonoBehaviour
{
    [SerializeField, Header("パネル")]
    private Panel m_panel;

    [SerializeField, Header("キャラクター")]
    private AnimatorObject m_charactor;

    /// <summary>
    /// 動的ダイアログ中に表示制限を切り替えるため
    /// </summary>
    static private System.Action dsj;

    /// <summary>
    /// 動的ダイアログ中に表示制限を切り替えるため
    /// </summary>
    static private System.Action<Comm.Api.enStatusCode> dsk;

    /// <summary>
    /// 動的ダイアログ中に表示制限を切り替えるため
    /// </summary>
    static private System.Action dsl;

    private void Awake()
    {
        // Added first, on this object, before the code below reaches it through
        // MonoSingleton<ShopDialogManager>.Instance.
        gameObject.AddComponent<ShopDialogManager>();
        setTitleBarText();
        setPanelClickDel();
        setPanelTextEvent();
        setLimit();

        // Lets the dialog manager redraw the count on the Limit button, for example after slots
        // are extended.
        MonoSingleton<ShopDialogManager>.Instance.SetLimit = setLimit;
        // AppUICollider is turned on by OnStart and endScreen, and turned off only when the
        // character's In animation finishes.
        m_charactor.AnimeFinishDel = () => AppUICollider.Off();
    }

    /// <summary>
    /// 最初の演出開始はAppへ飛ばす
    /// </summary>
    public void OnStart()
    {
        // Stays on until the character's In finishes; see AnimeFinishDel in Awake.
        AppUICollider.On();
        m_panel.In();
        m_charactor.In();
        setStaticMenu();
    }

    /// <summary> 
    /// シーン終了
    /// </summary>
    /// <param name="finishDel">戻ってきた後の処理が欲しければ引数に渡して</param>
    private void endScreen(Action finishDel)
    {
        AppUICollider.On();

        // finishDel runs when the panel's Out animation ends. The character's Out is started
        // without a callback.
        GameObjectDelegate jumpDel = go =>
        {
            if (finishDel != null)
            {
                finishDel();
            }
        };

        m_charactor.Out();
        m_panel.Out(jumpDel);
    }

    /// <summary>
    /// ステイツ更新
    /// </summary>
    private void setStaticMenu()
    {
        // Both StaticMenu actions play the Out animations first and only then finish the menu or
        // move to Menu_Top.
        MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() => endScreen(MonoSingleton<StaticMenu>.Instance.Finish));
        MonoSingleton<StaticMenu>.Instance.SetPageTop(() => endScreen(() => AppSceneManager.Next(AppScreen.ScreenType.Menu_Top)));
    }

    /// <summary>
    /// 更新された時に呼ばれるやつ
    /// </summary>
    private void setLimit()
    {
        // Shows the current card max against the overall cap, such as 50/100.
        m_panel.Limit.SetLimit(SysUser.CardCountMax, Sys.CardListCountMax);
    }

    /// <summary>
    /// 宝石を購入
    /// </summary>
    private void pressBuyJewel()
    {
        MonoSingleton<ShopDialogManager>.Instance.InBuyJewel();
    }

    /// <summary>
    /// 補充する
    /// </summary>
    private void pressConfirmDia()
    {
        MonoSingleton<ShopDialogManager>.Instance.InConfirmJewel();
    }

    /// <summary>
    /// LPを補給
    /// </summary>
    private void pressLP()
    {
        MonoSingleton<ShopDialogManager>.Instance.InRecoverLP();
    }

    /// <summary>
    /// SPを補給
    /// </summary>
    private void pressSP()
    {
        MonoSingleton<ShopDialogManager>.Instance.InRecoverSP();
    }

    /// <summary>
    /// 制限解除
    /// </summary>
    private void pressOpenMax()
    {
        // Checks the slot cap before the diamond cost. With a card max of 95 and a cap of 100, 100
        // > 100 fails and the check moves on. With 96 it opens the max dialog.
        if (SysUser.CardCountMax + 5 > Sys.CardListCountMax)
        {
            MonoSingleton<ShopDialogManager>.Instance.InExtendMax();
            return;
        }

        // Five diamonds pay for the smallest extension of 5 slots that ShopExtendConfirm starts
        // from.
        if (SysUser.DiamondCount < 5)
        {
            MonoSingleton<ShopDialogManager>.Instance.InLackJewel();
            return;
        }
        MonoSingleton<ShopDialogManager>.Instance.InExtendConfirm();
    }

    /// <summary>
    /// 宝石履歴の確認
    /// </summary>
    private void pressBopDia()
    {
        request();
    }

    /// <summary>
    /// 購入履歴確認リクエストを飛ばす
    /// </summary>
    private void request()
    {
        SysRequestShop.Support(
        (statusCode) =>
        {
            // Any status other than OK opens the network error dialog, and the history dialog is
            // not opened.
            if (Comm.Api.enStatusCode.OK != statusCode)
            {
                DialogNetworkError.OpenTop(statusCode);
                return;
            }
            MonoSingleton<ShopDialogManager>.Instance.InBopJewel();
        });
    }

    /// <summary>
    /// 上に出てるやつのタイトルとか変更
    /// </summary>
    private void setTitleBarText()
    {
        MonoSingleton<StaticMenu>.Instance.SetTitleBarText(
            SysString.GetShop(FixedStringAppStringShop.ID.Sp_Title01),
            SysString.GetShop(FixedStringAppStringShop.ID.Sp_Title01_FlowText01),
            SysString.GetShop(FixedStringAppStringShop.ID.Sp_Title01_FlowText02),
            SysString.GetShop(FixedStringAppStringShop.ID.Sp_Title01_FlowText03));

    }

    /// <summary>
    /// パネルのボタンクリック時に呼ばれるようにしてみる
    /// </summary>
    private void setPanelClickDel()
    {
        // Each ClickDel assignment adds a handler, so this wiring must run only once per panel.
        m_panel.Buy.ClickDel = pressBuyJewel;
        m_panel.Confirm.ClickDel = pressConfirmDia;
        m_panel.Lp.ClickDel = pressLP;
        m_panel.Sp.ClickDel = pressSP;
        m_panel.Limit.ClickDel = pressOpenMax;
        m_panel.History.ClickDel = pressBopDia;
    }

    /// <summary>
    /// パネルキャンペーンを外部から読み込む
    /// </summary>
    public void ResetPop()
    {
        m_panel.Buy.TextEvent = getCampaignBuy();
    }

    /// <summary>
    /// パネルのキャンペーンフラグをセットしてみる
    /// </summary>
    private void setPanelTextEvent()
    {
        ResetPop();
        // Setting null hides the campaign badges on the LP and SP buttons.
        m_panel.Lp.TextEvent = null;
        m_panel.Sp.TextEvent = null;
    }

    /// <summary>
    /// ガチャキャンペーン取得
    /// </summary>
    /// <returns></returns>
    private string getCampaignBuy()
    {
        // No campaign data yields null, which hides the Buy button's badge.
        if (SysMaster.Instance.m_campaign == null ||
            SysMaster.Instance.m_campaign.Length == 0)
        {
            return null;
        }

        int cnt = SysMaster.Instance.m_campaign.Length;
        for (int i = 0; i < cnt; i++)
        {
            MCampaign.MCampaignObject campaignData = SysMaster.Instance.m_campaign[i];
            // The first campaign whose target is 5 decides the result; any later ones are not
            // checked.
            if (5 == campaignData.campaign_target)
            {
                string temp = SysString.GetCommon(campaignData.campaign_detail_name_id.Value);
                // Hides the badge when the campaign text matches SP_Campaign02 and SysUser reports
                // every product bonus as taken.
                if (temp == SysString.GetCommon(FixedStringAppStringCmn.ID.SP_Campaign02) &&
                    SysUser.IsAllGetProductBonusObject())
                {
                    return null;
                }
                return temp;
            }
        }

        return null;
    }

    /// <summary>
    /// キャラクターのアニメーションを操作するやつ
    /// </summary>
    [Serializable]
    private class AnimatorObject
    {
        [SerializeField]
        private Animator m_anime;

        private AnimatorHelper m_animeHelper;

        /// <summary>
        /// アウト値のアニメーションが完了したら呼ばれる
        /// </summary>
        public Action AnimeFinishDel;

        /// <summary>
        /// The helper is fetched from m_anime on first use and then reused.
        /// </summary>
        private AnimatorHelper Anime { get { return m_animeHelper ?? (m_animeHelper = AnimatorHelper.Get(m_anime)); } }

        /// <summary>
        /// インアニメーションを外部から再生するように
        /// </summary>
        public void In()
        {
            // The In animation's end calls AnimeFinishDel when it is set.
            Anime.Play(
                "In",
                go =>
                {
                    if (AnimeFinishDel != null)
                    {
                        AnimeFinishDel();
                    }
                },
                null);
        }

        /// <summary>
        /// 外部からアウトアニメーションを行うように
        /// </summary>
        /// <param name="del"></param>
        public void Out(GameObjectDelegate del = null)
        {
            // del, which may be null, runs when the Out animation ends.
            Anime.Play("Out", del, null);
        }
    }

    /// <summary>
    /// テキストのみを操作するやつ(ラベルのゲームオブジェクトはNGU)
    /// </summary>
    [Serializable]
    private class TextObject
    {
        [SerializeField]
        private UILabel m_label;

        /// <summary>
        /// 文字列を操作してみる
        /// </summary>
        public string Text { get { return m_label.text; } set { m_label.text = value; } }
    }

    /// <summary>
    /// アニメーション付きテキストを操作
    /// </summary>
    [Serializable]
    private class AnimatorTextObject : AnimatorObject
    {
        [SerializeField]
        private UILabel m_label;

        public string Text { get { return m_label.text; } set { m_label.text = value; } }
    }

    /// <summary>
    /// 文字列設定の出来るやつを渡したい時に使用
    /// </summary>
    [Serializable]
    private class Button : TextObject
    {
        [SerializeField]
        private BoxCollider m_collider;

        /// <summary>
        /// 雛形だけど参照しないかも
        /// </summary>
        public Action ClickDel
        {
            // The property is set-only. Each assignment adds a click handler that calls the value
            // if it is non-null.
            set
            {
                AppClickSoundEventClick.Get(m_collider.gameObject).onClick += (GameObject go) =>
                {
                    if (value != null)
                    {
                        value();
                    }
                };
            }
        }
    }

    /// <summary>
    /// キャンペーンオブジェクトやら持ってるやつあ
    /// </summary>
    [Serializable]
    private class ButtonEvent : Button
    {
        [SerializeField]
        private GameObject m_eventObj;

        [SerializeField]
        private UILabel m_eventLabel;

        /// <summary>
        /// テキスト空にしてみる
        /// </summary>
        public string TextEvent
        {
            get
            {
                return m_eventLabel.text;
            }
            set
            {
                m_eventLabel.text = value;
                // Only null hides the badge object; an empty string still shows it.
                m_eventObj.SetActive(value != null);
            }
        }
    }

    /// <summary>
    /// テキストの再整形用
    /// </summary>
    [Serializable]
    private class ButtonLimit : Button
    {
        [SerializeField]
        private UILabel m_labelNum;

        /// <summary>
        /// 現在値の/を取る
        /// </summary>
        /// <param name="num"></param>
        /// <param name="numMax"></param>
        public void SetLimit(int num, int numMax)
        {
            // With num 50 and numMax 100 this shows 50/100.
            m_labelNum.text = num + "/" + numMax;
        }
    }

    /// <summary>
    /// 中枢を制御するやつ
    /// </summary>
    [Serializable]
    private class Panel : AnimatorObject
    {
        /// <summary>
        /// Panel inherits In and Out from AnimatorObject. ShopMain never sets the panel's
        /// AnimeFinishDel, so only the character's In ends with a callback.
        /// </summary>
        [SerializeField]
        private ButtonEvent m_buttonBuy;

        [SerializeField]
        private Button m_buttonConfirm;

        [SerializeField]
        private ButtonEvent m_buttonLp;

        [SerializeField]
        private ButtonEvent m_buttonSp;

        [SerializeField]
        private ButtonLimit m_buttonLimit;

        [SerializeField]
        private Button m_buttonHistory;

        /// <summary>
        /// Read-only accessors that ShopMain uses to wire clicks, campaign texts and the slot
        /// count.
        /// </summary>
        public ButtonEvent Buy { get { return m_buttonBuy; } }
        public Button Confirm { get { return m_buttonConfirm; } }
        public ButtonEvent Lp { get { return m_buttonLp; } }
        public ButtonEvent Sp { get { return m_buttonSp; } }
        public ButtonLimit Limit { get { return m_buttonLimit; } }
        public Button History { get { return m_buttonHistory; } }
    }
}
