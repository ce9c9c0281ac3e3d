/*
 * Runs the event gacha screen: three box tabs, each with its own scroll list of EventGachaItem
 * cells, plus single and multiple draw buttons, an event point label and a draw counter. onInit
 * restores the last chosen box from save data, builds the three lists and wires the clicks.
 * boxBtnDelegate switches tabs, saves the choice and recomputes the counter, the costs and whether
 * each button can be used. Draw clicks open EventGachaDialogManager dialogs with resultDelegate as
 * the callback, which refreshes the labels and the visible list. Leaving the screen plays the Out
 * animations first and runs the finishing action when they end.
 */
using UnityEngine;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Others;
using Comm.Core.Api;

public class EventGachaMain : MonoBehaviour
{
    /// <summary>
    /// One box tab: its button, its label colour and the scroll list shown while it is selected.
    /// m_selectBox and m_itemNum are set by SetScrollView and read back when the list creates
    /// cells.
    /// </summary>
    [System.Serializable]
    public class BoxTypeButton
    {
        public GameObject ctrlBtn            = null;           //att& inf& referece
        public UISprite ctrlBtnBase          = null;
        public PrideRia.UILabelColorContainer ctrlBtnLabelColor = null;
        public GameObject ctrlListCamScrollView  = null;
        public UIScrollViewCamera uiScrollViewCamera = null;
        public GameObject ctrlListLinkItem   = null;

        private int m_selectBox = 0;
        private int m_itemNum = 0;

        //att on
        public void On(Sys.KameponBox selectBox_)
        {
            //base change
            switch (selectBox_)
            {
                // Each box has its own selected sprite, while Off uses one shared sprite for all
                // three.
                case Sys.KameponBox.Red:
                    ctrlBtnBase.spriteName = "Ev_BtnBox_01";
                    break;

                case Sys.KameponBox.Blue:
                    ctrlBtnBase.spriteName = "Ev_BtnBox_02";
                    break;

                case Sys.KameponBox.Yellow:
                    ctrlBtnBase.spriteName = "Ev_BtnBox_03";
                    break;
            }

            // The selected tab's collider is off so it cannot be clicked again; Off turns it back
            // on.
            ctrlBtn.GetComponent<BoxCollider>().enabled = false;        //off collider

            ctrlBtnLabelColor.ApplyColorIndex = 1;                      //text changer

            ctrlListCamScrollView.SetActive(true);                      //view
        }

        //att off
        public void Off()
        {
            //base change
            ctrlBtnBase.spriteName = "Ev_BtnBox_00";

            ctrlBtn.GetComponent<BoxCollider>().enabled = true;         //on collider

            ctrlBtnLabelColor.ApplyColorIndex = 0;                      //text changer normal

            ctrlListCamScrollView.SetActive(false);                     //hide
        }

        //生成
        public void SetScrollView(int itemNum_, int selectBox_)
        {
            m_itemNum = itemNum_;
            m_selectBox = selectBox_;

            // The list calls initializeItem for each cell it creates, passing the cell's index,
            // which becomes objId_ in EventGachaItem.Init.
            uiScrollViewCamera.OnStart("Prefab/UI/Event/Event_Gacha_Item.prefab", itemNum_, "EventGacha", initializeItem, null);
        }

        //item再生成
        public void RefreshScrollView(bool refreshPos_, int itemNum_)
        {
            // Only the count changes here; the box number stays as SetScrollView set it.
            m_itemNum = itemNum_;

            //apply
            uiScrollViewCamera.OnFilter(m_itemNum, refreshPos_);
        }

        //GachaItem生成
        void initializeItem(int objId_, GameObject itemObj_)
        {
            // The prefab loaded in SetScrollView must carry an EventGachaItem. m_selectBox is the
            // int form of the box enum, matched by Init against its cases 1, 2 and 3.
            EventGachaItem ctrlItem = itemObj_.GetComponent<EventGachaItem>();

            //objId_はmasterbox中身のid
            ctrlItem.Init(AppScene<AppSceneEventGacha>.Instance.eventId, m_selectBox, objId_);
        }
    }

