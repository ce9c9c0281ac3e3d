/*
 * Drives the event gacha's dialog flow: a notice about the box type, a warning about a full
 * present box, the scout request to the server, the capsule animation, the result dialog with its
 * retry and present buttons, and the box complete and box revival dialogs. Each dialog is created
 * on first use and then reused, so its button callbacks read the m_ fields, not the arguments of
 * the call that built it. Each entry point therefore stores its arguments in those fields first.
 * Completion state lives both here (boxCompleteFlag) and on the AppSceneEventGacha instance, whose
 * per-box sheet dictionaries are rebuilt after a draw or a revival.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.User.UEvent;
using Comm.Core.Api.GenericObjects.Master.MEventKamepon;
using Comm.Core.Api.GenericObjects.User.UEventKameponSheet;
using Comm.Core.Api.GenericObjects.Master.MEventKameponSheet;
using Comm.Core.Api.GenericObjects.User.UEventKamepon;

public class EventGachaDialogManager : MonoSingleton<EventGachaDialogManager>
{

    public const string SIMPLE_DIALOG_S_PATH = "Prefab/UI/Dialog/DialogContS_Text";
    public const string SIMPLE_DIALOG_M_PATH = "Prefab/UI/Dialog/DialogContM_Text";
    UIDialog _chengeBoxTypeDialog;
    UIDialog _cautionPresentBoxLimitDialog;
    /// <summary>
    /// Arguments of the latest gacha request, read back later by the retry and confirmation
    /// callbacks.
    /// </summary>
    System.Action m_dialogFinishDelegate;
    Sys.KameponBox m_dialogBox;
    int m_dialogPlayType;
    int m_multiplePlayCount;
    /// <summary>
    /// Set from the server's complete_flag after a draw, and cleared when the complete dialog
    /// opens.
    /// </summary>
    bool boxCompleteFlag;
    UIDialog _playGachaResultDialog;
    /// <summary>
    /// True while the result dialog is shown, so a new draw or a move to the present list closes it
    /// first.
    /// </summary>
    bool m_playGachaResultAnimationFlag;
    /// <summary>
    /// 1 for a single retry, 2 for a multiple retry; chosen in playGachaResult.
    /// </summary>
    int m_retryType;
    UIDialog _completeDialog;
    UIDialog _boxRevivalDialog;

    #region UI表示

    /// <summary>
    /// Shows a one-button notice that names the given box colour.
    /// </summary>
    public void ChengeBoxTypeDialog(Sys.KameponBox kameponBox_)
    {

        var title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title04);
        var text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text04);

        // Fills the box name into the loaded text's format slot. For any other box the text is
        // left as loaded.
        switch (kameponBox_) {
        case Sys.KameponBox.Red:
            text = string.Format(text, SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Box_Red));
            break;
        case Sys.KameponBox.Blue:
            text = string.Format(text, SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Box_Blue));
            break;
        case Sys.KameponBox.Yellow:
            text = string.Format(text, SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Box_Yellow));
            break;
        default:
            break;
        }

        // Built once; later calls only swap the label text and show it again.
        if (_chengeBoxTypeDialog == null) {
            _chengeBoxTypeDialog = UIDialogManager.Create(
                UIDialog.Window.Small,
                UIDialog.Icon.Info,
                title,
                SIMPLE_DIALOG_S_PATH,
                UIDialog.Button.L_Mi,
                SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
                delegate(GameObject obj) {
                    _chengeBoxTypeDialog.Out();
                },
                App.UI.Front, "EventGacha");
        }

        _chengeBoxTypeDialog.ui.GetComponent<UIDialogText>().label.text = text;
        _chengeBoxTypeDialog.In(
            delegate(GameObject obj) {
            }
        );
    }


    /// <summary>
    /// Warns before a draw when the present box is at its limit, offering to go to the present
    /// list, to cancel, or to draw anyway.
    /// </summary>
    public void CautionPresentBoxLimitDialog(System.Action finishDel_, Sys.KameponBox kameponBox_, int playType_, int multiplePlayCount_)
    {
        var title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title05);
        var text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text05);

        // Stored because the OK callback below is built only on the first call and must use this
        // call's values.
        m_dialogFinishDelegate = finishDel_;
        m_dialogBox = kameponBox_;
        m_dialogPlayType = playType_;
        m_multiplePlayCount = multiplePlayCount_;

        if (_cautionPresentBoxLimitDialog == null) {
            _cautionPresentBoxLimitDialog = UIDialogManager.Create(
                UIDialog.Window.Middle,
                UIDialog.Icon.Caution,
                title,
                SIMPLE_DIALOG_M_PATH,
                UIDialog.Button.S_Mi_Ne_Po,
                SysString.GetCommon(FixedStringAppStringCmn.ID.ToPresent),
                delegate(GameObject obj) {
                    // Present button: after this dialog closes, it also closes an open result
                    // dialog before leaving for the present list.
                    _cautionPresentBoxLimitDialog.Out(delegate(GameObject obj2) {
                        if (m_playGachaResultAnimationFlag) {
                            _playGachaResultDialog.Out(delegate(GameObject obj3) {
                                pressentSceneNext();
                            });
                        } else {
                            pressentSceneNext();
                        }
                    });
                },
                SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Cancel),
                delegate(GameObject obj) {
                    _cautionPresentBoxLimitDialog.Out();
                },
                SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok),
                delegate(GameObject obj) {
                    // OK goes on to the request with the stored arguments.
                    _cautionPresentBoxLimitDialog.Out(delegate(GameObject obj2) {
                        PlayGachaConnecting(m_dialogFinishDelegate, m_dialogBox, m_dialogPlayType, m_multiplePlayCount);
                    });
                },
                App.UI.Fore, "EventGacha");
        }

        _cautionPresentBoxLimitDialog.ui.GetComponent<UIDialogText>().label.text = text;
        _cautionPresentBoxLimitDialog.In();
    }

    #region ガチャ

    /// <summary>
    /// Sends the draw request and, on success, updates the completion state and sheets before
    /// playing the animation.
    /// </summary>
    public void PlayGachaConnecting(System.Action finishDel_, Sys.KameponBox kameponBox_, int playType_, int multiplePlayCount_)
    {
        m_dialogFinishDelegate = finishDel_;
        m_dialogBox = kameponBox_;
        m_dialogPlayType = playType_;
        m_multiplePlayCount = multiplePlayCount_;

        // The box type sent is looked up from the user's state for this event and box. playType 1
        // is a single draw and 2 a multiple draw, as playGachaAnimation and the retry buttons use
        // it.
        SysRequestScout.Kamepon(AppScene<AppSceneEventGacha>.Instance.eventId, (int)SysUser.GetEventKameponType(AppScene<AppSceneEventGacha>.Instance.eventId, kameponBox_), m_dialogPlayType, (statusCode) => {

            switch (statusCode) {
            case Comm.Api.enStatusCode.OK:
                #region 成功

                // Only a value of 1 counts as this draw having completed the box.
                var completeFlag = AppScene<AppSceneEventGacha>.Instance.ScoutKamepon.body.complete_flag;
                if (completeFlag == 1) {
                    boxCompleteFlag = true;
                } else {
                    boxCompleteFlag = false;
                }

                var kameponObject = SysMaster.GetEventKameponObject(AppScene<AppSceneEventGacha>.Instance.eventId, m_dialogBox);
                var ueventKameponObjectList = SysUser.GetEventKameponObjectList(AppScene<AppSceneEventGacha>.Instance.eventId, m_dialogBox);

                if (boxCompleteFlag) {
                    // Marks the drawn box complete. If the other two were already complete and
                    // this one was not, all three are now done; Blue finishing after Red and
                    // Yellow, for example, sets boxAllCompleteFlag.
                    switch (m_dialogBox) {
                    case Sys.KameponBox.Red:
                        if (AppScene<AppSceneEventGacha>.Instance.kameponBoxBComplete && AppScene<AppSceneEventGacha>.Instance.kameponBoxCComplete) {

                            if (!AppScene<AppSceneEventGacha>.Instance.kameponBoxAComplete) {
                                AppScene<AppSceneEventGacha>.Instance.boxAllCompleteFlag = true;
                            }
                        }
                        AppScene<AppSceneEventGacha>.Instance.kameponBoxAComplete = true;
                        break;
                    case Sys.KameponBox.Blue:
                        if (AppScene<AppSceneEventGacha>.Instance.kameponBoxAComplete && AppScene<AppSceneEventGacha>.Instance.kameponBoxCComplete) {

                            if (!AppScene<AppSceneEventGacha>.Instance.kameponBoxBComplete) {
                                AppScene<AppSceneEventGacha>.Instance.boxAllCompleteFlag = true;
                            }
                        }
                        AppScene<AppSceneEventGacha>.Instance.kameponBoxBComplete = true;
                        break;
                    case Sys.KameponBox.Yellow:
                        if (AppScene<AppSceneEventGacha>.Instance.kameponBoxAComplete && AppScene<AppSceneEventGacha>.Instance.kameponBoxBComplete) {

                            if (!AppScene<AppSceneEventGacha>.Instance.kameponBoxCComplete) {
                                AppScene<AppSceneEventGacha>.Instance.boxAllCompleteFlag = true;
                            }
                        }
                        AppScene<AppSceneEventGacha>.Instance.kameponBoxCComplete = true;
                        break;
                    }

                    // The loop count then replaces what the switch set. A server loop_count above
                    // the stored one (say 1 against 0) sets the flag, and an equal or lower one
                    // clears it. The stored count is synced afterwards.
                    if ((ueventKameponObjectList != null) && (ueventKameponObjectList.Count > 0)) {
                        if (AppScene<AppSceneEventGacha>.Instance.loopCount < ueventKameponObjectList[0].loop_count) {
                            AppScene<AppSceneEventGacha>.Instance.boxAllCompleteFlag = true;
                        } else {
                            AppScene<AppSceneEventGacha>.Instance.boxAllCompleteFlag = false;
                        }
                        AppScene<AppSceneEventGacha>.Instance.loopCount = ueventKameponObjectList[0].loop_count;
                    }
                }

                // When all boxes are done, the sheets are rebuilt later by boxRevival; otherwise
                // only the drawn box's user sheet is refreshed now.
                if (AppScene<AppSceneEventGacha>.Instance.boxAllCompleteFlag) {
                    if ((ueventKameponObjectList != null) && (ueventKameponObjectList.Count > 0)) {
                        AppScene<AppSceneEventGacha>.Instance.loopCount = ueventKameponObjectList[0].loop_count;
                    }
                } else {
                    userKameponSheetOverwrite();
                }

                // A retry from the result dialog arrives while that dialog is still shown, so it
                // is closed before the next animation starts.
                if (m_playGachaResultAnimationFlag) {
                    _playGachaResultDialog.Out(delegate(GameObject obi) {
                        IEnumerator coroutine = playGachaAnimation(m_multiplePlayCount);
                        StartCoroutine(coroutine);
                    });
                } else {
                    IEnumerator coroutine = playGachaAnimation(m_multiplePlayCount);
                    StartCoroutine(coroutine);
                }
                break;
                #endregion

            // Not enough items: control goes back to the caller's delegate, with no animation or
            // result dialog.
            case Comm.Api.enStatusCode.NotEnoughItem:
                #region チケット購入

                if (finishDel_ != null) {
                    finishDel_();
                }
                break;
                #endregion

            default:
                // Any other status shows the shared network error dialog.
                DialogNetworkError.OpenTop(statusCode);
                break;
            }
        });
    }

    /// <summary>
    /// Rebuilds the drawn box's user sheet as a dictionary keyed by kamepon_id and replaces the
    /// scene's copy. A repeated kamepon_id would make Dictionary.Add throw.
    /// </summary>
    void userKameponSheetOverwrite()
    {
        Dictionary<int, UEventKameponSheetObject> _userKameponSheetDic = new Dictionary<int, UEventKameponSheetObject>();
        List<UEventKameponSheetObject> _userKameponSheetList = new List<UEventKameponSheetObject>();
        _userKameponSheetList = SysUser.GetEventKameponSheetObjectList(AppScene<AppSceneEventGacha>.Instance.eventId, m_dialogBox);

        var count = _userKameponSheetList.Count;
        for (int i = 0; i < count; i++) {
            _userKameponSheetDic.Add(_userKameponSheetList[i].kamepon_id, _userKameponSheetList[i]);
        }

        switch (m_dialogBox) {
        case Sys.KameponBox.Red:
            AppScene<AppSceneEventGacha>.Instance.userboxRedKameponSheetDic = _userKameponSheetDic;
            break;
        case Sys.KameponBox.Blue:
            AppScene<AppSceneEventGacha>.Instance.userboxBlueKameponSheetDic = _userKameponSheetDic;
            break;
        case Sys.KameponBox.Yellow:
            AppScene<AppSceneEventGacha>.Instance.userboxYellowKameponSheetDic = _userKameponSheetDic;
            break;
        }
    }

    /// <summary>
    /// Shows the filter and plays the multiple or single capsule animation to its end. On the
    /// filter's exit it shows the result dialog and turns the colliders and the filter off.
    /// </summary>
    IEnumerator playGachaAnimation(int playCapsuleNum_)
    {
        AppScene<AppSceneEventGacha>.Instance.capsuleFilter.SetActive(true);
        AnimatorHelper.Get(AppScene<AppSceneEventGacha>.Instance.capsuleFilter).Play("Filter_In");

        int playCapsuleNum = playCapsuleNum_;

        // Only play type 2 uses the multiple capsule set with the requested count. Any other type
        // draws one capsule, the first item of the response, in single-play mode.
        if (m_dialogPlayType == 2) {
            AppScene<AppSceneEventGacha>.Instance.capsuleMulti.capsuleSetColider.enabled = true;

            yield return StartCoroutine(AppScene<AppSceneEventGacha>.Instance.capsuleMulti.StartAnimation(playCapsuleNum));
        } else {
            playCapsuleNum = 1;
            AppScene<AppSceneEventGacha>.Instance.capsuleSingle.capsuleColider.enabled = true;

            yield return StartCoroutine(AppScene<AppSceneEventGacha>.Instance.capsuleSingle.StartCapsuleAnimation(0, 1));
        }

        // The result dialog and the cleanup wait for the filter's exit clip to finish.
        AnimatorHelper.Get(AppScene<AppSceneEventGacha>.Instance.capsuleFilter).Play("Filter_Out", go => {
            playGachaResult(playCapsuleNum);

            AppScene<AppSceneEventGacha>.Instance.capsuleMulti.capsuleSetColider.enabled = false;
            AppScene<AppSceneEventGacha>.Instance.capsuleSingle.capsuleColider.enabled = false;
            AppScene<AppSceneEventGacha>.Instance.capsuleFilter.SetActive(false);
        });
    }

    /// <summary>
    /// Builds and shows the result dialog, and sets the size and type of the next retry from the
    /// points left.
    /// </summary>
    void playGachaResult(int playCapsuleNum_)
    {
        var title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title06);

        // Marks the result dialog as open, for PlayGachaConnecting and the present button.
        m_playGachaResultAnimationFlag = true;

        var text = string.Empty;

        //ガラガラの回数
        var playGachaCount = SysUser.GetPlayGachaCount(AppScene<AppSceneEventGacha>.Instance.eventId, m_dialogBox);

        //消費ポイント
        MEventKameponObject kameponObject = SysMaster.GetEventKameponObject(AppScene<AppSceneEventGacha>.Instance.eventId, m_dialogBox);
        List<UEventKameponObject> usereventKameponObjectList = SysUser.GetEventKameponObjectList(AppScene<AppSceneEventGacha>.Instance.eventId, m_dialogBox);
        long consumePoint = SysUser.GetEventKameponConsumePoint(kameponObject, usereventKameponObjectList, AppScene<AppSceneEventGacha>.Instance.eventId, m_dialogBox, true);

        //保有ポイント
        long remainingEventPoint = SysUser.GetRemainingEventPoint(AppScene<AppSceneEventGacha>.Instance.eventId);

        //残りの回数
        long remainingCount = remainingEventPoint / consumePoint;
        // The next draw size is points divided by cost, capped by the plays left and by 10. For
        // example, 2500 points at 300 each gives 8, cut to 5 if only 5 plays remain.
        if (remainingCount > playGachaCount) {
            remainingCount = playGachaCount;
        }
        if (remainingCount > 10) {
            remainingCount = 10;
        }
        m_multiplePlayCount = (int)remainingCount;

        var retryFlag = false;
        // A multiple retry needs at least 2 affordable draws and 2 plays left; otherwise the retry
        // is single.
        if (m_multiplePlayCount >= 2 && playGachaCount >= 2) {
            retryFlag = true;
        }
        if (retryFlag) {
            m_retryType = 2;
        } else {
            m_retryType = 1;
        }

        // The formatted count becomes the center button's label.
        text = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Play11), m_multiplePlayCount);

        // Created once. Its callbacks read m_retryType, m_dialogBox and m_multiplePlayCount, so
        // the values set above on each call take effect.
        if (_playGachaResultDialog == null) {
            _playGachaResultDialog = UIDialogManager.Create(
                UIDialog.Window.Wide,
                UIDialog.Icon.None,
                title,
                "Prefab/UI/Event/DialogContW_GachaResult.prefab",
                UIDialog.Button.S_Mi_Mi_Po,
                SysString.GetCommon(FixedStringAppStringCmn.ID.ToPresent),
                delegate(GameObject obj) {
                    _playGachaResultDialog.Out(delegate(GameObject obj2) {
                        pressentSceneNext();
                    });
                },
                text,
                delegate(GameObject obj) {
                    // Retry: if the present box would overflow for this play type, the caution
                    // dialog asks first; otherwise the request is sent right away.
                    if (m_retryType == 1) {
                        if (AppScene<AppSceneEventGacha>.Instance.PresentBoxLimitedFlag(AppSceneEventGacha.PlayType.Singular, m_dialogBox)) {
                            CautionPresentBoxLimitDialog(m_dialogFinishDelegate, m_dialogBox, 1, m_multiplePlayCount);
                        } else {
                            PlayGachaConnecting(m_dialogFinishDelegate, m_dialogBox, 1, m_multiplePlayCount);
                        }
                    } else if (m_retryType == 2) {
                        if (AppScene<AppSceneEventGacha>.Instance.PresentBoxLimitedFlag(AppSceneEventGacha.PlayType.Multiple, m_dialogBox)) {
                            CautionPresentBoxLimitDialog(m_dialogFinishDelegate, m_dialogBox, 2, m_multiplePlayCount);
                        } else {
                            PlayGachaConnecting(m_dialogFinishDelegate, m_dialogBox, 2, m_multiplePlayCount);
                        }
                    }
                },
                SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok),
                delegate(GameObject obj) {
                    // OK: calls the caller's delegate once the dialog has closed, and after a
                    // completed box also opens the complete dialog.
                    if (boxCompleteFlag) {
                        _playGachaResultDialog.Out(delegate(GameObject obj2) {
                            if (m_dialogFinishDelegate != null) {
                                m_dialogFinishDelegate();
                            }
                            CompleteDialog();
                        });
                    } else {
                        _playGachaResultDialog.Out(delegate(GameObject obj2) {
                            if (m_dialogFinishDelegate != null) {
                                m_dialogFinishDelegate();
                            }
                        });
                    }
                    // Cleared at once, not after the close animation.
                    m_playGachaResultAnimationFlag = false;
                },
                App.UI.Front, "EventGacha");
        }
        // Refreshes the label on every call, since the text passed to Create is only the first
        // call's.
        _playGachaResultDialog.button.SetLabel(CommonDialogButton.Position.Center, text);
        EventGachaResultDialog resultDialog = _playGachaResultDialog.ui.GetComponent<EventGachaResultDialog>();
        // Hides every item slot, then fills only as many as were drawn.
        resultDialog.startAllHideItem();
        for (int i = 0; i < playCapsuleNum_; i++) {
            resultDialog.itemSetting(i, m_dialogPlayType);
        }

        gachaResultBtnFilter();

        _playGachaResultDialog.In();
    }

    /// <summary>
    /// Enables the result buttons from the current state; neither button is enabled on a completed
    /// box.
    /// </summary>
    void gachaResultBtnFilter()
    {
        var multiPlayFlag = false;

        //ガラガラの回数
        var playGachaCount = SysUser.GetPlayGachaCount(AppScene<AppSceneEventGacha>.Instance.eventId, m_dialogBox);

        // The left button also needs plays left on this box.
        if (playGachaCount > 0 && !boxCompleteFlag) {
            _playGachaResultDialog.button.Enable(CommonDialogButton.Position.Left, true);
        } else {
            _playGachaResultDialog.button.Enable(CommonDialogButton.Position.Left, false);
        }

        if (m_retryType == 1) {
            multiPlayFlag = AppScene<AppSceneEventGacha>.Instance.PlayGachaFlag(m_dialogBox, AppSceneEventGacha.PlayType.Singular);
        } else if (m_retryType == 2) {
            multiPlayFlag = AppScene<AppSceneEventGacha>.Instance.PlayGachaFlag(m_dialogBox, AppSceneEventGacha.PlayType.Multiple);
        }

        // The center (retry) button follows the scene's PlayGachaFlag for the chosen retry type.
        if (multiPlayFlag && !boxCompleteFlag) {
            _playGachaResultDialog.button.Enable(CommonDialogButton.Position.Center, true);
        } else {
            _playGachaResultDialog.button.Enable(CommonDialogButton.Position.Center, false);
        }
    }

    #endregion

    #region コンプリート

    /// <summary>
    /// Shows the box complete notice; closing it starts a revival when all boxes are complete.
    /// </summary>
    public void CompleteDialog()
    {
        var title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title07);
        var text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text06);

        if (_completeDialog == null) {
            _completeDialog = UIDialogManager.Create(
                UIDialog.Window.Small,
                UIDialog.Icon.Info,
                title,
                SIMPLE_DIALOG_S_PATH,
                UIDialog.Button.L_Mi,
                SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
                delegate(GameObject obj) {
                    _completeDialog.Out(delegate(GameObject go) {

                        // Clears the flag first so a later close does not revive again, rebuilds
                        // all three boxes, notifies the caller, then announces the revival.
                        if (AppScene<AppSceneEventGacha>.Instance.boxAllCompleteFlag) {
                            AppScene<AppSceneEventGacha>.Instance.boxAllCompleteFlag = false;
                            boxRevival();
                            m_dialogFinishDelegate();
                            BoxRevivalDialog();
                        }

                        // Reset on every close, so the stored scout response no longer reports a
                        // completed box.
                        AppScene<AppSceneEventGacha>.Instance.ScoutKamepon.body.complete_flag = 0;
                    });
                }, App.UI.Fore, "EventGacha");
        }

        // Cleared before showing, so later result dialogs do not treat the box as complete.
        boxCompleteFlag = false;
        _completeDialog.ui.GetComponent<UIDialogText>().label.text = text;
        _completeDialog.In();
    }

    void boxRevival()
    {
        allKameponSheetOverwrite(Sys.KameponBox.Red);
        allKameponSheetOverwrite(Sys.KameponBox.Blue);
        allKameponSheetOverwrite(Sys.KameponBox.Yellow);
    }

    /// <summary>
    /// Rebuilds one box's master id list, master sheet dictionary and user sheet dictionary from
    /// current data, and stores them on the scene for that box.
    /// </summary>
    void allKameponSheetOverwrite(Sys.KameponBox kameponBox_)
    {
        //提供割合プレート作成
        List<int> masterboxRedKameponIdList = new List<int>();
        List<int> masterboxBlueKameponIdList = new List<int>();
        List<int> masterboxYellowKameponIdList = new List<int>();
        Dictionary<int, MEventKameponSheetObject> masterboxKameponSheetDic = new Dictionary<int, MEventKameponSheetObject>();
        List<MEventKameponSheetObject> masterboxKameponSheetList = new List<MEventKameponSheetObject>();

        // Only this box's id list gets filled; the other two lists stay empty and are not stored.
        masterboxKameponSheetList = SysMaster.GetEventKameponSheetObjectList(AppScene<AppSceneEventGacha>.Instance.eventId, kameponBox_, Sys.KameponType.None);

        var spriteListCount = masterboxKameponSheetList.Count;
        for (int i = 0; i < spriteListCount; i++) {
            // Master entries must have a kamepon_id of 1 or more; any other entry raises a fatal
            // assert and is not added.
            if (masterboxKameponSheetList[i].kamepon_id > 0) {
                masterboxKameponSheetDic.Add(masterboxKameponSheetList[i].kamepon_id, masterboxKameponSheetList[i]);
                switch (kameponBox_) {
                case Sys.KameponBox.Red:
                    masterboxRedKameponIdList.Add(masterboxKameponSheetList[i].kamepon_id);
                    break;
                case Sys.KameponBox.Blue:
                    masterboxBlueKameponIdList.Add(masterboxKameponSheetList[i].kamepon_id);
                    break;
                case Sys.KameponBox.Yellow:
                    masterboxYellowKameponIdList.Add(masterboxKameponSheetList[i].kamepon_id);
                    break;
                default:
                    App.Assert("エラー");
                    break;
                }
            } else {
                App.AssertFatal("kamepon_idが1以上で設定されていません");
            }
        }

        Dictionary<int, UEventKameponSheetObject> _userKameponSheetDic = new Dictionary<int, UEventKameponSheetObject>();
        List<UEventKameponSheetObject> _userKameponSheetList = new List<UEventKameponSheetObject>();
        _userKameponSheetList = SysUser.GetEventKameponSheetObjectList(AppScene<AppSceneEventGacha>.Instance.eventId, kameponBox_);

        var count = _userKameponSheetList.Count;
        // Keyed by kamepon_id, so a repeated id would make Add throw.
        for (int i = 0; i < count; i++) {
            _userKameponSheetDic.Add(_userKameponSheetList[i].kamepon_id, _userKameponSheetList[i]);
        }

        switch (kameponBox_) {
        case Sys.KameponBox.Red:
            AppScene<AppSceneEventGacha>.Instance.masterboxRedKameponIdList = masterboxRedKameponIdList;
            AppScene<AppSceneEventGacha>.Instance.masterboxRedKameponSheetDic = masterboxKameponSheetDic;
            AppScene<AppSceneEventGacha>.Instance.userboxRedKameponSheetDic = _userKameponSheetDic;
            break;
        case Sys.KameponBox.Blue:
            AppScene<AppSceneEventGacha>.Instance.masterboxBlueKameponIdList = masterboxBlueKameponIdList;
            AppScene<AppSceneEventGacha>.Instance.masterboxBlueKameponSheetDic = masterboxKameponSheetDic;
            AppScene<AppSceneEventGacha>.Instance.userboxBlueKameponSheetDic = _userKameponSheetDic;
            break;
        case Sys.KameponBox.Yellow:
            AppScene<AppSceneEventGacha>.Instance.masterboxYellowKameponIdList = masterboxYellowKameponIdList;
            AppScene<AppSceneEventGacha>.Instance.masterboxYellowKameponSheetDic = masterboxKameponSheetDic;
            AppScene<AppSceneEventGacha>.Instance.userboxYellowKameponSheetDic = _userKameponSheetDic;
            break;
        }
    }


    /// <summary>
    /// Same one-button pattern as the box type notice: built once, then relabelled and shown.
    /// </summary>
    public void BoxRevivalDialog()
    {
        var title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title08);
        var text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text07);

        if (_boxRevivalDialog == null) {
            _boxRevivalDialog = UIDialogManager.Create(
                UIDialog.Window.Small,
                UIDialog.Icon.Info,
                title,
                SIMPLE_DIALOG_S_PATH,
                UIDialog.Button.L_Mi,
                SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
                delegate(GameObject obj) {
                    _boxRevivalDialog.Out();
                }, App.UI.Fore, "EventGacha");
        }

        _boxRevivalDialog.ui.GetComponent<UIDialogText>().label.text = text;
        _boxRevivalDialog.In();
    }

    #endregion

    #endregion

    #region シーン遷移

    /// <summary>
    /// Does not switch screens here. It gives EventGachaMain a begin delegate that closes the
    /// static menu and moves to the present list.
    /// </summary>
    void pressentSceneNext()
    {
        AppScene<AppSceneEventGacha>.Instance.main.GetComponent<EventGachaMain>().SetBeginDelegate(() => {
            MonoSingleton<StaticMenu>.Instance.Finish();
            AppSceneManager.Next(AppScreen.ScreenType.Mypage_Pressent_List);
        });
    }
    #endregion
}
