/*
 * Drives the lesson screen's tension gauge, the affection ("croseness") gauge and the
 * end-of-lesson sequence. The tension gauge is five image segments that each take two levels (odd
 * for half, even for full), tracked in _myTensionGaugeLevel; tensionGaugeAnimation fills it step
 * by step and tensionGaugeSub drops it back to match the server's remaining count.
 * lessonEndAnimation hides the play UI, shows the end banner, chains the camp, story and
 * event-point dialogs as coroutines waiting on their callbacks, then starts the result animation.
 * stopBGM and removeSeVoice release sound cue sheets.
 */
using System.Collections;
using System.Collections.Generic;
using Comm.Api;
using Comm.Core.Api.GenericObjects.User.UEventTrainingCard;
using PrideRia;
using UnityEngine;

public partial class LessonMain : MonoBehaviour
{
	/// <summary>
	/// Raises the tension level by addLevel_ steps, animating each step with a 0.3 s pause, and
	/// clamps at 10. initFlag_ mutes only the sound effect, so restoring a saved level still plays
	/// the segment reactions.
	/// </summary>
	private IEnumerator tensionGaugeAnimation(int addLevel_, bool initFlag_ = false)
	{
		for (int i = 0; i < addLevel_; i++)
		{
			// A half-fill that is not the final step is skipped silently, so it shows no half
			// frame before the full one. Example: level 0, addLevel_ 3 goes 0→1 silently, then 1→2
			// fills segment 01 fully, then 2→3 half-fills segment 02.
			if (i <= addLevel_ - 2 && _myTensionGaugeLevel % 2 == 0)
			{
				_myTensionGaugeLevel++;
				continue;
			}
			// Odd levels half-fill a segment and even levels complete it with a sound and
			// reaction.
			_myTensionGaugeLevel++;
			switch (_myTensionGaugeLevel)
			{
			case 1:
				ctrlInfoCtrlTensionGauge01.fillAmount = 0.5f;
				break;
			case 2:
				ctrlInfoCtrlTensionGauge01.fillAmount = 1f;
				if (!initFlag_)
				{
					AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson04");
				}
				AnimatorHelper.Get(ctrlInfoCtrlTensionGauge01Animation).Play("Mark_Reaction");
				break;
			case 3:
				ctrlInfoCtrlTensionGauge02.fillAmount = 0.5f;
				break;
			case 4:
				ctrlInfoCtrlTensionGauge02.fillAmount = 1f;
				if (!initFlag_)
				{
					AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson04");
				}
				AnimatorHelper.Get(ctrlInfoCtrlTensionGauge02Animation).Play("Mark_Reaction");
				break;
			case 5:
				ctrlInfoCtrlTensionGauge03.fillAmount = 0.5f;
				break;
			case 6:
				ctrlInfoCtrlTensionGauge03.fillAmount = 1f;
				if (!initFlag_)
				{
					AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson04");
				}
				AnimatorHelper.Get(ctrlInfoCtrlTensionGauge03Animation).Play("Mark_Reaction");
				break;
			case 7:
				ctrlInfoCtrlTensionGauge04.fillAmount = 0.5f;
				break;
			case 8:
				ctrlInfoCtrlTensionGauge04.fillAmount = 1f;
				if (!initFlag_)
				{
					AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson04");
				}
				AnimatorHelper.Get(ctrlInfoCtrlTensionGauge04Animation).Play("Mark_Reaction");
				break;
			case 9:
				ctrlInfoCtrlTensionGauge05.fillAmount = 0.5f;
				break;
			case 10:
				ctrlInfoCtrlTensionGauge05.fillAmount = 1f;
				if (!initFlag_)
				{
					AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson04");
				}
				AnimatorHelper.Get(ctrlInfoCtrlTensionGauge05Animation).Play("Mark_Reaction");
				break;
			}
			yield return new WaitForSeconds(0.3f);
			// Stops the loop once all five segments are full; values past 10 match no case and are
			// pulled back here.
			if (10 <= _myTensionGaugeLevel)
			{
				_myTensionGaugeLevel = 10;
				break;
			}
		}
		// Also reached when the gauge was already full and addLevel_ is 0, so the max-colour loop
		// is replayed.
		if (_myTensionGaugeLevel == 10)
		{
			AnimatorHelper.Get(ctrlInfoCtrlTensionAnimation).Play("Color_Loop");
			yield return new WaitForSeconds(0.3f);
		}
		yield return 0;
	}