    /// <summary>
    /// One draw button: the tap target, the draw-count caption, the cost label laid out by a table,
    /// and an overlay shown while drawing is not allowed.
    /// </summary>
    [System.Serializable]
    public class PlayGachaButton
    {
        public GameObject ctrlInfoBtn       = null;     //att& inf& referece
        public UILabel ctrlInfoBtnLabelSInfo = null;
        public UITable ctrlInfoBtnTable     = null;
        public UILabel ctrlInfoBtnLabelNum  = null;
        public GameObject ctrlInfoBtnFilter = null;
    }

    //ボタンオブジェクト
    public BoxTypeButton BoxA               = null;
    public BoxTypeButton BoxB               = null;
    public BoxTypeButton BoxC               = null;

	// Animator
    public Animator ctrlBtnSetAnimation     = null;
    public Animator ctrlKameAnimation       = null;
    public Animator ctrlListAnimation       = null;
    public Animator ctrlInfoAnimation       = null;

    //ガチャするボタンオブジェクト
    public PlayGachaButton gachaBtnOne      = null;
    public PlayGachaButton gachaBtnMulti    = null;

    //ポイントラベル
    public UILabel ctrlInfoPtLabel          = null;

    //count Animater
    public Animator ctrlCountAnimation      = null;
    //count ラベル
    public UILabel ctrlCountLabelSNum       = null;
    public UILabel ctrlCountLabelNum        = null;

    /// <summary>
    /// The tab currently shown. The draw buttons read it at click time, so they always draw from
    /// the selected box.
    /// </summary>
    private Sys.KameponBox m_selectBox      = Sys.KameponBox.Red;
    /// <summary>
    /// Number of draws in one multiple play, set in gachaPt and passed to the draw dialogs.
    /// </summary>
    private int m_multiplePlayCount         = 0;

