/*
 * Drives the lesson result screen as one coroutine chain: it waits for result setup, plays the
 * title and character-belt intros, then animates each unit member's intimacy and experience
 * gauges. After that it shows a stat-change panel for each member that levelled up and, if
 * intimacy rose, a reward dialog. It then waits for a screen tap, downloads the icons for any
 * event items from the lesson-clear response under a loading indicator, and starts the next result
 * animation. Several steps share one local `wait` flag that animation and dialog callbacks clear,
 * plus the class fields `_tapFlag`, `_expGaugeUpEndFlag`, `_crossnesGaugeUpEndFlag` and
 * `_unitLevelUpFlag`, which other coroutines set. The season-badge helpers pick a lesson boost
 * badge sprite for a card, but only while a petit event is active.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static Sys;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.Master.MEvent;

using PrideRia;

public partial class LessonMain: MonoBehaviour {
    
    //===============================================================
    // リザルトシーンスタート
    //===============================================================
    IEnumerator lessonResultStartAnimation() {
        // Setup runs to completion before any animation starts, because later steps read result
        // state such as `unitChrCount` and the sprite decal list.
        yield return StartCoroutine( lessonResultInit() );

        //タイトルアニメーション再生にかかる時間。
        bool wait = true;
        // The callbacks are chained: when the title "In" ends, this plays a sound and starts the
        // belt "In", and only the end of the belt animation clears `wait`, so the loop below
        // covers both animations.
        GameObjectDelegate callback_ = (GameObject go) => {
            AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe( "se_Lesson06" );
            AnimatorHelper.Get(LessonResult.instance.ctrlChrBeltSetAnimation).Play("In", (GameObject go2) => {
                wait = false;
            }, null);
        };
        AnimatorHelper.Get(LessonResult.instance.ctrlTitleAnimation).Play( "In", callback_, null);
        // Polls once per frame until the belt callback clears `wait`.
        while( wait )
        {
            yield return 0;
        }
       
        // Clears any tap made during the intro so it cannot skip the later tap prompt.
        _tapFlag = false;
        // For each unit member, this works out the intimacy gain, appends its own end flag and
        // starts a gauge coroutine for it. All members animate in parallel.
        for( int i = 0; i < unitChrCount; ++i ) {
            int crosenessValue = 0;
            //キャラクターごとに親密度フラグセット
            _crossnesGaugeUpEndFlag.Add(false);
            // When resuming a lesson, the new intimacy totals come from the resume response, and
            // otherwise from the step response. The gain is the new total for the member's card
            // slot minus the value it had before.
            if( AppScene<AppSceneLesson>.Instance.lessonReturnFlag ){
                // `positionNumber` 1 to 5 selects `card_no_1` to `card_no_5`. Any other value
                // matches no case, so the gain stays 0 and only the unit boost applies.
                switch(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].positionNumber)
                {
                    case 4:
                        crosenessValue = AppScene<AppSceneLesson>.Instance.LessonResume.body.intimacy.card_no_4 - AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
                        break;
                    case 2:
                        crosenessValue = AppScene<AppSceneLesson>.Instance.LessonResume.body.intimacy.card_no_2 - AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
                        break;
                    case 1:
                        crosenessValue = AppScene<AppSceneLesson>.Instance.LessonResume.body.intimacy.card_no_1 - AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
                        break;
                    case 3:
                        crosenessValue = AppScene<AppSceneLesson>.Instance.LessonResume.body.intimacy.card_no_3 - AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
                        break;
                    case 5:
                        crosenessValue = AppScene<AppSceneLesson>.Instance.LessonResume.body.intimacy.card_no_5 - AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
                        break;
                }
            } else {
                switch(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].positionNumber)
                {
                    case 4:
                        crosenessValue = AppScene<AppSceneLesson>.Instance.LessonStep.body.intimacy.card_no_4 - AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
                        break;
                    case 2:
                        crosenessValue = AppScene<AppSceneLesson>.Instance.LessonStep.body.intimacy.card_no_2 - AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
                        break;
                    case 1:
                        crosenessValue = AppScene<AppSceneLesson>.Instance.LessonStep.body.intimacy.card_no_1 - AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
                        break;
                    case 3:
                        crosenessValue = AppScene<AppSceneLesson>.Instance.LessonStep.body.intimacy.card_no_3 - AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
                        break;
                    case 5:
                        crosenessValue = AppScene<AppSceneLesson>.Instance.LessonStep.body.intimacy.card_no_5 - AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
                        break;
                }
            }
            // Every member gets a base boost of 3, plus 3 for each other member sharing its bloom
            // group. With five members where member 0 shares a group with two others, member 0
            // gets 3 + 3 + 3 = 9.
            int intimacyBoostValue = 3; //ユニットブースト値3
            for( int j = 0; j < unitChrCount; ++j ) {
                if( i != j ) {
                    // Both card records are looked up again on each inner iteration, and `i != j`
                    // keeps a member from matching itself.
                    int bloonGId = SysMaster.GetCardObject(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID).bloom_group_id; // 開花グループ種別取得
                    int bloonGId2 = SysMaster.GetCardObject(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[j].cardID).bloom_group_id; // 開花グループ種別取得
                    if( bloonGId == bloonGId2 ) {
                        // ユニットブースト発動
                        intimacyBoostValue += 3;
                    }
                }
            }
            // Not awaited: each gauge coroutine runs on its own and reports completion through its
            // entry in `_crossnesGaugeUpEndFlag`.
            StartCoroutine( crossenesGaugeUpCall(i,crosenessValue+intimacyBoostValue));
        }
        // 経験値と親密度ゲージのアップが終わるまで待つ
        StartCoroutine( expGaugeUpCall(unitChrCount));
        // Waits until the experience gauge and five intimacy gauge entries, indices 0 to 4, all
        // report done. This loop reads exactly five entries, so the list must hold at least five.
        while( (_expGaugeUpEndFlag == false) ||
               (_crossnesGaugeUpEndFlag[0] == false) ||
               (_crossnesGaugeUpEndFlag[1] == false) ||
               (_crossnesGaugeUpEndFlag[2] == false) ||
               (_crossnesGaugeUpEndFlag[3] == false) ||
               (_crossnesGaugeUpEndFlag[4] == false)
             ) {
            yield return null;
        }
        
        // From here, `wait` is cleared by whichever level-up "Change" animation finishes. One
        // finished animation releases the wait below, even if others are still playing.
        wait = true;
        // Level-up index 3 maps to belt 01 and deck slot `card_no_4`. The order below is 3, 1, 0,
        // 2, 4, matching belts 01 to 05 and slots 4, 2, 1, 3, 5.
        if(_unitLevelUpFlag[3]){
            GameObjectDelegate callback4 = (GameObject go) => {
                AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe( "se_Lesson11" );
                wait = false;
            };
            AnimatorHelper.Get(LessonResult.instance.ctrlCheBelt01CtrlInfoAnimation).Play("Change", callback4, null);
            // The "before" stats use the level held in the sprite decal. The "after" stats use the
            // user card's current `card_level`, and both use the same special-training value.
            SysMaster.CardParamator cardParamator1 = SysMaster.GetCardParamator(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[3].cardID, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[3].chrLevel, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_4.Value ).specialtraining);
            SysMaster.CardParamator changeCardParamator1 = SysMaster.GetCardParamator(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[3].cardID, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_4.Value ).card_level, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_4.Value ).specialtraining);
            // The label's current text serves as the format string. It is filled with the old
            // value as argument 0 and the new value as argument 1, replacing the template.
            LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlParamLabelCoNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlParamLabelCoNum.GetComponent<UILabel>().text, cardParamator1.comedy, changeCardParamator1.comedy);
            LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlParamLabelAcNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlParamLabelAcNum.GetComponent<UILabel>().text, cardParamator1.action, changeCardParamator1.action);
            LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlParamLabelSrNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlParamLabelSrNum.GetComponent<UILabel>().text, cardParamator1.serious, changeCardParamator1.serious);
        }
        // Index 1 maps to belt 02 and deck slot `card_no_2`. The steps match the branch above.
        if(_unitLevelUpFlag[1]){
            GameObjectDelegate callback2 = (GameObject go) => {
                AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe( "se_Lesson11" );
                wait = false;
            };
            AnimatorHelper.Get(LessonResult.instance.ctrlCheBelt02CtrlInfoAnimation).Play("Change", callback2, null);
            SysMaster.CardParamator cardParamator1 = SysMaster.GetCardParamator(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[1].cardID, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[1].chrLevel, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_2.Value ).specialtraining );
            SysMaster.CardParamator changeCardParamator1 = SysMaster.GetCardParamator(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[1].cardID, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_2.Value ).card_level, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_2.Value ).specialtraining );
            LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlParamLabelCoNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlParamLabelCoNum.GetComponent<UILabel>().text, cardParamator1.comedy, changeCardParamator1.comedy);
            LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlParamLabelAcNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlParamLabelAcNum.GetComponent<UILabel>().text, cardParamator1.action, changeCardParamator1.action);
            LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlParamLabelSrNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlParamLabelSrNum.GetComponent<UILabel>().text, cardParamator1.serious, changeCardParamator1.serious);
        }
        // Index 0 maps to belt 03 and deck slot `card_no_1`.
        if(_unitLevelUpFlag[0]){
            GameObjectDelegate callback1 = (GameObject go) => {
                AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe( "se_Lesson11" );
                wait = false;
            };
            AnimatorHelper.Get(LessonResult.instance.ctrlCheBelt03CtrlInfoAnimation).Play("Change", callback1, null);
            SysMaster.CardParamator cardParamator1 = SysMaster.GetCardParamator(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[0].cardID, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[0].chrLevel, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_1.Value ).specialtraining );
            SysMaster.CardParamator changeCardParamator1 = SysMaster.GetCardParamator(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[0].cardID, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_1.Value ).card_level, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_1.Value ).specialtraining );
            LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlParamLabelCoNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlParamLabelCoNum.GetComponent<UILabel>().text, cardParamator1.comedy, changeCardParamator1.comedy);
            LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlParamLabelAcNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlParamLabelAcNum.GetComponent<UILabel>().text, cardParamator1.action, changeCardParamator1.action);
            LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlParamLabelSrNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlParamLabelSrNum.GetComponent<UILabel>().text, cardParamator1.serious, changeCardParamator1.serious);
        }
        // Index 2 maps to belt 04 and deck slot `card_no_3`.
        if(_unitLevelUpFlag[2]){
            GameObjectDelegate callback3 = (GameObject go) => {
                AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe( "se_Lesson11" );
                wait = false;
            };
            AnimatorHelper.Get(LessonResult.instance.ctrlCheBelt04CtrlInfoAnimation).Play("Change", callback3, null);
            SysMaster.CardParamator cardParamator1 = SysMaster.GetCardParamator(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[2].cardID, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[2].chrLevel, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_3.Value ).specialtraining );
            SysMaster.CardParamator changeCardParamator1 = SysMaster.GetCardParamator(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[2].cardID, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_3.Value ).card_level, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_3.Value ).specialtraining );
            LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlParamLabelCoNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlParamLabelCoNum.GetComponent<UILabel>().text, cardParamator1.comedy, changeCardParamator1.comedy);
            LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlParamLabelAcNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlParamLabelAcNum.GetComponent<UILabel>().text, cardParamator1.action, changeCardParamator1.action);
            LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlParamLabelSrNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlParamLabelSrNum.GetComponent<UILabel>().text, cardParamator1.serious, changeCardParamator1.serious);
        }
        // Index 4 maps to belt 05 and deck slot `card_no_5`.
        if(_unitLevelUpFlag[4]){
            GameObjectDelegate callback5 = (GameObject go) => {
                AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe( "se_Lesson11" );
                wait = false;
            };
            AnimatorHelper.Get(LessonResult.instance.ctrlCheBelt05CtrlInfoAnimation).Play("Change", callback5, null);
            SysMaster.CardParamator cardParamator1 = SysMaster.GetCardParamator(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[4].cardID, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[4].chrLevel, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_5.Value ).specialtraining );
            SysMaster.CardParamator changeCardParamator1 = SysMaster.GetCardParamator(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[4].cardID, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_5.Value ).card_level, SysUser.GetCardObject( SysUser.Instance.u_deck_lesson[AppScene<AppSceneLesson>.Instance.lessonUnitNumber].card_no_5.Value ).specialtraining );
            LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlParamLabelCoNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlParamLabelCoNum.GetComponent<UILabel>().text, cardParamator1.comedy, changeCardParamator1.comedy);
            LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlParamLabelAcNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlParamLabelAcNum.GetComponent<UILabel>().text, cardParamator1.action, changeCardParamator1.action);
            LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlParamLabelSrNum.GetComponent<UILabel>().text = string.Format( LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlParamLabelSrNum.GetComponent<UILabel>().text, cardParamator1.serious, changeCardParamator1.serious);
        }
        // なんか全キャラが同時にレベルアップした後に2キャラだけのレベルアップsound鳴るので対応。
        if( _unitLevelUpFlag[0] == _unitLevelUpFlag[1] == _unitLevelUpFlag[2] == _unitLevelUpFlag[3] != _unitLevelUpFlag[4])
        {
            // The chained comparison evaluates left to right on bools: ((((f0 == f1) == f2) == f3)
            // != f4). With all five false, it gives true, true == false is false, false == false
            // is true, and true != false is true, so `wait` clears. With all five true, the result
            // is false, so it waits for an animation callback.
            wait = false;
        }

        // If no level-up branch ran and the comparison above was false, nothing clears `wait`, so
        // this loop depends on one of those two paths.
        while( wait ) {
            yield return 0;
        }
        
        // 友好度が上昇した場合、ダイアログを表示する
        if ( _crossnesGaugeUpFlag ) {
            // `wait` is reused, this time for the dialog; the dialog's button callback clears it.
            wait = true;
            
            // The dialog's button callback first plays the dialog's "Out" animation. Only when
            // that finishes does it release the wait and destroy the dialog object, so the dialog
            // is gone before the tap prompt appears.
            _appDialog = UIDialogManager.Create( UIDialog.Window.Small, UIDialog.Icon.Reward, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1738),
          "Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.S_Po, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919),(GameObject obj) => {
                _appDialog.Out((GameObject obj_2) => {
                    wait = false;
                    Destroy(_appDialog.gameObject);
                } );
            }, App.UI.Front, "Lesson" );
    
            // The dialog opens with no completion action. The body label is filled right after
            // creation, while the "In" animation may still be running.
            _appDialog.In(( GameObject obj ) => { } );
            _appDialog.ui.GetComponent<UIDialogText>().label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1739);
            
            // ダイアログを消す
            while ( wait ) {
                // Holds the flow until the dialog's Out callback fires.
                yield return 0;
            }
        }
        
        // The tap prompt plays In, waits for a tap that sets _tapFlag, then plays Out once.
        AnimatorHelper.Get(AppScene<AppSceneLesson>.Instance.touchScreen.GetComponent<TouchScreen>().Anime.gameObject).Play("In", null, null);
        // Reset again because taps made during the gauges, level-ups or the dialog could already
        // have set the flag.
        _tapFlag = false;
        while(_tapFlag == false)
        {
            yield return 0;
        }
        AnimatorHelper.Get(AppScene<AppSceneLesson>.Instance.touchScreen.GetComponent<TouchScreen>().Anime.gameObject).Play("Out", null, null);

        // The loading indicator covers the whole icon download. It is switched off only after the
        // download coroutine returns.
        AppLoading.On ();

        yield return StartCoroutine( resultResorceDownload() );

        AppLoading.Off ();
        
        // Not awaited: the next result stage runs as its own coroutine, and this one ends after
        // one more frame.
        StartCoroutine( lessonResultNextAnimation() );
        
        yield return 0;
    }
    
    /// <summary>
    /// Downloads event item icons one after another, each finishing before the next starts. If
    /// `lesson_clear` or its `item_event_info` is null, it downloads nothing and just yields once.
    /// </summary>
    private IEnumerator resultResorceDownload()
    {
        if(AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear != null)
        {
            if(AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear.item_event_info != null)
            {
                int eventItemLength = AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear.item_event_info.Length;
                for(int i = 0; i < eventItemLength; i ++)
                {
                    yield return StartCoroutine(ResourcesDownLoad(AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear.item_event_info[i].type, AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear.item_event_info[i].option_id));
                }
            }
        }

        yield return null;
    }
    
    /// <summary>
    /// Requests the icon path derived from item type and option id under the "Lesson" group. It
    /// polls `IsDone` each frame, so callers that yield on this coroutine resume only after the
    /// download completes.
    /// </summary>
    public IEnumerator ResourcesDownLoad( int itemType_, int? optionId_ ) {
        AppResourceManager.Request requestResource = AppResourceManager.Download(SysPath.GetIcon(itemType_,optionId_),"Lesson");
        while (requestResource.IsDone == false){
            yield return null;
        }
        // Unity treats a yielded object that is not a yield instruction as a one-frame wait, so
        // this adds a frame after completion.
        yield return requestResource;
    }
    
    /// <summary>
    /// 季節/限定バッジの表示
    /// </summary>
    /// <param name="uiSprite_"></param>
    /// <param name="cardId_"></param>
    private void seasonBadgeSetting( UISprite uiSprite_, int cardId_ ) {
        // An empty name means no badge applies. The sprite is then left as it was, neither renamed
        // nor hidden, so its default state decides what shows.
        string spriteName = getSpriteNameSeasonBadge(cardId_);
        if( spriteName != string.Empty ) {
            uiSprite_.spriteName = spriteName;
            uiSprite_.gameObject.SetActive( true );
        }
    }
    
    /// <summary>
    /// Returns the badge sprite name for a card, or an empty string when none applies.
    /// </summary>
    private string getSpriteNameSeasonBadge(int cardId_) {
        string spriteName = string.Empty;
        // The master boost list is copied into a new list, so the filter below works on the copy
        // rather than on `m_event_boost_card`.
        List<MEventBoostCardObject> list = new List<MEventBoostCardObject>();
        list.AddRange( SysMaster.Instance.m_event_boost_card );
        // Keeps only the boost records that the filter returns for the Lesson unit type.
        list = SysMaster.GetUnitTypeBoostObjList( Sys.UnitType.Lesson, list );
        
        // イベントマスタ取得(リザルト時、プチイベント中のみ限定SR表示)
        MEventObject petitEventObject = SysMaster.GetPetitEventObject();
        // Without an active petit event, no record is checked and the result stays empty.
        if( petitEventObject != null ) {
            int eventBoostCardObjCount = list.Count;

            // The scan does not stop at the first match. If several records have this card id, the
            // last one with a recognized boost type sets the name.
            for( int index = 0; index < eventBoostCardObjCount; ++index ) {
                
                if( list[ index ].card_id == cardId_ ) {
                    // Only the two lesson season badge types set a name. Any other boost type
                    // leaves the current value unchanged.
                    switch( (UICardIcon.SeasonBadge)list[ index ].boost_type ) {
                    case( UICardIcon.SeasonBadge.BestSeasonLesson ):
                        spriteName = "Badge_SeasonL";
                        break;
                    case( UICardIcon.SeasonBadge.PutiSeasonLesson ):
                        spriteName = "Badge_SeasonL2";
                        break;
                    }
                }
            }
        }
        
        return spriteName;
    }
}