	/// <summary>
	/// Sets the level to twice remaining_actorshigh and empties the segment just above it. Example:
	/// 3 gives level 6 and clears segment 04, leaving 01–03 as they are. Only 0 also resets the
	/// colour animation and _myTensionValue; values outside 0–4 change nothing.
	/// </summary>
	private void tensionGaugeSub()
	{
		switch (AppScene<AppSceneLesson>.Instance.LessonStep.body.remaining_actorshigh)
		{
		case 4:
			_myTensionGaugeLevel = 8;
			ctrlInfoCtrlTensionGauge05.fillAmount = 0f;
			break;
		case 3:
			_myTensionGaugeLevel = 6;
			ctrlInfoCtrlTensionGauge04.fillAmount = 0f;
			break;
		case 2:
			_myTensionGaugeLevel = 4;
			ctrlInfoCtrlTensionGauge03.fillAmount = 0f;
			break;
		case 1:
			_myTensionGaugeLevel = 2;
			ctrlInfoCtrlTensionGauge02.fillAmount = 0f;
			break;
		case 0:
			ctrlInfoCtrlTensionGauge01.fillAmount = 0f;
			_myTensionGaugeLevel = 0;
			AnimatorHelper.Get(ctrlInfoCtrlTensionAnimation).Play("Color_Base");
			_myTensionValue = 0;
			break;
		}
	}

	/// <summary>
	/// The 30, 60 and 100 marks are tested against the value before the addition, and only the
	/// highest mark reached is checked. A jump from 20 to 70 therefore lights only the 60 mark.
	/// </summary>
	private void crosenessGaugeUp(int addValue_)
	{
		if (_crosenessList[0] + addValue_ >= 100)
		{
			if (_crosenessList[0] < 100)
			{
				ctrlInfoCtrlMasterGauge03.SetActive(true);
				AnimatorHelper.Get(ctrlInfoCtrlMasterGauge03Animation).Play("Mark_Reaction");
				AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson10");
			}
		}
		else if (_crosenessList[0] + addValue_ >= 60)
		{
			if (_crosenessList[0] < 60)
			{
				ctrlInfoCtrlMasterGauge02.SetActive(true);
				AnimatorHelper.Get(ctrlInfoCtrlMasterGauge02Animation).Play("Mark_Reaction");
				AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson10");
			}
		}
		else if (_crosenessList[0] + addValue_ >= 30 && _crosenessList[0] < 30)
		{
			ctrlInfoCtrlMasterGauge01.SetActive(true);
			AnimatorHelper.Get(ctrlInfoCtrlMasterGauge01Animation).Play("Mark_Reaction");
			AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson10");
		}
		// Index 0 of _crosenessList is raised only if the selected character is a partner. Unit
		// characters use index j + 1.
		for (int i = 0; i < partnerCount; i++)
		{
			if (_sileInChrNumber == AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[i].positionNumber)
			{
				_crosenessList[0] += addValue_;
				break;
			}
		}
		for (int j = 0; j < unitChrCount; j++)
		{
			if (_sileInChrNumber == AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[j].positionNumber)
			{
				_crosenessList[j + 1] += addValue_;
				break;
			}
		}
		// Only index 0 is capped at 100 before the header digits are redrawn; the per-unit entries
		// are left uncapped.
		if (_crosenessList[0] > 100)
		{
			_crosenessList[0] = 100;
		}
		headerNumListTexChange(_masterNumObjList, _crosenessList[0], ctrlNumMaster);
	}