    //init
    public void OnAwake()
    {
        //titleBarTextSetting
        MonoSingleton<StaticMenu>.Instance.SetTitleBarText(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title04),
                                                           SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title08_FlowText01),
                                                           SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title08_FlowText02),
                                                           SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title08_FlowText03));

        //back ボタンの動き変更
        MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() => { SetBeginDelegate(MonoSingleton<StaticMenu>.Instance.Finish); });

        // Back and page-top both run the Out animations first. Page-top then finishes the menu and
        // moves to Mypage_Top, while back only finishes.
        MonoSingleton<StaticMenu>.Instance.SetPageTop(() => {SetBeginDelegate(() => {
                MonoSingleton<StaticMenu>.Instance.Finish();
                AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top);
            });});

        //init開始
        onInit();
    }

	//init
    void onInit()
    {
        // Remaining event points with group separators from "#,0", e.g. 12345 shows as "12,345".
        ctrlInfoPtLabel.text = Sys.GetFixedString(ctrlInfoPtLabel, SysUser.GetRemainingEventPoint(AppScene<AppSceneEventGacha>.Instance.eventId).ToString("#,0"));   //pt設定

        //保存してあるbox colorを選ぶ
        Sys.KameponBox playBox = (Sys.KameponBox)AppSaveDataManager.GetInt("Kamepon_Box_Key", (int)Sys.KameponBox.Red);
        // The saved box (Red when nothing is stored) is applied without opening the box dialog,
        // before the three lists are built below.
        boxBtnDelegate(playBox, false);

        //ボタン割り当て(master)
        BoxA.SetScrollView(AppScene<AppSceneEventGacha>.Instance.masterboxRedKameponSheetDic.Count, (int)Sys.KameponBox.Red);
        BoxB.SetScrollView(AppScene<AppSceneEventGacha>.Instance.masterboxBlueKameponSheetDic.Count, (int)Sys.KameponBox.Blue);
        BoxC.SetScrollView(AppScene<AppSceneEventGacha>.Instance.masterboxYellowKameponSheetDic.Count, (int)Sys.KameponBox.Yellow);

        // Handlers are added with +=, so this must run once per screen; a second call would run
        // each click twice.
        setDelegate();
    }

    //delegate set
    private void setDelegate()
    {
        //ボタン割り当て
        AppClickSoundEventClick.Get(BoxA.ctrlBtn).onClick += (go) => { boxBtnDelegate(Sys.KameponBox.Red); };
        AppClickSoundEventClick.Get(BoxB.ctrlBtn).onClick += (go) => { boxBtnDelegate(Sys.KameponBox.Blue); };
        AppClickSoundEventClick.Get(BoxC.ctrlBtn).onClick += (go) => { boxBtnDelegate(Sys.KameponBox.Yellow); };

        //ボタン割り当て
        AppClickSoundEventClick.Get(gachaBtnOne.ctrlInfoBtn).onClick   += (go) => { playGachaDelegate(m_selectBox, 1); };
        // Play type 1 is a single draw and 2 a multiple draw; the box comes from m_selectBox when
        // the click happens.
        AppClickSoundEventClick.Get(gachaBtnMulti.ctrlInfoBtn).onClick += (go) => { playGachaDelegate(m_selectBox, 2); };
    }

    //box button delegate
    private void boxBtnDelegate(Sys.KameponBox selectBox_, bool dialogOpen_ = true)
    {
        // Exactly one tab is on afterwards. The selected one also gets its counter caption and a
        // list refresh with its master count.
        switch (selectBox_)
        {
            case Sys.KameponBox.Red:
                BoxA.On(selectBox_);
                BoxB.Off();
                BoxC.Off();
                ctrlCountLabelSNum.text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Box_Red);
                m_selectBox = Sys.KameponBox.Red;
                BoxA.RefreshScrollView(false, AppScene<AppSceneEventGacha>.Instance.masterboxRedKameponSheetDic.Count);
                break;

            case Sys.KameponBox.Blue:
                BoxA.Off();
                BoxB.On(selectBox_);
                BoxC.Off();
                ctrlCountLabelSNum.text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Box_Blue);
                m_selectBox = Sys.KameponBox.Blue;
                BoxB.RefreshScrollView(false, AppScene<AppSceneEventGacha>.Instance.masterboxBlueKameponSheetDic.Count);
                break;

            case Sys.KameponBox.Yellow:
                BoxA.Off();
                BoxB.Off();
                BoxC.On(selectBox_);
                ctrlCountLabelSNum.text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Box_Yellow);
                m_selectBox = Sys.KameponBox.Yellow;
                BoxC.RefreshScrollView(false, AppScene<AppSceneEventGacha>.Instance.masterboxYellowKameponSheetDic.Count);
                break;

            default:
                //停止
                App.Assert("エラー");
                // Any other value stops at the assert; the value is still saved below.
                break;
        }

        // Saved under "Kamepon_Box_Key" so onInit reopens the same box next time.
        AppSaveDataManager.SetInt("Kamepon_Box_Key", (int)selectBox_);  //シーンにあったボックスセーブ
        AppSaveDataManager.Save();

        // These must run after the switch, which has just updated m_selectBox.
        boxCount(m_selectBox);
        gachaPt(m_selectBox);

        //ボックス変更時に選んだボックスに合わせてダイアログに表示
        if (dialogOpen_)
        {
            MonoSingleton<EventGachaDialogManager>.Instance.ChengeBoxTypeDialog(selectBox_);
        }
    }

    //box count
    private void boxCount(Sys.KameponBox kameponBox_)
    {
        int nowCount = SysUser.GetPlayGachaCount(AppScene<AppSceneEventGacha>.Instance.eventId, kameponBox_);
        int countMax = SysMaster.GetMaxGachaCount(AppScene<AppSceneEventGacha>.Instance.eventId, kameponBox_);

        // Shown as done over max, e.g. 3 of 10 draws gives "3/10".
        ctrlCountLabelNum.text = nowCount + "/" + countMax;
    }

    //gachapt設定
    private void gachaPt(Sys.KameponBox kameponBox_)
    {
        MEventKamepon.MEventKameponObject kameponObject = SysMaster.GetEventKameponObject(AppScene<AppSceneEventGacha>.Instance.eventId, kameponBox_);
        List<UEventKamepon.UEventKameponObject> kameponUserObjList = SysUser.GetEventKameponObjectList(AppScene<AppSceneEventGacha>.Instance.eventId, kameponBox_);

        // The last argument picks the single (true) or multiple (false) cost, both from the same
        // master row and user records.
        long consumePointOne = SysUser.GetEventKameponConsumePoint(kameponObject, kameponUserObjList, AppScene<AppSceneEventGacha>.Instance.eventId, kameponBox_, true);
        // Below, the multiple cost divided by the single cost, with integer division, gives the
        // draw count for the multi caption: costs 1000 and 10000 give 10, and 1000 and 9500 give
        // 9.
        long consumePointMulti = SysUser.GetEventKameponConsumePoint(kameponObject, kameponUserObjList, AppScene<AppSceneEventGacha>.Instance.eventId, kameponBox_, false);

        gachaBtnOne.ctrlInfoBtnLabelNum.text   = consumePointOne.ToString("#,0");
        gachaBtnMulti.ctrlInfoBtnLabelNum.text = consumePointMulti.ToString("#,0");

        //ボタンの位置を揃えなおす
        gachaBtnOne.ctrlInfoBtnTable.Reposition();
        // Cost text changes width with the number, so both tables are laid out again to keep the
        // labels aligned.
        gachaBtnMulti.ctrlInfoBtnTable.Reposition();

        //ガチャ回数算出
        m_multiplePlayCount = (int)(consumePointMulti / consumePointOne);

        //ガチャ回数表示
        gachaBtnMulti.ctrlInfoBtnLabelSInfo.text = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Play11), m_multiplePlayCount);

        //カメポンガチャボタン表示状態
        playGachaBtnFilter(kameponBox_);
    }

    //カメポンガチャボタン条件フィルター
    private void playGachaBtnFilter(Sys.KameponBox kameponBox_)
    {
        // Each flag drives one button. True hides the overlay and enables the collider; false
        // shows the overlay and disables the collider so the button cannot be tapped.
        bool playFlag01 = AppScene<AppSceneEventGacha>.Instance.PlayGachaFlag(kameponBox_, AppSceneEventGacha.PlayType.Singular);
        bool playFlag02 = AppScene<AppSceneEventGacha>.Instance.PlayGachaFlag(kameponBox_, AppSceneEventGacha.PlayType.Multiple);

        //1回
        if (playFlag01)
        {
            gachaBtnOne.ctrlInfoBtnFilter.SetActive(false);
            gachaBtnOne.ctrlInfoBtn.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            gachaBtnOne.ctrlInfoBtnFilter.SetActive(true);
            gachaBtnOne.ctrlInfoBtn.GetComponent<BoxCollider>().enabled = false;
        }

        //複数回
        if (playFlag02)
        {
            gachaBtnMulti.ctrlInfoBtnFilter.SetActive(false);
            gachaBtnMulti.ctrlInfoBtn.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            gachaBtnMulti.ctrlInfoBtnFilter.SetActive(true);
            gachaBtnMulti.ctrlInfoBtn.GetComponent<BoxCollider>().enabled = false;
        }
    }

    //プレイガチャボタン
    private void playGachaDelegate(Sys.KameponBox kameponBox_, int playType_)
    {
        switch (playType_)
        {
            // When PresentBoxLimitedFlag is true for this play type the caution dialog opens
            // instead of the connecting one. Both get the same arguments and resultDelegate as the
            // callback.
            case 1:

                //presentBox上限チェック
                if(AppScene<AppSceneEventGacha>.Instance.PresentBoxLimitedFlag(AppSceneEventGacha.PlayType.Singular, kameponBox_))
                {
                    //showDialog
                    MonoSingleton<EventGachaDialogManager>.Instance.CautionPresentBoxLimitDialog(resultDelegate, kameponBox_, playType_, m_multiplePlayCount);
                }
                else
                {
                    //showDialog
                    MonoSingleton<EventGachaDialogManager>.Instance.PlayGachaConnecting(resultDelegate, kameponBox_, playType_, m_multiplePlayCount);
                }

                break;

            // Same as the single case, checked with the Multiple play type.
            case 2:

                //presentBox上限チェック
                if(AppScene<AppSceneEventGacha>.Instance.PresentBoxLimitedFlag(AppSceneEventGacha.PlayType.Multiple, kameponBox_))
                {
                    //showDialog
                    MonoSingleton<EventGachaDialogManager>.Instance.CautionPresentBoxLimitDialog(resultDelegate, kameponBox_, playType_, m_multiplePlayCount);
                }
                else
                {
                    //showDialog
                    MonoSingleton<EventGachaDialogManager>.Instance.PlayGachaConnecting(resultDelegate, kameponBox_, playType_, m_multiplePlayCount);
                }

                break;

            default:
                //停止
                App.Assert("エラー");
                break;
        }
    }

    //ガチャ終わったあと
    void resultDelegate()
    {
        //全部終了したかどうか
        if (AppScene<AppSceneEventGacha>.Instance.boxAllCompleteFlag)
        {
            // With every box complete only the counter is rewritten, e.g. "7/10" becomes "0/10";
            // points, costs and buttons keep their values.
            ctrlCountLabelNum.text = "0" + ctrlCountLabelNum.text.Remove(0, ctrlCountLabelNum.text.IndexOf("/"));
        }
        else
        {
            //新しくポイント設定
            ctrlInfoPtLabel.text = Sys.GetFixedString(ctrlInfoPtLabel, SysUser.GetRemainingEventPoint(AppScene<AppSceneEventGacha>.Instance.eventId).ToString("#,0"));      //pt設定

            // Recomputed from the data the finished draw has updated.
            boxCount(m_selectBox);
            gachaPt(m_selectBox);

            playGachaBtnFilter(m_selectBox);
        }

        //box refresh
        switch (m_selectBox)
        {
            // Only the visible list is refreshed here; a hidden list is refreshed by
            // boxBtnDelegate when its tab is selected.
            case Sys.KameponBox.Red:
                BoxA.RefreshScrollView(false, AppScene<AppSceneEventGacha>.Instance.masterboxRedKameponSheetDic.Count);
                break;

                case Sys.KameponBox.Blue:
                BoxB.RefreshScrollView(false, AppScene<AppSceneEventGacha>.Instance.masterboxBlueKameponSheetDic.Count);
                break;

                case Sys.KameponBox.Yellow:
                BoxC.RefreshScrollView(false, AppScene<AppSceneEventGacha>.Instance.masterboxYellowKameponSheetDic.Count);
                break;
        }
    }

    //シーン遷移前の呼出し用
    public void SetBeginDelegate(System.Action finishDel)
    {
        // Turned back off by StartAnimation when its In animations end.
        AppUICollider.On();

        AnimatorHelper.Get(ctrlListAnimation).Play("Out", null, null);     //list
        AnimatorHelper.Get(ctrlInfoAnimation).Play("Out", null, null);     //ptatai
        AnimatorHelper.Get(ctrlCountAnimation).Play("Out", null, null);    //ボックス数
        AnimatorHelper.Get(ctrlKameAnimation).Play("Out", null, null);     //kamemati
        // Only the button-set animation carries the callback, so finishDel runs when that one
        // ends; the other four are not waited for. A null finishDel only plays the animations.
        AnimatorHelper.Get(ctrlBtnSetAnimation).Play("Out", (go) => {
            if (finishDel != null)
            {
                finishDel();
            }
        }, null);   //ボタンセット
    }

    //シーン開始アニメーション
    public void StartAnimation()
    {
        AnimatorHelper.Get(ctrlListAnimation).Play("In", null, null);      //list
        AnimatorHelper.Get(ctrlInfoAnimation).Play("In", null, null);      //ptatai
        AnimatorHelper.Get(ctrlCountAnimation).Play("In", null, null);     //ボックス数
        AnimatorHelper.Get(ctrlKameAnimation).Play("In", null, null);      //kamemati
        // The collider state set by SetBeginDelegate is cleared only once the button-set animation
        // has finished.
        AnimatorHelper.Get(ctrlBtnSetAnimation).Play("In", (go) => { AppUICollider.Off(); }, null);    //ボタンセット
    }
}
