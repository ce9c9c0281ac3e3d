/*
 * Runs the lesson scene from setup to its final request. It restores counters from either a fresh
 * start or a resumed lesson, fills the header numbers and gauges, plays the intro animations and
 * then runs the main coroutine loop. Each turn of that loop fades the memo, waits out any scroll
 * stop, communicates progress, flips the memo and writes that turn's log entries one by one.
 * Shared fields such as _tapFlag, _autoScrollFlag, _logScrollStopFlag, _eventSceneType,
 * _myRestLessonValue and _lessonLogCount tie the coroutines to the dialogs and input handlers.
 * When a turn reports an event scene, the controls are locked and the next tap leaves through
 * eventSceneNext; once the lessons are done, the end request is sent and its callback starts the
 * end animation. lessonUIGaugeInit reads _myTensionValue and _crosenessList[0], so resumeSetUp
 * must run first for the header to show restored values.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Comm.Api;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MProgramEtude;
using Comm.Core.Api.GenericObjects.Master.MProgramOuting;
using Comm.Core.Api.GenericObjects.Master.MProgramPerformance;
using Comm.Core.Api.GenericObjects.User.UProgram;
using Comm.Core.Api.GenericObjects.User.UProgramEtude;
using Comm.Core.Api.GenericObjects.User.UProgramLesson;
using Comm.Core.Api.GenericObjects.User.UProgramOuting;
using Comm.Core.Api.GenericObjects.User.UProgramPerformance;
using static Sys;
using PrideRia;
using Comm.Core.Api.GenericObjects.User.UEventTrainingCard;
using AppScene = AppSceneLesson;

/// <summary>
/// シーン「レッスンメイン」を処理するクラスです
/// </summary>
public partial class LessonMain : MonoBehaviour
{
    #region MonoBehaviour


    /// <summary>
    /// Looks up pending performance, etude and outing entries for the current program and shows the
    /// memo tag for the first one found, in that order. Its click handler decides at click time
    /// between opening the event and reporting that the period has ended. If all three lookups
    /// return null, no tag is activated and no handler is attached.
    /// </summary>
    void eventPerformanceCheck()
    {
        UProgramPerformanceObject eventProgramObject = SysUser.GetEventProgramObject(AppScene.Instance.programId);
        UProgramEtudeObject eventEtudeObject = SysUser.GetEventEtudeProgramObject(AppScene.Instance.programId);
        UProgramOutingObject eventOutingObject = SysUser.GetEventOutingProgramObject(AppScene.Instance.programId);

        // These locals are captured by the click lambdas and overwritten on every click, so they
        // only hold the strings chosen by the latest click.
        string title = string.Empty;
        string body = string.Empty;

        // Because this is an else-if chain, at most one tag is activated even when more than one
        // event object exists.
        if (eventProgramObject != null)
        {
            ctrlMemoTag01.SetActive(true);
            AppClickSoundEventClick.Get(ctrlMemoTag01Btn.gameObject).onClick += ((go) =>
            {
                // PerformanceLimitedFlag is evaluated when the button is tapped, not when the
                // handler is attached, so the same tag can lead to either dialog depending on the
                // moment of the tap.
                if(AppScene.Instance.PerformanceLimitedFlag())
                {
                    title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 7079);
                    body = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 7080);
                    // performance_id is read from the captured object only when the dialog's
                    // confirming callback runs, and that callback then switches scene.
                    eventPerformanceDialog(title, body, () => nextEventPerformance(AppScene.Instance.programId, eventProgramObject.performance_id));
                }
                else 
                {
                    title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 7294);
                    body = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 7295);
                    // The end dialog hides all three tags when it closes, so the expired tag
                    // cannot be tapped again.
                    eventLimitEndDialog(title, body);
                }
            });
        }
        else if (eventEtudeObject != null)
        {
            ctrlMemoTag02.SetActive(true);
            AppClickSoundEventClick.Get(ctrlMemoTag02Btn.gameObject).onClick += ((go) =>
            {
                if (AppScene.Instance.PerformanceLimitedFlag())
                {
                    title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 7079);
                    body = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 7081);
                    // Same pattern as the performance branch, but the confirming callback goes to
                    // the etude with etude_id.
                    eventPerformanceDialog(title, body, () => nextEventEtude(AppScene.Instance.programId, eventEtudeObject.etude_id));
                }
                else
                {
                    title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 7296);
                    body = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 7297);
                    eventLimitEndDialog(title, body);
                }
            });
        }
        else if (eventOutingObject != null)
        {
            ctrlMemoTag03.SetActive(true);
            AppClickSoundEventClick.Get(ctrlMemoTag03Btn.gameObject).onClick += ((go) =>
            {
                if(AppScene.Instance.PerformanceLimitedFlag())
                {
                    title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 7079);
                    body = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 10660);
                    // The outing transition also passes spot_id, which nextEventOuting accepts as
                    // a nullable int.
                    eventPerformanceDialog(title, body, () => nextEventOuting(AppScene.Instance.programId, eventOutingObject.outing_id, eventOutingObject.spot_id));

                }
                else
                {
                    title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 10661);
                    body = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 10662);
                    eventLimitEndDialog(title, body);
                }
            });
        }
    }

    /// <summary>
    /// Opens a small caution dialog with two buttons and sets _logScrollStopFlag, so lessonMainLoop
    /// holds at each of its stop checks while the dialog is up. The first callback fades the dialog
    /// out, clears the stop flag and destroys the dialog. The second fades it out and runs action_
    /// if one was given, leaving the flag set, because the actions passed from
    /// eventPerformanceCheck switch scene.
    /// </summary>
    void eventPerformanceDialog(string title_, string body_, Action action_ = null)
    {
        _logScrollStopFlag = true;
        // The callbacks refer to the _appDialog field rather than a local, so they act on whatever
        // dialog is stored in the field when they run.
        _appDialog = UIDialogManager.Create(
            UIDialog.Window.Small, UIDialog.Icon.Caution, title_,
            "Prefab/UI/Dialog/DialogContS_Text",
            UIDialog.Button.S_Ne_Po,
            FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 918), (obj) =>
            {
                _appDialog.Out((obj_2) =>
                {
                    _logScrollStopFlag = false;
                    Destroy(_appDialog.gameObject);
                });
            },
            FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 917), (obj) =>
            {
                _appDialog.Out((obj_2) =>
                {
                    if (action_ != null)
                    {
                        action_();
                    }
                });
            },
            App.UI.Front,
            "Lesson"
        );
        // Create only takes a title, so the body text is written into the UIDialogText label after
        // the dialog exists.
        _appDialog.ui.GetComponent<UIDialogText>().label.text = body_;
        // The opening animation runs with an empty completion callback; nothing waits for it.
        _appDialog.In((obj) =>
        {
        });
    }

    /// <summary>
    /// Opens a one-button version of the caution dialog. Closing it clears the scroll stop and
    /// hides all three memo tags before destroying the dialog, so lessonMainLoop resumes and the
    /// expired event cannot be reopened.
    /// </summary>
    void eventLimitEndDialog(string title_, string body_, Action action_ = null)
    {
        _logScrollStopFlag = true;
        _appDialog = UIDialogManager.Create(
            UIDialog.Window.Small, UIDialog.Icon.Caution, title_,
            "Prefab/UI/Dialog/DialogContS_Text",
            UIDialog.Button.S_Mi,
            FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), (obj) =>
            {
                _appDialog.Out((obj_2) =>
                {
                    _logScrollStopFlag = false;
                    ctrlMemoTag01.SetActive(false);
                    ctrlMemoTag02.SetActive(false);
                    ctrlMemoTag03.SetActive(false);
                    Destroy(_appDialog.gameObject);
                });
            },
            App.UI.Front,
            "Lesson"
        );
        _appDialog.ui.GetComponent<UIDialogText>().label.text = body_;
        _appDialog.In((obj) =>
        {
        });
    }

    #region シーン引継ぎ用プレハブセットアップ
    /// <summary>
    /// シーン引継ぎ処理
    /// イベント報酬演出やレッスンをレジュームしたのち開始する
    /// </summary>
    private void resumeSetUp()
        {

        //レッスンログのカウンター
        _lessonLogCount = 0;
            //表示用のカウンター
            _displayLogCount = 0;
        //表示チャラがどの枠かを決める
        _sileInChrNumber = 0;

        //レッスンの情報を見てからプレハブに値を代入
        //初めてレッスンを開始する場合
        if (AppScene.Instance.LessonResume.body.next_lesson_count == 0)
        {
            // On a fresh lesson, tension comes from the user's status, and _myRestLessonValue is
            // not assigned here, so it keeps its current value.
            _myTensionValue = SysUser.Instance.u_status.tension;
            if (SysUser.Instance.u_status.remaining_actorshigh != 0)
            {
                // The looping color animation marks a nonzero remaining_actorshigh; when the value
                // is zero, no animation is started here.
                AnimatorHelper.Get(ctrlInfoCtrlTensionAnimation).Play("Color_Loop");
            }

            // Slot 0 of _crosenessList is the value that lessonUIGaugeInit compares against its
            // 30, 60 and 100 thresholds.
            _crosenessList[0] = AppScene.Instance.userProgramLessonObject.learning;

        }

        //退避して続きからだった場合
        else
        {

            //変数をセット
            _dropCardCount = AppScene.Instance.LessonResume.body.drop_card_count;
            _dropItemCount = AppScene.Instance.LessonResume.body.drop_item_count;
            // next_lesson_count names the next lesson, so one is subtracted. For example, a value
            // of 4 stores 3, and the header then shows _lessonEndValue - 3.
            _myRestLessonValue = AppScene.Instance.LessonResume.body.next_lesson_count - 1;
            _myTensionValue = AppScene.Instance.LessonResume.body.tension;
            if (AppScene.Instance.LessonResume.body.remaining_actorshigh != 0)
            {
                AnimatorHelper.Get(ctrlInfoCtrlTensionAnimation).Play("Color_Loop");
            }
            // On resume, every restored value comes from the LessonResume body instead of the live
            // user status.
            _crosenessList[0] = AppScene.Instance.LessonResume.body.learning;
        }
        }

    /// <summary>
    /// UIのゲージなどをセットする
    /// </summary>
    private void lessonUIGaugeInit()
    {

        //テンションゲージ初期値のセットアップ
        ctrlInfoCtrlTensionGauge01.fillAmount = 0;
        ctrlInfoCtrlTensionGauge02.fillAmount = 0;
        ctrlInfoCtrlTensionGauge03.fillAmount = 0;
        ctrlInfoCtrlTensionGauge04.fillAmount = 0;
        ctrlInfoCtrlTensionGauge05.fillAmount = 0;

        //endlessゲージの初期化
        ctrlInfoCtrlMasterGauge01.SetActive(false);
        ctrlInfoCtrlMasterGauge02.SetActive(false);
        ctrlInfoCtrlMasterGauge03.SetActive(false);
        //各ナンバーガゼットをセットしていく

        //ランク
        _playerRank = SysUser.Instance.u_status.player_rank;
        // _playerRank is cached in a field as well as being drawn into the rank digits.
        headerNumListTexChange(_rankNumObjList, _playerRank, ctrlNumRank);
        //レッスン
        headerNumListTexChange(_lessonNumObjList, _lessonEndValue - _myRestLessonValue, ctrlNumLesson);

        int expTemp = 0;
        //expが要求0じゃなければ、ナンバーとゲージをセットしていく
        float expFillAmountTmp = 0;
        // When NeedEXP is 0, both values stay 0, so the gauge is hidden and 0 is displayed.
        if (SysUser.NeedEXP != 0)
        {
            expFillAmountTmp = SysUser.ExpFillAmount;
            // The percentage is truncated, not rounded. For example, a fill of 0.457 gives expTemp
            // 45, while the sprite still gets 0.457.
            expTemp = (int)(expFillAmountTmp * 100);
        }
        if (expTemp >= 100)
        {
            // Any value of 100 or more fills the gauge completely. The number is not clamped, so a
            // fill of 1.2 shows 120 on a full gauge.
            ctrlInfoCtrlExpGauge.GetComponent<UISprite>().fillAmount = 1f;
        }
        else
        {
            ctrlInfoCtrlExpGauge.GetComponent<UISprite>().fillAmount = expFillAmountTmp;
        }
        //経験値があるかないかで、ゲージ表示非表示をを分ける
        if (expTemp != 0)
        {
            //ゲージを表示切り替えして
            ctrlInfoCtrlExpGauge.SetActive(true);
        }
        else
        {
            //ゲージを非表示
            ctrlInfoCtrlExpGauge.SetActive(false);
        }
        //数値を表示
        headerNumListTexChange(_expNumObjList, expTemp, ctrlNumExp);
        //チャラ緊張値
        //数値を出して

        int tensionTemp = _myTensionValue / 10;
        // Integer division turns tension into gauge steps; for example, 57 becomes 5. The
        // animation runs as its own coroutine, so setup continues without waiting for it.
        StartCoroutine(tensionGaugeAnimation(tensionTemp, true));
        //親密度エンドレスと数値


        if (_crosenessList[0] >= 30)
        {
            // The thresholds are nested, so the master gauges build up cumulatively. For example,
            // 75 activates gauges 01 and 02, and a value below 30 leaves all three hidden, as
            // reset above.
            ctrlInfoCtrlMasterGauge01.SetActive(true);
            if (_crosenessList[0] >= 60)
            {
                ctrlInfoCtrlMasterGauge02.SetActive(true);
                if (_crosenessList[0] >= 100)
                {
                    ctrlInfoCtrlMasterGauge03.SetActive(true);
                }
            }
        }
        headerNumListTexChange(_masterNumObjList, _crosenessList[0], ctrlNumMaster);
    }
    #endregion

    #region Animationパート
    /// <summary>
    /// レッスン開始前のアニメーション
    /// </summary>
    /// <returns></returns>
    IEnumerator lessonInitAnimation()
    {
        //しばし待機する仕様
        yield return new WaitForSeconds(2);

        //ローディング入り
        AnimatorHelper.Get(ctrlStartAnimation).Play("In");
        // The start overlay plays In together with its sound effect and is held for one second
        // before Out.
        AppScene.Instance.lessonSeCueSheet.playSe("se_Lesson09");
        yield return new WaitForSeconds(1);

        //ローディング出
        AnimatorHelper.Get(ctrlStartAnimation).Play("Out");
        // After roughly four seconds in total (2 + 1 + 1), lessonStartAnimation is started as a
        // separate coroutine, and this coroutine then ends without waiting for it.
        yield return new WaitForSeconds(1);

        
        //アニメーションが終わってすぐにレッスンログを表示させるコルーチンへ移行
        StartCoroutine(lessonStartAnimation());
    }
    /// <summary>
    /// レッスンの最初にチャラが話し出す
    /// </summary>
    /// <returns></returns>
    IEnumerator lessonStartAnimation()
    {
        int programId = SysUser.Instance.main_tutorial_id;
        // The title, info and memo panels start their In animations together with the character.
        AnimatorHelper.Get(ctrlTitleAnimation).Play("In");
        AnimatorHelper.Get(ctrlInfoAnimation).Play("In");
        AnimatorHelper.Get(ctrlMemoAnimation).Play("In");
        AppScene.Instance.lessonSeCueSheet.playSe("se_Lesson06");


        Texture LessonChrtexture = null;
        // Finds the partner whose positionNumber equals _sileInChrNumber, which resumeSetUp sets
        // to 0. There is no break, so the last match wins, and if nothing matches the texture
        // stays null.
        for(int i= 0;i <partnerCount;i++)
        {
            if(_sileInChrNumber == AppScene.Instance.partnerSpriteDecalList[i].positionNumber)
            {
                LessonChrtexture = AppScene.Instance.partnerSpriteDecalList[i].texture;
            }
        }
        //チャラ立ち絵機能
        LessonChr.instance.lessonChr.GetComponent<SpriteTexture>().Texture = LessonChrtexture;
        // The balloon text, color and voice are set only when lessonReturnFlag is false; on a
        // resumed entry this callback does nothing after the character's In.
        AnimatorHelper.Get(AppScene.Instance.lessonChr).Play("In", (go) =>
        {
            if (!AppScene.Instance.lessonReturnFlag)
            {
                //最初の時だけ、吹き出しの色(赤=通常値)にする
                ctrlBallonBaseColor.spriteName = endStringRemove(ctrlBallonBaseColor.spriteName, 1);
                ctrlBallonLabelTextColor.ApplyColorIndex = 0;
                string testStart = string.Empty;
                for (int j = 0; j < partnerCount; j++)
                {
                    if (_sileInChrNumber == AppScene.Instance.partnerSpriteDecalList[j].positionNumber)
                    {
                        // The start line is taken from the same partner entry that supplied the
                        // texture.
                        testStart = AppScene.Instance.partnerSpriteDecalList[j].LessonStartWord;
                    }
                }
                ctrlBallonLabelText.text = testStart;

                // While the main tutorial is not cleared, tutorial navi 13 is shown and
                // inNaviDelegate continues from there. Otherwise, the balloon animates in and the
                // matching partner plays the lesson04 voice.
                if (SysUser.Instance.main_tutorial_clear_flag == 0)
                {
                    if (!AppScene.Instance.lessonReturnFlag)
                    {
                        MonoSingleton<TutorialMainManager>.Instance.InNavi(13, inNaviDelegate);
                    }

                }
                else
                {
                    AnimatorHelper.Get(ctrlBallonAnimation).Play("In", (go2) =>
                    {
                        _ballonAnimationFlag = true;

                        for (int i = 0; i < partnerCount; i++)
                        {
                            if(_sileInChrNumber == AppScene.Instance.partnerSpriteDecalList[i].positionNumber)
                            {
                                AppScene.Instance.partnerSpriteDecalList[i].appCueSheet.playVoice("lesson04");
                                break;
                            }

                        }

                    });
                }
            }
        });

        // Decides where the main loop starts. On an uncleared tutorial without a resume, it is
        // started later by inNaviDelegate once the navi is done. In every other case it starts
        // here at once, running alongside the character's In animation.
        if (SysUser.Instance.main_tutorial_clear_flag == 0)
        {
            if (AppScene.Instance.lessonReturnFlag)
            {
                //レジュームの際は直接ループを回す
                StartCoroutine(lessonMainLoop());
            }
        }
        else
        {
            //チュートリアル後の初めての場合はここからループを回す
            StartCoroutine(lessonMainLoop());
        }
        yield return 0;
    }

    /// <summary>
    /// Runs when tutorial navi 13 finishes: it removes the tutorial filter, plays the balloon and
    /// the voice of the first partner in the list (index 0, not the position match), and then
    /// starts lessonMainLoop.
    /// </summary>
    void inNaviDelegate()
    {
        MonoSingleton<TutorialMainManager>.Instance.OffFilter();
        AnimatorHelper.Get(ctrlBallonAnimation).Play("In", (go2) =>
        {
            _ballonAnimationFlag = true;
            
            AppScene.Instance.partnerSpriteDecalList[0].appCueSheet.playVoice("lesson04");


            StartCoroutine(lessonMainLoop());
        });
    }


    /// <summary>
    /// レッスン中のメインループ処理
    /// </summary>
    /// <returns></returns>
    IEnumerator lessonMainLoop()
    {
        // Clears any tap from the intro, so the first turn waits for a fresh tap or auto mode.
        _tapFlag = false;
        //Autoボタンの状態を取得
        int autoScrollState = AppGlobalManager.GetInt("LessonMain_AutoScrollState", 1);

        //Autoの状態を見て自動スクロールを切り替えてから入る
        if (autoScrollState == 2) //auto
        {
            // The Auto button sprite is switched to variant 1 for auto and variant 0 for normal,
            // using endStringRemove.
            ctrlInfoBtnAutoBase.GetComponent<UISprite>().spriteName = endStringRemove(ctrlInfoBtnAutoBase.GetComponent<UISprite>().spriteName, 1);
            _autoScrollFlag = true;
        }
        else                //normal
        {
            ctrlInfoBtnAutoBase.GetComponent<UISprite>().spriteName = endStringRemove(ctrlInfoBtnAutoBase.GetComponent<UISprite>().spriteName, 0);
            _autoScrollFlag = false;
        }

        //レジュームを行ったあとだけ通る
        if (AppScene.Instance.lessonReturnFlag)
        {
            // On a resume with a pending event scene, the controls are locked and the coroutine
            // waits for a tap. That tap goes straight to the event scene, and the lesson loop is
            // not entered.
            if (_eventSceneType != (int)EventSceneNextType.kNone)
            {
                // Dims the Auto, Menu and three memo tag buttons with color index 1 and disables
                // their colliders or buttons, so only the touch screen tap can advance.
                AnimatorHelper.Get(AppScene.Instance.touchScreen.GetComponent<TouchScreen>().Anime.gameObject).Play("In");
                ctrlInfoBtnAutoBase.GetComponent<WidgetColorContainer>().ApplyColorIndex = 1;
                ctrlInfoBtnAuto.GetComponent<BoxCollider>().enabled = false;
                ctrlInfoBtnMenuBase.GetComponent<WidgetColorContainer>().ApplyColorIndex = 1;
                ctrlInfoBtnMenu.GetComponent<BoxCollider>().enabled = false;
                ctrlMemoTag01BtnBase.GetComponent<WidgetColorContainer>().ApplyColorIndex = 1;
                ctrlMemoTag01Btn.enabled = false;
                ctrlMemoTag02BtnBase.GetComponent<WidgetColorContainer>().ApplyColorIndex = 1;
                ctrlMemoTag02Btn.enabled = false;
                ctrlMemoTag03BtnBase.GetComponent<WidgetColorContainer>().ApplyColorIndex = 1;
                ctrlMemoTag03Btn.enabled = false;
                while (true)
                {
                    if (_tapFlag)
                    {
                        eventSceneNext(_eventSceneType);
                        yield break;
                    }
                    yield return null;
                }
            }

            // On a resume with every lesson already done, the coroutine waits for auto mode or a
            // tap so the final state can be seen. The loop condition is then false, and control
            // goes straight to the end request.
            if (_myRestLessonValue >= _lessonEndValue)
            {
              
                //画面がタップもしくは自動でスクロールして強制的に画面をゆっくり見させる仕様
                while (!_autoScrollFlag && !_tapFlag)
                {
                    yield return null;
                }

            }
        }

        //続きから再生ではない場合は、Autoオン状態になっていたら1秒待機する仕様
        if (!_tapFlag && autoScrollState == 2) //auto
        {
            // In auto mode there is a one-second pause before the first turn, unless a tap has
            // already arrived.
            yield return new WaitForSeconds(1);
        }

        //ループ開始
        while (_myRestLessonValue < _lessonEndValue)
        {

            // A turn is processed only when auto scroll is on or a tap has arrived; otherwise the
            // loop just yields a frame and checks again.
            if (_autoScrollFlag || _tapFlag)
            {
                //ここで1回のドロップ用アニメーション中断
                if (_itemDropFlag)
                {

                    // Hides the drop animation left over from the previous turn before the new one
                    // starts.
                    AnimatorHelper.Get(ctrlDrop).Play("Out");
                    _itemDropFlag = false;
                }

                //前回使っていたメモをフェードアウト
                yield return gameObjectUISpriteFadeOut(ctrlMemoChgtxtBase);
                //レッスンの開始時にハッシュ値が取得出来ていなかった場合はレッスン中断
                if (AppScene.Instance.hash == null || AppScene.Instance.hash == string.Empty)
                {
                    // A missing or empty hash, which is needed for the end request, stops the loop
                    // with a fatal assert before anything is sent.
                    App.AssertFatal("ハッシュ値がおかしいためFaitalエラー発生");
                    yield break;

                }
                
                //もし、停止読みのフラグがONならスクロールを止める
                while (_logScrollStopFlag)
                {
                    // While a dialog holds the scroll, the idle-timer override is switched Off
                    // every frame until _logScrollStopFlag is cleared.
                    AppIdleTimerDisabled.Off();
                    yield return 0;
                }

                //進行の通信パート
                yield return progressCommunication();

                //読み込み待機時にエラー判定が入るとコルーチンが終了するようになっているのでエラー判定のあと、大元のループは終了させるのでここで終了
                if (_errorFlag)
                {
                    //何もせず終了できる
                    yield break;
                }

                // This runs only when progressCommunication left _errorFlag unset. It flips the
                // memo and brings the character in before the logs are written.
                yield return nextTurn();

                //受信したログのRollが終わったらColorをアニメーションさせる
                int logListCount = _multiLogList[_lessonLogCount].Count;
                // Reads this turn's list at _lessonLogCount, so that entry must already exist.
                // Each log waits out any scroll stop, is created and animated, and is followed by
                // a 0.4 s pause; three logs therefore take at least 1.2 s.
                for (int i = 0; i < logListCount; ++i)
                {
                    //もし、停止読みのフラグがONならスクロールを止める
                    while (_logScrollStopFlag)
                    {
                        AppIdleTimerDisabled.Off();
                        yield return 0;
                    }

                    if (_autoScrollFlag)
                    {
                        // In auto mode the idle-timer override is switched On for each log,
                        // undoing the Off applied while waiting.
                        AppIdleTimerDisabled.On();
                    }
                    //レッスンログを作成
                    yield return logCreate(i);

                    // _displayLogCount keeps counting across turns, unlike the index i, which
                    // restarts every turn.
                    ++_displayLogCount;

                    //最終的にアニメーションさせるメソッドを外部から読んでアニメーションさせる
                    logContentAnimation(i);

                    yield return new WaitForSeconds(0.4f);
                }


                //使って居たメモをフェードイン
                yield return gameObjectUISpriteFadeIn(ctrlMemoChgtxtBase);

                //最後にタップフラグを戻す
                _tapFlag = false;

                //カウンターを足して次のログの攻略本を探すようにしてあげる
                ++_lessonLogCount;

                // If the turn left _eventSceneType set, the lesson pauses here for the event. An
                // etude first plays its rival intro.
                if (_eventSceneType != (int)EventSceneNextType.kNone)
                {

                    if (_eventSceneType == (int)EventSceneNextType.kEtude)
                    {
                        // 修羅場演出
                        bool wait = true;
                        // Builds the rival card from master data: the name from rival_name_id, the
                        // image from Img/Chr10/Chr10_ plus boss_resource_string plus .png, and the
                        // entry line from appearance_serif_id.
                        int etudeId = AppScene.Instance.LessonStep.body.etude_event_info.etude_id;
                        MEventObject mEventObject = SysMaster.GetEventObject(AppScene.Instance.programId);
                        MProgramEtudeObject mProgramEtudeObject = SysMaster.GetMProgramEtudeObject(AppScene.Instance.programId, etudeId);

                        LessonEtudeRival rival = AppScene.Instance.lessonMainRival.GetComponent<LessonEtudeRival>();
                        string rivalName = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Rival, (int)mEventObject.rival_name_id);
                        rival.rivalName.text = rivalName;
                        rival.imgChr.mainTexture = AppResourceManager.Load<Texture>("Img/Chr10/Chr10_" + mProgramEtudeObject.boss_resource_string + ".png", "Lesson");
                        rival.balloonText.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_RivalText, (int)mProgramEtudeObject.appearance_serif_id);

                        // The cut-in plays Cutin_Out, and its callback starts the rival's In. wait
                        // only turns false after both have finished, and the loop below polls for
                        // that.
                        AnimatorHelper.Get(AppScene.Instance.lessonMainEtudeCutin.GetComponent<LessonEtudeCutin>().ctrlCutin).Play("Cutin_Out", (obj) =>
                        {
                            AnimatorHelper.Get(AppScene.Instance.lessonMainRival.GetComponent<LessonEtudeRival>().main).Play("In", (obj2) =>
                            {
                                wait = false;
                            });
                        });

                        while (wait)
                        {
                            yield return null;
                        }
                    }


                    // 画面操作を含む演出の場合
                    AnimatorHelper.Get(AppScene.Instance.touchScreen.GetComponent<TouchScreen>().Anime.gameObject).Play("In");
                    // Locks the same buttons as in the resume path, leaving the tap on the touch
                    // screen as the only way forward.
                    ctrlInfoBtnAutoBase.GetComponent<WidgetColorContainer>().ApplyColorIndex = 1;
                    ctrlInfoBtnAuto.GetComponent<BoxCollider>().enabled = false;
                    ctrlInfoBtnMenuBase.GetComponent<WidgetColorContainer>().ApplyColorIndex = 1;
                    ctrlInfoBtnMenu.GetComponent<BoxCollider>().enabled = false;
                    ctrlMemoTag01BtnBase.GetComponent<WidgetColorContainer>().ApplyColorIndex = 1;
                    ctrlMemoTag01Btn.enabled = false;
                    ctrlMemoTag02BtnBase.GetComponent<WidgetColorContainer>().ApplyColorIndex = 1;
                    ctrlMemoTag02Btn.enabled = false;
                    ctrlMemoTag03BtnBase.GetComponent<WidgetColorContainer>().ApplyColorIndex = 1;
                    ctrlMemoTag03Btn.enabled = false;

                    // 修羅場演出の場合はスリープを強制解除
                    AppIdleTimerDisabled.Off();

                    // Waits for a tap to go to the event scene. If _eventSceneType is reset to
                    // kNone elsewhere first, the wait ends and the lesson loop continues.
                    while (_eventSceneType != (int)EventSceneNextType.kNone)
                    {
                        //タップされたらイベントシーンへ遷移
                        if (_tapFlag)
                        {
                            eventSceneNext(_eventSceneType);
                            //このケースの場合は、自動でコールバックを呼ばないので
                            yield break;
                        }
                        yield return null;
                        //何も操作しなかった場合はそこからスムーズにループが外れる
                    }
                }

            }


            //各状態を見た上で受信処理と各ハンドリングが出来たらループさせる
            yield return 0;

        }


        //スクロール停止中は待機する
        while (_logScrollStopFlag)
        {
            // A dialog opened during the final turn still holds the end request until it is
            // closed.
            AppIdleTimerDisabled.Off();
            yield return 0;
        }





        //レッスン残り回数


        int lessonCount = _myRestLessonValue + 1;

        // The event point total and, for EventCamp programs, the training card object are captured
        // before End is sent, so the end animation can work from the values held before this
        // request.
        long oldEventPt = SysUser.GetPetitEventPoint();
        Sys.ProgramType programType = AppScene.Instance.GetProgramType();
        if (programType == Sys.ProgramType.EventCamp) {
            oldEventTrainingCardObject = SysUser.GetEventTrainingCardObject(SysMaster.GetEventObject(AppScene.Instance.programId).event_id);
        }

        // Sends the end request with lessonCount set to _myRestLessonValue + 1 (11 when the value
        // is 10). A non-OK status opens the network error dialog and skips the end animation. On
        // OK, lessonEndAnimation starts as a new coroutine because the callback itself cannot
        // yield.
        SysRequestLesson.End(AppScene.Instance.programId, AppScene.Instance.lessonId, AppScene.Instance.hash, lessonCount, (Comm.Api.enStatusCode statusCode2) =>
        {
            if (statusCode2 != Comm.Api.enStatusCode.OK)
            {
                DialogNetworkError.OpenTop(statusCode2);
                return;
            }
            //コールバック関数に渡す際のコルーチンをずらしたことによる対応
            StartCoroutine(lessonEndAnimation(oldEventPt));
        });





        // This coroutine ends after one more frame; the rest of the flow continues in the request
        // callback.
        yield return 0;

    }

    /// <summary>
    /// 次のターンに進むアニメーション処理
    /// </summary>
    /// <returns></returns>
    IEnumerator nextTurn()
    {
        // wait is cleared by the memo Turn callback, so the coroutine cannot finish before the
        // flip completes.
        bool wait = true;

        //グラフィティのテクスチャを当て込む
        System.Random cRandom = new System.Random();
        // Next(1, 100) returns 1 to 99, so values below 35 (34 of 99 outcomes) put a graffiti on
        // the new page. GraffitiList must not be empty in that case.
        int setTexture = cRandom.Next(1, 100);
        if (setTexture < 35)
        {
            graffitiNumber = cRandom.Next(0, AppScene.Instance.GraffitiList.Count);
            // The back sheet gets the graffiti now, and the front sheet gets the same texture only
            // after Turn ends. Playing Base afterwards resets the flip, so the new page stays
            // visible.
            ctrlMemoRaffiti2.mainTexture = AppResourceManager.Load<Texture>(getGraffitiPath(AppScene.Instance.GraffitiList[graffitiNumber]), "Lesson");
        }
        else
        {
            ctrlMemoRaffiti2.mainTexture = null;
        }

        //メモめくり
        AppScene.Instance.lessonSeCueSheet.playSe("se_Lesson05");
        AnimatorHelper.Get(ctrlMemoTurnAnimation).Play("Turn", (go) =>
        {
            //****************回ってから内容を入れ替える
            if (setTexture < 35)
            {
                ctrlMemoRaffiti.mainTexture = AppResourceManager.Load<Texture>(getGraffitiPath(AppScene.Instance.GraffitiList[graffitiNumber]), "Lesson");
            }
            else
            {
                ctrlMemoRaffiti.mainTexture = null;
            }
            AnimatorHelper.Get(ctrlMemoTurnAnimation).Play("Base");

            wait = false;
        });

        //チャラアニメ

        if (!AppScene.Instance.lessonReturnFlag)
        {
            // On a normal turn, a balloon that is still shown is animated out.
            if (_ballonAnimationFlag)
            {
                _ballonAnimationFlag = false;
                AnimatorHelper.Get(ctrlBallonAnimation).Play("Out");
            }

        }
        //Frist回のみの通る汚い処理
        else
        {
            // On the first turn after a resume, the flag is cleared instead, so later turns and
            // the start callback behave as in a normal lesson.
            AppScene.Instance.lessonReturnFlag = false;
        }

        Color color = LessonChr.instance.lessonChr.GetComponent<SpriteRenderer>().color;
        Color alphaSub = new Color(0, 0, 0, 0.05f);
        // The alpha drops by 0.05 per frame, so a fully opaque character fades out in about 20
        // frames. After that, Off is played and the saved color is restored so the next slide-in
        // starts opaque.
        while (LessonChr.instance.lessonChr.GetComponent<SpriteRenderer>().color.a > 0)
        {
            LessonChr.instance.lessonChr.GetComponent<SpriteRenderer>().color = LessonChr.instance.lessonChr.GetComponent<SpriteRenderer>().color - alphaSub;
            yield return 0;
        }

        AnimatorHelper.Get(AppScene.Instance.lessonChr).Play("Off");
        LessonChr.instance.lessonChr.GetComponent<SpriteRenderer>().color = color;


        // Both the character fade and the memo flip must finish before the next character slides
        // in.
        while (wait)
        {
            yield return 0;
        }

        //チャラ顔
        yield return charactorSlideIn();
    }
    #endregion

    /// <summary>
    /// イベントシーン遷移先の分岐処理
    /// </summary>
    private void eventSceneNext(int eventSceneType_)
    {
        // 演技
        if (eventSceneType_ == (int)EventSceneNextType.kPerformance)
        {
            // The ids come from the latest LessonStep body for the chosen type. Both story types
            // go to nextShortStory, and any other value only raises an assert.
            nextEventPerformance(AppScene.Instance.LessonStep.body.performance_event_info.program_id, AppScene.Instance.LessonStep.body.performance_event_info.performance_id);
        }
        // 修羅場
        else if (eventSceneType_ == (int)EventSceneNextType.kEtude)
        {
            nextEventEtude(AppScene.Instance.LessonStep.body.etude_event_info.program_id, AppScene.Instance.LessonStep.body.etude_event_info.etude_id);
        }
        // 外出
        else if (eventSceneType_ == (int)EventSceneNextType.kOuting)
        {
            nextEventOuting(AppScene.Instance.LessonStep.body.outing_event_info.program_id, AppScene.Instance.LessonStep.body.outing_event_info.outing_id, AppScene.Instance.LessonStep.body.outing_event_info.spot_id);
        }
        // ストーリー
        else if (eventSceneType_ == (int)EventSceneNextType.kLessonAdv || eventSceneType_ == (int)EventSceneNextType.kSpecialLessonAdv)
        {
            nextShortStory(eventSceneType_);
        }
        else
        {
            App.Assert("イベントシーンがNone");
        }
    }

    private void nextEventPerformance(int programid_, int performanceid_)
    {
        // All three transitions stop the BGM, remove sound effects and voices, and open
        // Acting_Digest_Top; they differ only in the parameter keys they pass.
        var param = new[]
        {
            new KeyValuePair<string, object>("program_id", programid_),
            new KeyValuePair<string, object>("performance_id", performanceid_),
        };
        stopBGM();
        removeSeVoice();
        AppSceneManager.Next(AppScreen.ScreenType.Acting_Digest_Top, param);
    }

    private void nextEventEtude(int programid_, int etudeId_)
    {
        var param = new[]
        {
            new KeyValuePair<string, object>("program_id", programid_),
            new KeyValuePair<string, object>("etude_id", etudeId_),
        };
        stopBGM();
        removeSeVoice();
        AppSceneManager.Next(AppScreen.ScreenType.Acting_Digest_Top, param);
    }

    private void nextEventOuting(int programid_, int outingId_, int? spotId_)
    {


        // spot_id is passed as a nullable value, so the parameter may carry null.
        var param = new[]
        {
            new KeyValuePair<string, object>("program_id", programid_),
            new KeyValuePair<string, object>("outing_id", outingId_),
            new KeyValuePair<string, object>("spot_id", spotId_),

        };
        stopBGM();
        removeSeVoice();
        AppSceneManager.Next(AppScreen.ScreenType.Acting_Digest_Top, param);

    }
    
    
    #endregion
}
