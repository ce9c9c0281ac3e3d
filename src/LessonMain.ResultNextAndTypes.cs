/*
 * Runs the lesson result screen as a coroutine and then leaves the lesson scene.
 * lessonResultNextAnimation picks the result-belt controls for the current program type. It fills
 * them from master data, user data and the LessonEnd response. It then plays the panel, balloon,
 * mission and item-drop animations in order, each one waiting on a flag that a callback clears or
 * on the shared _tapFlag. Outside the tutorial, mission reward dialogs and an over_flag notice
 * come before a final tap is awaited. The nested enums and lessonClearItem give named values and
 * the merged reward rows used by this partial class.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using PrideRia;

public partial class LessonMain : MonoBehaviour
{
    /// <summary>
    /// Holds the belt controls of the one layout chosen by program type, so later steps can fill
    /// labelNum, the images and the three icons without checking the type again. Fields that a
    /// layout lacks are set to null.
    /// </summary>
    class LessonResultInfoMasterObj
    {
        public GameObject labelNum;
        public GameObject imgChr01;
        public GameObject imgChr02;
        public GameObject icon01;
        public GameObject icon02;
        public GameObject icon03;
    }

    /// <summary>
    /// Must be run with StartCoroutine, because its steps wait across frames on animation callbacks
    /// and taps. It ends by requesting a scene change. On the outing path it stops right after that
    /// request with yield break.
    /// </summary>
    private IEnumerator lessonResultNextAnimation()
    {
        LessonResultInfoMasterObj lessonResultInfoMasterObj = new LessonResultInfoMasterObj();

        // Read once and used by both switches below, so the layout chosen here always matches the
        // extra panel enabled later.
        var programType = AppScene<AppSceneLesson>.Instance.GetProgramType();

        switch (programType)
        {
            // The vote layout uses the Ctrl2 controls and is the only case that fills imgChr02,
            // which the second switch loads a second card icon into.
            case Sys.ProgramType.EventVote:
                // 国会議員

                lessonResultInfoMasterObj.labelNum = LessonResult.instance.ctrlInfoBeltSetCtrl2MasterLabelNum;
                lessonResultInfoMasterObj.imgChr01 = LessonResult.instance.ctrlInfoBeltSetCtrl2MasterImgChr01;
                lessonResultInfoMasterObj.imgChr02 = LessonResult.instance.ctrlInfoBeltSetCtrl2MasterImgChr02;
                lessonResultInfoMasterObj.icon01 = LessonResult.instance.ctrlInfoBeltSetCtrl2MasterIcon01;
                lessonResultInfoMasterObj.icon02 = LessonResult.instance.ctrlInfoBeltSetCtrl2MasterIcon02;
                lessonResultInfoMasterObj.icon03 = LessonResult.instance.ctrlInfoBeltSetCtrl2MasterIcon03;
                break;

            case Sys.ProgramType.EventOuting:
                // おでかけ

                lessonResultInfoMasterObj.labelNum  = LessonResult.instance.ctrlInfoBeltSetCtrl3MasterLabelNum;
                // The outing layout has no character image, so imgChr01 stays null. The
                // pre_filename1 branch further down skips the image when imgChr01 is null.
                lessonResultInfoMasterObj.imgChr01  = null;
                lessonResultInfoMasterObj.imgChr02  = null;
                lessonResultInfoMasterObj.icon01    = LessonResult.instance.ctrlInfoBeltSetCtrl3MasterIcon01;
                lessonResultInfoMasterObj.icon02    = LessonResult.instance.ctrlInfoBeltSetCtrl3MasterIcon02;
                lessonResultInfoMasterObj.icon03    = LessonResult.instance.ctrlInfoBeltSetCtrl3MasterIcon03;
                break;

            // Any other program type uses the base Ctrl controls with a single character image.
            default:
                lessonResultInfoMasterObj.labelNum  = LessonResult.instance.ctrlInfoBeltSetCtrlMasterLabelNum;
                lessonResultInfoMasterObj.imgChr01  = LessonResult.instance.ctrlInfoBeltSetCtrlMasterImgChr;
                lessonResultInfoMasterObj.imgChr02  = null;
                lessonResultInfoMasterObj.icon01    = LessonResult.instance.ctrlInfoBeltSetCtrlMasterIcon01;
                lessonResultInfoMasterObj.icon02    = LessonResult.instance.ctrlInfoBeltSetCtrlMasterIcon02;
                lessonResultInfoMasterObj.icon03    = LessonResult.instance.ctrlInfoBeltSetCtrlMasterIcon03;
                break;
        }
        
        // プログラムレッスンマスタ取得

        var masterProgramLesson = SysMaster.GetProgramLessonObject(AppScene<AppSceneLesson>.Instance.programId, AppScene<AppSceneLesson>.Instance.lessonId);

        // 再生中プログラム名
        LessonResult.instance.ctrlInfoBeltSetCtrlMasterLabelTitle.GetComponent<UILabel>().text = ctrlStartLabelName.text;

        // 画像
        if (masterProgramLesson.pre_filename1 != null && lessonResultInfoMasterObj.imgChr01 != null)
        {
            // Loaded with the Lesson tag, so the texture is released along with the other
            // lesson-scoped resources.
            lessonResultInfoMasterObj.imgChr01.GetComponent<UITexture>().mainTexture = AppResourceManager.Load<Texture>(SysPath.GetCardIcon((int)masterProgramLesson.pre_filename1, (int)masterProgramLesson.post_filename1), AppSceneLesson.TagName);
        }

        // Swaps the master panel: ctrlMaster01 is hidden and the outing or vote panel is shown.
        // Other program types leave ctrlMaster01 as it is.
        switch (programType)
        {
            case Sys.ProgramType.EventOuting:
                LessonResult.instance.ctrlMaster01.SetActive(false);
                LessonResult.instance.ctrlMaster03.SetActive(true);
                {
                    // プログラムレッスンスポットマスタ取得

                    var masterProgramLessonSpot = SysMaster.GetProgramLessonSpotObject(AppScene<AppSceneLesson>.Instance.programId, AppScene<AppSceneLesson>.Instance.lessonId);

                    // スポット名表示
                    var spot_name = SysString.GetD_Lesson(masterProgramLessonSpot.team_name_id);
                    LessonResult.instance.ctrlInfoBeltSetCtrl3MasterTeamName.GetComponent<UILabel>().text = spot_name;
                }
                break;
            case Sys.ProgramType.EventVote:
                LessonResult.instance.ctrlMaster01.SetActive(false);
                LessonResult.instance.ctrlMaster02.SetActive(true);
                // Loads the second card icon from pre_filename2 and post_filename2, cast to int as
                // for the first image, under the same Lesson tag.
                lessonResultInfoMasterObj.imgChr02.GetComponent<UITexture>().mainTexture = AppResourceManager.Load<Texture>(SysPath.GetCardIcon((int)masterProgramLesson.pre_filename2, (int)masterProgramLesson.post_filename2), AppSceneLesson.TagName);
                break;
        }

        // 一緒にいる度数
        // 親密度ゲージの表示
        if (_crosenessList[0] >= 30)
            lessonResultInfoMasterObj.icon01.GetComponent<UISprite>().spriteName = "IconLv_1";
        // The thresholds on the first closeness value are cumulative: 30 lights icon01, 60 adds
        // icon02 and 100 adds icon03. For example, 75 sets icon01 and icon02 to IconLv_1 and
        // leaves icon03 unchanged.
        if (_crosenessList[0] >= 60)
            lessonResultInfoMasterObj.icon02.GetComponent<UISprite>().spriteName = "IconLv_1";
        if (_crosenessList[0] >= 100)
            lessonResultInfoMasterObj.icon03.GetComponent<UISprite>().spriteName = "IconLv_1";

        // Waits one frame before the label is formatted and the mission data is read.
        yield return 0;

       // Uses the label's current text as the format string: any {0} in it receives common string
       // 41, and any {1} receives the first closeness value.
       lessonResultInfoMasterObj.labelNum.GetComponent<UILabel>().text = string.Format(lessonResultInfoMasterObj.labelNum.GetComponent<UILabel>().text, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 41), _crosenessList[0].ToString());

        // クリアミッションアイコンの表示

        var masterProgramLessonMission01 = SysMaster.GetProgramLessonMissionObject(AppScene<AppSceneLesson>.Instance.programId, AppScene<AppSceneLesson>.Instance.lessonId, 1);
        var masterProgramLessonMission02 = SysMaster.GetProgramLessonMissionObject(AppScene<AppSceneLesson>.Instance.programId, AppScene<AppSceneLesson>.Instance.lessonId, 2);
        var masterProgramLessonMission03 = SysMaster.GetProgramLessonMissionObject(AppScene<AppSceneLesson>.Instance.programId, AppScene<AppSceneLesson>.Instance.lessonId, 3);

        // Only the third mission gets a result description here, and only for the SelectCharacter
        // and ClearCount types. Any other type, or a missing mission, leaves the label unchanged.
        if (masterProgramLessonMission03 != null)
        {
            switch (masterProgramLessonMission03.mission_type)
            {
                // ミッションの説明文表示
                case (int)MissionType.SelectCharacter:
                    LessonResult.instance.ctrlInfoBeltSetCtrlMissionLabelInfo03.GetComponent<UILabel>().text = SysString.GetD_MissionName(FixedStringAppStringD_Mission.ID.Result_Mission003);
                    break;

                case (int)MissionType.ClearCount:
                    LessonResult.instance.ctrlInfoBeltSetCtrlMissionLabelInfo03.GetComponent<UILabel>().text = SysString.GetD_MissionName(FixedStringAppStringD_Mission.ID.Result_Mission005);
                    break;
            }
        }

        // Clear flags as stored in the user record for this program and lesson. They are compared
        // later with the scene's flags to choose which mission icons animate, and they decide
        // whether the all-clear dialog opens.
        int mission01LessonEndClearFlag = 0;
        int mission02LessonEndClearFlag = 0;
        int mission03LessonEndClearFlag = 0;

        {
            // プログラムレッスンユーザーデータ取得

            var programLessonUserObject = SysUser.GetProgramLessonObject(AppScene<AppSceneLesson>.Instance.programId, AppScene<AppSceneLesson>.Instance.lessonId);

            mission01LessonEndClearFlag = programLessonUserObject.mission1_clear_flag;
            mission02LessonEndClearFlag = programLessonUserObject.mission2_clear_flag;
            mission03LessonEndClearFlag = programLessonUserObject.mission3_clear_flag;
        }

        // Icons whose scene flag is 1 are set straight to their On state before any animation
        // runs.
        if (AppScene<AppSceneLesson>.Instance.mission01ClearFlag == 1)
        {
            AnimatorHelper.Get(LessonResult.instance.ctrlInfoBeltSetCtrlMissionCtrlIcon01Animation).Play("On", null, null);
        }
        if (AppScene<AppSceneLesson>.Instance.mission02ClearFlag == 1)
        {
            AnimatorHelper.Get(LessonResult.instance.ctrlInfoBeltSetCtrlMissionCtrlIcon02Animation).Play("On", null, null);

        }
        if (AppScene<AppSceneLesson>.Instance.mission03ClearFlag == 1)
        {
            AnimatorHelper.Get(LessonResult.instance.ctrlInfoBeltSetCtrlMissionCtrlIcon03Animation).Play("On", null, null);
        }

        // 報酬アイテムの表示
        LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop01.SetActive(false);
        // All eight drop slots start hidden. The loop further down shows again only as many slots
        // as there are merged rewards.
        LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop02.SetActive(false);
        LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop03.SetActive(false);
        LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop04.SetActive(false);
        LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop05.SetActive(false);
        LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop06.SetActive(false);
        LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop07.SetActive(false);
        LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop08.SetActive(false);
        // Rewards from lesson_clear.item_event_info, merged by optionId: an entry whose optionId
        // matches a stored row adds its num to that row. For example, entries with (option 5, num
        // 2), (option 5, num 3) and (option 7, num 1) give two rows: option 5 with 5 and option 7
        // with 1.
        var lessonClearList = new List<lessonClearItem>();
        lessonClearItem lessonClearItem;

        // 取得アイテム情報を配列に保持する
        if (AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear != null)
        {
            if (AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear.item_event_info != null)
            {
                int lessonEndItemCount = AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear.item_event_info.Length;
                for (int i = 0; i < lessonEndItemCount; i++)
                {
                    lessonClearItem = new lessonClearItem();
                    lessonClearItem.type = AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear.item_event_info[i].type;
                    lessonClearItem.num = AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear.item_event_info[i].num;
                    lessonClearItem.optionId = AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear.item_event_info[i].option_id;
                    // The first entry is added as it is. Each later entry is compared with the
                    // stored rows by optionId.
                    if (lessonClearList.Count != 0)
                    {
                        if (lessonClearItem.optionId != null)
                        {
                            bool newItemFlag = false;
                            // newItemFlag ends true only when no row matched. A match adds num and
                            // breaks out with the flag false, so nothing is appended.
                            for (int j = 0; j < lessonClearList.Count; j++)
                            {
                                if (lessonClearList[j].optionId != lessonClearItem.optionId)
                                {
                                    newItemFlag = true;
                                }
                                else
                                {
                                    newItemFlag = false;
                                    lessonClearList[j].num += lessonClearItem.num;
                                    break;
                                }
                                // Yields a frame for each comparison, and once more for each entry
                                // below, so the merge is spread over several frames.
                                yield return null;
                            }
                            if (newItemFlag)
                            {
                                lessonClearList.Add(lessonClearItem);
                            }
                        }
                    }
                    else
                    {
                        lessonClearList.Add(lessonClearItem);
                    }
                    yield return null;
                }
            }
        }

        // Parallel lists in which index k holds the root, icon and count label of drop slot k+1.
        // The Change animation loop later reads the root list by the same index.
        List<GameObject> itemDropAnimationObjList = new List<GameObject>();
        List<GameObject> itemDropImgObjList = new List<GameObject>();
        List<GameObject> itemDropLabelObjList = new List<GameObject>();

        int lessonClearListCount = lessonClearList.Count;
        // Row i (1-based, in merge order) goes into drop slot i; for example, three rows fill
        // slots 01 to 03 and leave the rest hidden.
        for (int i = 1; i <= lessonClearListCount; i++)
        {
            switch (i)
            {
                case 1:
                    itemDropAnimationObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop01);
                    itemDropImgObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop01ImgDrop);
                    itemDropLabelObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop01LabelNum);
                    break;

                case 2:
                    itemDropAnimationObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop02);
                    itemDropImgObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop02ImgDrop);
                    itemDropLabelObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop02LabelNum);
                    break;

                case 3:
                    itemDropAnimationObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop03);
                    itemDropImgObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop03ImgDrop);
                    itemDropLabelObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop03LabelNum);
                    break;

                case 4:
                    itemDropAnimationObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop04);
                    itemDropImgObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop04ImgDrop);
                    itemDropLabelObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop04LabelNum);
                    break;

                case 5:
                    itemDropAnimationObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop05);
                    itemDropImgObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop05ImgDrop);
                    itemDropLabelObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop05LabelNum);
                    break;

                case 6:
                    itemDropAnimationObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop06);
                    itemDropImgObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop06ImgDrop);
                    itemDropLabelObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop06LabelNum);
                    break;

                case 7:
                    itemDropAnimationObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop07);
                    itemDropImgObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop07ImgDrop);
                    itemDropLabelObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop07LabelNum);
                    break;

                case 8:
                    itemDropAnimationObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop08);
                    itemDropImgObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop08ImgDrop);
                    itemDropLabelObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlDropItemDrop08LabelNum);
                    break;
            }
            itemDropAnimationObjList[i - 1].SetActive(true);
            // The icon path comes from the reward type and optionId, loaded under the Lesson tag
            // like the other result textures.
            itemDropImgObjList[i - 1].GetComponent<UITexture>().mainTexture = AppResourceManager.Load<Texture>(SysPath.GetIcon(lessonClearList[i - 1].type, lessonClearList[i-1].optionId), AppSceneLesson.TagName);
            // The count text is the common Quantity format string filled with the merged num.
            itemDropLabelObjList[i - 1].GetComponent<UILabel>().text = string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.Quantity), lessonClearList[i - 1].num);
        }

        // Shared with the animation callbacks below, which clear it. The wait loops poll it once
        // per frame.
        bool wait = true;

        // se_Lesson06 plays here, and outside the tutorial it plays again just before the belt's
        // In animation.
        AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson06", null);

        // パネル表示
        AnimatorHelper.Get(LessonResult.instance.ctrlChrBeltSetAnimation).Play("Out", delegate(GameObject go)
        {

            // チュートリアル中はパネルをStart表示させておく
            if (SysUser.Instance.main_tutorial_clear_flag == 0)
            {
                // During the main tutorial the info belt is hidden instead of playing In, and the
                // wait ends at once.
                LessonResult.instance.ctrlInfoBeltSetAnimation.SetActive(false);
                wait = false;
            }
            else
            {
                AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson06", null);

                // 結果表示
                AnimatorHelper.Get(LessonResult.instance.ctrlInfoBeltSetAnimation).Play("In", delegate(GameObject go2)
                {
                    wait = false;
                });
            }
        });

        // Blocks until the panel's Out animation has finished and, outside the tutorial, the
        // belt's In animation as well.
        while (wait)
        {
            yield return 0;
        }

        // This animation is not awaited, so the coroutine goes on while the balloon plays. Its
        // callback plays the lesson05 voice of the character at position _sileInChrNumber.
        AnimatorHelper.Get(ctrlBallonAnimation).Play("In", delegate(GameObject go)
        {
            // Searches the partners first and stops at the first matching position; a matching
            // entry without a cue sheet plays nothing. The unit character list is then searched
            // the same way, so a match in each list plays two voices.
            for (int i = 0; i < partnerCount; i++)
            {
                if (_sileInChrNumber == AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[i].positionNumber)
                {
                    if (AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[i].appCueSheet != null)
                    {
                        // ボイス
                        AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[i].appCueSheet.playVoice("lesson05", null);
                    }
                    break;
                }
            }

            for (int j = 0; j < unitChrCount; j++)
            {
                if (_sileInChrNumber == AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[j].positionNumber)
                {
                    if (AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[j].appCueSheet != null)
                    {
                        // ボイス
                        AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[j].appCueSheet.playVoice("lesson05", null);
                    }
                    break;
                }
            }
        });

        // TouchScreenアニメーションを再生
        AnimatorHelper.Get(AppScene<AppSceneLesson>.Instance.touchScreen.GetComponent<TouchScreen>().Anime.gameObject).Play("In", null);

        // Collects the icon of each mission whose user-record flag differs from the scene flag.
        // Only these icons play the In animation below.
        List<GameObject> missionAnimationObjList = new List<GameObject>();
        if (mission01LessonEndClearFlag != AppScene<AppSceneLesson>.Instance.mission01ClearFlag)
        {
            missionAnimationObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlMissionCtrlIcon01Animation);
        }
        if (mission02LessonEndClearFlag != AppScene<AppSceneLesson>.Instance.mission02ClearFlag)
        {
            missionAnimationObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlMissionCtrlIcon02Animation);
        }
        if (mission03LessonEndClearFlag != AppScene<AppSceneLesson>.Instance.mission03ClearFlag)
        {
            missionAnimationObjList.Add(LessonResult.instance.ctrlInfoBeltSetCtrlMissionCtrlIcon03Animation);
        }


        // チュートリアル中はアイテムの演出を行わない
        if (SysUser.Instance.main_tutorial_clear_flag == 0)
        {
        }
        else
        {
            int missionCount = missionAnimationObjList.Count;
            bool missionClearDialogFlag = false;

            // Clears any earlier tap so that it does not skip the first mission animation.
            _tapFlag = false;
            wait = true;
            // Plays the collected icons one after another. The next one starts only when the
            // previous In has finished or been skipped.
            for (int i = 0; i < missionCount; i++)
            {
                if (missionAnimationObjList[i] != null)
                {
                    missionClearDialogFlag = true;
                    AnimatorHelper.Get(missionAnimationObjList[i]).Play("In", delegate(GameObject go)
                    {
                        wait = false;
                    });

                    while (wait)
                    {
                        if (_tapFlag)
                        {
                            // スキップ！
                            AnimatorHelper.Get(missionAnimationObjList[i]).Stop();
                            // A tap stops the In animation and moves the icon straight to On.
                            // _tapFlag is not cleared again inside this loop, so one tap also
                            // skips the icons that follow.
                            AnimatorHelper.Get(missionAnimationObjList[i]).Play("On", null);
                            wait = false;
                        }
                        yield return null;
                    }
                    // Set again so that the next icon waits for its own callback.
                    wait = true;
                }
            }

            // The reward dialog opens only if at least one icon was animated.
            if (missionClearDialogFlag)
            {
                //条件クリアダイアログ表示開始
                bool windowOpenwaitFlag = true;
                // The first dialog takes its title from LessonMain string 1740 and its button from
                // common string 919. Its button callback plays Out, then either opens the
                // all-clear dialog or ends the wait. In both cases the first dialog is destroyed
                // afterward.
                _appDialog = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Reward, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1740), SysPath.Dialog.Prefab.DialogContS_Reward, UIDialog.Button.S_Po, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919), delegate(GameObject obj)
                {
                    _appDialog.Out(delegate(GameObject obj_2)
                    {
                        // The all-clear dialog needs all three user-record flags at 1, as they
                        // were read earlier in this coroutine.
                        if (mission01LessonEndClearFlag == 1 && mission02LessonEndClearFlag == 1 && mission03LessonEndClearFlag == 1)
                        {
                            //全て条件クリアダイアログ表示開始
                            _app2ndDialog = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Reward, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1741), SysPath.Dialog.Prefab.DialogContS_Reward, UIDialog.Button.S_Po, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919), delegate(GameObject obj2)
                            {
                                _app2ndDialog.Out(delegate(GameObject obj_3)
                                {
                                    // windowOpenwaitFlag is cleared only when the second dialog
                                    // has closed, so the coroutine waits through both dialogs.
                                    windowOpenwaitFlag = false;
                                    UnityEngine.Object.Destroy(_app2ndDialog.gameObject);
                                });
                            }, App.UI.Front, AppSceneLesson.TagName);
                            _app2ndDialog.In(delegate(GameObject obj2)
                            {
                            });

                            // The all-clear reward total is the sum of num over
                            // lesson_mission_all_achievement.item_event_info, or 0 if either of
                            // them is null. For example, nums 10 and 5 give 15.
                            int diamondNumPiece = 0;
                            if (AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_mission_all_achievement != null)
                            {
                                if (AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_mission_all_achievement.item_event_info != null)
                                {
                                    int rewardCount = AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_mission_all_achievement.item_event_info.Length;
                                    for (int i = 0; i < rewardCount; i++)
                                    {
                                        diamondNumPiece += AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_mission_all_achievement.item_event_info[i].num;
                                    }
                                }
                            }
                            
                            // The label shows the diamond name and then the count formatted with
                            // the NumPiece string, each preceded by an NGUI color tag. The icon is
                            // a fixed item image.
                            _app2ndDialog.ui.GetComponent<UIDialogRewardItem>().labelItem.text = "[323232FF]" + SysString.GetCommon(FixedStringAppStringCmn.ID.Diamond) + "[FF0099FF]" + string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.NumPiece), diamondNumPiece);
                            _app2ndDialog.ui.GetComponent<UIDialogRewardItem>().textureItem.mainTexture = AppResourceManager.Load<Texture>("Img/Item01/Item01_001.png", AppSceneLesson.TagName);
                        }
                        else
                        {
                            // Without all three flags, the wait ends as soon as the first dialog
                            // closes.
                            windowOpenwaitFlag = false;
                        }
                        UnityEngine.Object.Destroy(_appDialog.gameObject);
                    });
                }, App.UI.Front, AppSceneLesson.TagName);
                _appDialog.In(delegate(GameObject obj)
                {
                });

                // The same sum for the first dialog, taken from lesson_mission_achievement.
                int diamondNumPiece2 = 0;
                if (AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_mission_achievement != null)
                {
                    if (AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_mission_achievement.item_event_info != null)
                    {
                        int rewardCount = AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_mission_achievement.item_event_info.Length;
                        for (int i = 0; i < rewardCount; i++)
                        {
                            diamondNumPiece2 += AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_mission_achievement.item_event_info[i].num;
                        }
                    }
                }
                
                // Filled in the same frame as Create and In, so the dialog never shows without its
                // reward text.
                _appDialog.ui.GetComponent<UIDialogRewardItem>().labelItem.text = "[323232FF]" + SysString.GetCommon(FixedStringAppStringCmn.ID.Diamond) + "[FF0099FF]" + string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.NumPiece), diamondNumPiece2);
                _appDialog.ui.GetComponent<UIDialogRewardItem>().textureItem.mainTexture = AppResourceManager.Load<Texture>("Img/Item01/Item01_001.png", AppSceneLesson.TagName);

                // Polls each frame until the dialog chain clears windowOpenwaitFlag.
                while (windowOpenwaitFlag)
                {
                    yield return 0;

                }
            }

            // The tap state and the wait flag are reset again before the item-drop animations.
            _tapFlag = false;
            wait = true;
            // Each shown drop slot plays Change, in slot order and one at a time; a tap stops it
            // and moves it to After. As with the mission icons, _tapFlag stays set, so one tap
            // skips the remaining slots too.
            for (int i = 1; i <= lessonClearListCount; i++)
            {
                AnimatorHelper.Get(itemDropAnimationObjList[i-1]).Play("Change", delegate(GameObject go)
                {
                    wait = false;
                });

                while (wait)
                {
                    if (_tapFlag)
                    {
                        // スキップ！
                        AnimatorHelper.Get(itemDropAnimationObjList[i-1]).Stop();
                        AnimatorHelper.Get(itemDropAnimationObjList[i-1]).Play("After", null);
                        wait = false;
                    }
                    yield return null;
                }
                wait = true;
            }

            // over_flagが1の場合は画面上に専用のテキストを表示するので、ここでタップ待ちを行う。
            if (AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear != null)
            {
                if (AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear.item_event_info != null)
                {
                    // A belt with Dialog string 2665 is shown only when over_flag is 1. The wait
                    // ends when the belt's In callback fires or on a tap.
                    if (AppScene<AppSceneLesson>.Instance.LessonEnd.body.lesson_clear.over_flag == 1)
                    {
                        _tapFlag = false;
                        wait = true;
                        var belt = UIDialogManager.CreateBelt(App.UI.Front, AppSceneLesson.TagName);
                        string text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 2665);
                        belt.In(text, delegate(GameObject obj)
                        {
                            wait = false;
                        });
                        while (wait)
                        {
                            if (_tapFlag)
                            {
                                // スキップ！
                                wait = false;
                            }
                            yield return null;
                        }
                        
                    }
                }
            }
        }

        //Tapボタンを無効化する。
        GameObject tapButton = AppScene<AppSceneLesson>.Instance.touchScreen.GetComponent<TouchScreen>().Anime.gameObject;
        // Plays "In", then "Out" once after a tap, so the input that follows is only the final
        // continue tap.
        AnimatorHelper.Get(tapButton).Play("In", null);

        // Throws away earlier taps, including any used to skip animations, so a fresh tap is
        // needed to continue.
        _tapFlag = false;
        while (_tapFlag == false)
        {
            yield return 0;
        }
        AnimatorHelper.Get(tapButton).Play("Out", null);

        // BGM停止
        stopBGM();

        // ボイス削除
        removeSeVoice();

            // Tutorial progress decides where to go next. An id below 20, such as 15, goes to
            // Acting_Main without parameters; 20 or above checks the event master.
            int tutorialId = SysUser.Instance.main_tutorial_id;
            
        // チュートリアル中はTTOPへ戻してあげる
        if (tutorialId < 20)
            {
                // TTOPへ遷移
                AppSceneManager.Next(AppScreen.ScreenType.Acting_Main);
            }
            else
            {
                // イベントの終了判定（lesson_continueがTRUEでくるけどそれは関係ない）
                Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject masterEvent =
                    SysMaster.GetEventObject(AppScene<AppSceneLesson>.Instance.programId);
                // An event that exists, has not ended (event_ed_flag 0) and is of type 7 goes to
                // the outing map with the event id and this lesson's spot id. Every other case,
                // including a null event master, goes to Acting_Main with program_id.
                if ((masterEvent != null) && (masterEvent.event_ed_flag == 0))
                {
                    // おでかけイベント纏め
                    if (masterEvent.event_type == 7)
                    {
                        var masterProgramLessonSpot =
                            SysMaster.GetProgramLessonSpotObject(AppScene<AppSceneLesson>.Instance.programId,
                                AppScene<AppSceneLesson>.Instance.lessonId);
                        
                        // OutingMainへ遷移
                        AppSceneOutingMap.Next(masterEvent.event_id, masterProgramLessonSpot.spot_id);
                        yield return 0;
                        // Ends the coroutine here, so nothing after the outing transition runs.
                        yield break;
                    }

                    // 本番イベント
                    var programId = new KeyValuePair<string, object>("program_id", AppScene<AppSceneLesson>.Instance.programId);

                    // TTOPへ遷移
                    AppSceneManager.Next
                        (
                            AppScreen.ScreenType.Acting_Main,
                            programId
                        );
                }
            else
                {
                    // レッスン演技画面へ遷移
                    var programId = new KeyValuePair<string, object>("program_id", AppScene<AppSceneLesson>.Instance.programId);

                    // TTOPへ遷移
                    AppSceneManager.Next
                        (
                            AppScreen.ScreenType.Acting_Main,
                            programId
                        );
                }
            
        }

        yield return 0;
    }

    enum LessonChrNumber
    {
        First = 0x01,
        Second = 0x02,
    }

    #region Battle

    enum PerformanceType {
        kNone = 0, // なし
        kChrLesson = 1, // 属性
        kLessonCount = 2, // この絆レベルでレッスン回数増加
        kExp = 3, // 経験値増加
        kActorsHighExp = 4, // このアクターズハイ発動時経験値アップ
        kPlayerExpBoost = 5, // 担当アイドルと一緒レッスンで経験値UP
        kRankUp = 6, // 1レッスン分のレッスン回数を実行でランクが上がる
        kRankLimit = 7, // ランクの上限
        kTension = 8, // テンション
        kFriendship = 9,  // 親密度
        kFriendshipComplete = 10,  // 親密度
        kUnitFriendship = 11,  // ユニット固定親密度
        kActorsHighFriendship = 12,  // このアクターズハイ発動時親密度アップ
        kActorsHighUnitFriendship = 13,  // このアクターズハイ発動時ユニット固定親密度アップ
        kItemDrop = 14,  // アイテムドロップ
        kNewMember = 15,  // 可変レア度メンバー獲得
        kFeverStart = 16,  // フィーバー開始
        kFeverCount= 17, // フィーバー発動中のアクターズハイで努力タイム延長
        kFeverEnd = 18, // フィーバー終了
        kEventPerformance = 19, // 新イベント・サマーキャンペーン
        kEventEtude = 20, // メドレーイベント
        kEventOuting = 21, // おでかけイベント
        kLessonEnd = 22, // レッスン終了
    }

    // テンションゲージを表現する数値
    enum TensionGaugeLevel
    {
        kLevel00 = 0, // なし
        /// <summary>
        /// Each level n has Half = 2n-1 and Full = 2n, so the value counts half steps; for example,
        /// kLevel03Half is 5.
        /// </summary>
        kLevel01Half = 1, // レベル1 半分
        kLevel01Full = 2, // レベル1 満タン
        kLevel02Half = 3, // レベル2 半分
        kLevel02Full = 4, // レベル2 満タン
        kLevel03Half = 5, // レベル3 半分
        kLevel03Full = 6, // レベル3 満タン
        kLevel04Half = 7, // レベル4 半分
        kLevel04Full = 8, // レベル4 満タン
        kLevel05Half = 9, // レベル5 半分
        kLevel05Full = 10, // レベル5 満タン
    }

    // ミッションを表現する数値
    enum MissionType
    {
        /// <summary>
        /// The result switch compares members with mission_type by casting them to int.
        /// </summary>
        ActorsHigh = 1,     // アクターズハイ数
        MultipleGroup = 2,  // 同一属性数
        SelectCharacter = 3,// 指定チァラ数
        ClearCount = 4,     // クリア回数（次のミッションを見る）
    }

    #endregion

    // イベントシーンの次ステップを決定する数値
    enum EventSceneNextType
    {
        kNone = 0, // 無し
        kLessonAdv = 1, // レッスンADVにシーン遷移
        kSpecialLessonAdv = 2, // スペシャルレッスンADVにシーン遷移
        kPerformance = 3, // 演技シーンに移行
        kEtude = 4, // メドレーレッスンに移行
        kOuting = 5, // おでかけに移行
    }

    // レッスン用のリストに格納するデータ
    public class lessonClearItem
    {
        /// <summary>
        /// type and num are copied from an item_event_info entry. optionId is nullable and acts as
        /// the merge key in lessonClearList.
        /// </summary>
        public int type = 0;
        public int num = 0;
        public int? optionId = null;
    }
}