	/// <summary>
	/// oldEventPt_ is the event-point total taken before the lesson and is compared with the
	/// current total to detect a gain.
	/// </summary>
	private IEnumerator lessonEndAnimation(long oldEventPt_)
	{
		AppIdleTimerDisabled.Off();
		if (_itemDropFlag)
		{
			AnimatorHelper.Get(ctrlDrop).Play("Out");
			_itemDropFlag = false;
		}
		AnimatorHelper.Get(ctrlTitleAnimation).Play("Out");
		AnimatorHelper.Get(ctrlInfoAnimation).Play("Out");
		AnimatorHelper.Get(ctrlMemoAnimation).Play("Out");
		if (_ballonAnimationFlag)
		{
			_ballonAnimationFlag = false;
			AnimatorHelper.Get(ctrlBallonAnimation).Play("Out");
		}
		yield return new WaitForSeconds(1f);
		ctrlStartLabelTitle.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1425);
		ctrlStartBaseColor.ApplyColorIndex = 1;
		// Partners are searched first and unit characters after, so a match in both lists takes
		// the unit character's word. No match leaves the balloon empty.
		string lessonChrBallonText = string.Empty;
		for (int i = 0; i < partnerCount; i++)
		{
			if (_sileInChrNumber == AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[i].positionNumber)
			{
				lessonChrBallonText = AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[i].LessonEndWord;
				break;
			}
		}
		for (int j = 0; j < unitChrCount; j++)
		{
			if (_sileInChrNumber == AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[j].positionNumber)
			{
				lessonChrBallonText = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[j].LessonEndWord;
				break;
			}
		}
		ctrlBallonLabelText.text = lessonChrBallonText;
		bool petittFlag = false;
		long newEventPt = SysUser.GetPetitEventPoint();
		long addEventPt = newEventPt - oldEventPt_;
		// The event-style end (different sound and extra dialogs) is used when a story unlock flag
		// is set, event points changed, or a training-card snapshot exists.
		if (AppScene<AppSceneLesson>.Instance.LessonEnd.body.rank_exp_story_open_flag != 0 || addEventPt != 0L)
		{
			petittFlag = true;
		}
		if (oldEventTrainingCardObject != null)
		{
			petittFlag = true;
		}
		if (petittFlag)
		{
			AnimatorHelper.Get(ctrlStartAnimation).Play("In");
			AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson16");
			yield return new WaitForSeconds(1f);
		}
		else
		{
			AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson09");
			AnimatorHelper.Get(ctrlStartAnimation).Play("In");
			yield return new WaitForSeconds(1f);
		}
		// The camp result is shown only when the card's cutin_count changed during the lesson.
		if (oldEventTrainingCardObject != null)
		{
			int eventId = SysMaster.GetEventObject(AppScene<AppSceneLesson>.Instance.programId).event_id;
			UEventTrainingCardObject eventTrainingCardObject = SysUser.GetEventTrainingCardObject(eventId);
			if (oldEventTrainingCardObject.cutin_count != eventTrainingCardObject.cutin_count)
			{
				yield return StartCoroutine(createCampResultDialog(eventTrainingCardObject));
			}
		}
		// Entry uses any non-zero flag, but the story dialog needs exactly 1.
		if (petittFlag && AppScene<AppSceneLesson>.Instance.LessonEnd.body.rank_exp_story_open_flag == 1)
		{
			yield return StartCoroutine(createMainStoryOpenDialog());
		}
		if (petittFlag && addEventPt != 0L)
		{
			yield return StartCoroutine(createPetitResultDialog(newEventPt, oldEventPt_, AppScene<AppSceneLesson>.Instance.LessonEnd.body.boost_event_player_exp));
		}
		if (petittFlag)
		{
			AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson17");
			AnimatorHelper.Get(ctrlStartAnimation).Play("Out");
		}
		// Runs on both paths, so with petittFlag set the Out state is requested twice in a row.
		AnimatorHelper.Get(ctrlStartAnimation).Play("Out");
		yield return new WaitForSeconds(0.2f);
		// Below tutorial id 20, step 14 is sent to the server first and the result animation
		// starts only on an OK status. On failure only the network error dialog opens.
		int id = SysUser.Instance.main_tutorial_id;
		if (id < 20)
		{
			SysRequestTutorial.SetMainTutorialID(14, delegate(enStatusCode statusCode)
			{
				if (statusCode != enStatusCode.OK)
				{
					DialogNetworkError.OpenTop(statusCode);
				}
				else
				{
					StartCoroutine(lessonResultStartAnimation());
				}
			});
		}
		else
		{
			StartCoroutine(lessonResultStartAnimation());
		}
		yield return 0;
	}

	/// <summary>
	/// Waits in three phases: the dialog's In callback, then a screen tap that sets _tapFlag, then
	/// the Out callback. _tapFlag is cleared first so an earlier tap cannot skip the dialog.
	/// </summary>
	private IEnumerator createCampResultDialog(UEventTrainingCardObject newEventTrainingCardObject_)
	{
		bool wait = true;
		string campResultPath = "Prefab/UI/LessonMain/LessonMain_CampResult";
		GameObject campResultDialog = AppUIManager.CreateInstance(campResultPath, App.UI.Front, "Lesson");
		campResultDialog.GetComponent<LessonCampResult>().Initialize(newEventTrainingCardObject_.event_id, oldEventTrainingCardObject, newEventTrainingCardObject_, SysUser.Get_TRA_SpecialTra_string_Lesson(newEventTrainingCardObject_), "Lesson");
		campResultDialog.GetComponent<LessonCampResult>().In(delegate
		{
			AnimatorHelper.Get(AppScene<AppSceneLesson>.Instance.touchScreen.GetComponent<TouchScreen>().Anime.gameObject).Play("In");
			wait = false;
		});
		while (wait)
		{
			yield return 0;
		}
		_tapFlag = false;
		while (!_tapFlag)
		{
			yield return null;
		}
		wait = true;
		AnimatorHelper.Get(AppScene<AppSceneLesson>.Instance.touchScreen.GetComponent<TouchScreen>().Anime.gameObject).Play("Out");
		campResultDialog.GetComponent<LessonCampResult>().Out(delegate
		{
			wait = false;
		});
		while (wait)
		{
			yield return 0;
		}
	}

	private IEnumerator createMainStoryOpenDialog()
	{
		bool wait = true;
		// The dialog is built once and kept in m_storyOpenDialog; its close button plays Out and
		// releases the wait flag captured when it was built.
		if (m_storyOpenDialog == null)
		{
			m_storyOpenDialog = UIDialogManager.CreateSimple_Close(UIDialog.Icon.None, SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Title01), SysString.GetNeedEXPForAct2(), delegate
			{
				m_storyOpenDialog.Out(delegate
				{
					wait = false;
				});
			}, App.UI.Front, "Lesson");
		}
		m_storyOpenDialog.In();
		while (wait)
		{
			yield return 0;
		}
	}

	/// <summary>
	/// bonus_ is the boost experience value from the lesson end response, passed as is, including
	/// null.
	/// </summary>
	private IEnumerator createPetitResultDialog(long newEventPt_, long oldEventPt_, long? bonus_)
	{
		bool wait = true;
		UIDialogResult_Petit dialog = UIDialogManagerEvent.CreateDialogResult_Petit(App.UI.Front, "Lesson");
		dialog.In(oldEventPt_, newEventPt_, bonus_, AppScene<AppSceneLesson>.Instance.LessonEnd.body.event_point_achievement, delegate
		{
			wait = false;
		});
		while (wait)
		{
			yield return 0;
		}
	}

	/// <summary>
	/// Stopping is skipped when the basic BGM cue sheet is not currently loaded.
	/// </summary>
	private void stopBGM()
	{
		SysSound.CueSheetInfo basicBgm = SysSound.GetBasicBgm();
		AppCueSheet cueSheet = AppCueSheetManager.Instance.getCueSheet(basicBgm.cueSheetName);
		if (cueSheet != null)
		{
			cueSheet.stop();
		}
	}

	/// <summary>
	/// Unloads the lesson and result sound-effect sheets and every partner and unit character's
	/// voice sheet, so these cues cannot be played again afterwards.
	/// </summary>
	private void removeSeVoice()
	{
		SysSound.CueSheetInfo lessonSe = SysSound.GetLessonSe();
		SysSound.CueSheetInfo lessonResultSe = SysSound.GeResultSe();
		AppCueSheetManager.Instance.removeCueSheet(lessonSe.cueSheetName);
		AppCueSheetManager.Instance.removeCueSheet(lessonResultSe.cueSheetName);
		for (int i = 0; i < partnerCount; i++)
		{
			SysSound.CueSheetInfo charaVoice = AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[i].charaVoice;
			AppCueSheetManager.Instance.removeCueSheet(charaVoice.cueSheetName);
		}
		for (int j = 0; j < unitChrCount; j++)
		{
			SysSound.CueSheetInfo charaVoice2 = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[j].charaVoice;
			AppCueSheetManager.Instance.removeCueSheet(charaVoice2.cueSheetName);
		}
	}
}
