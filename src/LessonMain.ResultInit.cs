/*
 * Builds the lesson result screen's five character belts and then animates their experience
 * gauges. lessonResultInit is a coroutine that fills each belt from unitChrSpriteDecalList with
 * card art, a team colour, a season badge, names, level, experience gain and closeness, yielding
 * frames between steps. It also collects each belt's widgets into the _ctrl lists in unit order,
 * so list index i means unit i even though the belts are laid out as units 3, 1, 0, 2, 4.
 * expGaugeUpCall then walks those lists, raising the gain it passes to expGaugeUp by one each
 * frame until it passes _addExpValue or _tapFlag cuts it short, and sets _expGaugeUpEndFlag when
 * done. lessonResultInit therefore has to finish filling the lists and _addExpValue before
 * expGaugeUpCall starts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class LessonMain : MonoBehaviour
{
	/// <summary>
	/// Each yield return 0 waits one frame, spreading the widget lookups over several frames. Belt
	/// numbers and unit indexes differ: belt01 shows unit 3, belt02 unit 1, belt03 unit 0, belt04
	/// unit 2 and belt05 unit 4. Every switch below uses this same mapping.
	/// </summary>
	private IEnumerator lessonResultInit()
	{
		// Card art is loaded for all five belts regardless of unitChrCount, so
		// unitChrSpriteDecalList must hold at least five entries or these indexes throw.
		LessonResult.instance.ctrlCheBelt01CtrlChrImgChr.GetComponent<UITexture>().mainTexture = AppResourceManager.Load<Texture>(SysPath.GetCard20(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[3].cardID), "Lesson");
		LessonResult.instance.ctrlCheBelt02CtrlChrImgChr.GetComponent<UITexture>().mainTexture = AppResourceManager.Load<Texture>(SysPath.GetCard20(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[1].cardID), "Lesson");
		LessonResult.instance.ctrlCheBelt03CtrlChrImgChr.GetComponent<UITexture>().mainTexture = AppResourceManager.Load<Texture>(SysPath.GetCard20(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[0].cardID), "Lesson");
		LessonResult.instance.ctrlCheBelt04CtrlChrImgChr.GetComponent<UITexture>().mainTexture = AppResourceManager.Load<Texture>(SysPath.GetCard20(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[2].cardID), "Lesson");
		LessonResult.instance.ctrlCheBelt05CtrlChrImgChr.GetComponent<UITexture>().mainTexture = AppResourceManager.Load<Texture>(SysPath.GetCard20(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[4].cardID), "Lesson");

		// One frame break after the five texture loads, before the per-unit colour setup.
		yield return 0;

		// Only the first unitChrCount units get team colours and season badges. The switch handles
		// indexes 0 to 4 and does nothing for any other index.
		for (int num = 0; num < unitChrCount; ++num)
		{
			// team_type comes from the character master record found by the unit's cardID.
			int chrNo = SysMaster.GetCharaObjectFromCardID(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[num].cardID).team_type;
			// Folds team types 5 to 9 onto 1 to 4: 5 and 6 become 1, 7 becomes 2, 8 becomes 3 and
			// 9 becomes 4, while any other value passes through unchanged. The result is used as a
			// 1-based colour number, so a card whose team type is 8 ends with ApplyColorIndex 2 on
			// both name containers.
			if (chrNo == 5)
			{
				chrNo = 1;
			}
			if (chrNo == 6)
			{
				chrNo = 1;
			}
			if (chrNo == 7)
			{
				chrNo = 2;
			}
			if (chrNo == 8)
			{
				chrNo = 3;
			}
			if (chrNo == 9)
			{
				chrNo = 4;
			}

			switch (num)
			{
				case 3:
					// endStringRemove rewrites the belt's current base sprite name using chrNo.
					// Both name-label colour containers take chrNo - 1 as a zero-based index.
					LessonResult.instance.ctrlCheBelt01CtrlChrBase.GetComponent<UISprite>().spriteName = endStringRemove(LessonResult.instance.ctrlCheBelt01CtrlChrBase.GetComponent<UISprite>().spriteName, chrNo);
					LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlNameLabelByname.GetComponent<PrideRia.UILabelColorContainer>().ApplyColorIndex = chrNo - 1;
					LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlNameLabelBynameBase.GetComponent<PrideRia.WidgetColorContainer>().ApplyColorIndex = chrNo - 1;
					seasonBadgeSetting(LessonResult.instance.ctrlCheBelt01CtrlInfoSeason.GetComponent<UISprite>(), AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[num].cardID);
					break;

				case 1:
					LessonResult.instance.ctrlCheBelt02CtrlChrBase.GetComponent<UISprite>().spriteName = endStringRemove(LessonResult.instance.ctrlCheBelt02CtrlChrBase.GetComponent<UISprite>().spriteName, chrNo);
					LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlNameLabelByname.GetComponent<PrideRia.UILabelColorContainer>().ApplyColorIndex = chrNo - 1;
					LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlNameLabelBynameBase.GetComponent<PrideRia.WidgetColorContainer>().ApplyColorIndex = chrNo - 1;
					seasonBadgeSetting(LessonResult.instance.ctrlCheBelt02CtrlInfoSeason.GetComponent<UISprite>(), AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[num].cardID);
					break;

				case 0:
					LessonResult.instance.ctrlCheBelt03CtrlChrBase.GetComponent<UISprite>().spriteName = endStringRemove(LessonResult.instance.ctrlCheBelt03CtrlChrBase.GetComponent<UISprite>().spriteName, chrNo);
					LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlNameLabelByname.GetComponent<PrideRia.UILabelColorContainer>().ApplyColorIndex = chrNo - 1;
					LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlNameLabelBynameBase.GetComponent<PrideRia.WidgetColorContainer>().ApplyColorIndex = chrNo - 1;
					seasonBadgeSetting(LessonResult.instance.ctrlCheBelt03CtrlInfoSeason.GetComponent<UISprite>(), AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[num].cardID);
					break;

				case 2:
					LessonResult.instance.ctrlCheBelt04CtrlChrBase.GetComponent<UISprite>().spriteName = endStringRemove(LessonResult.instance.ctrlCheBelt04CtrlChrBase.GetComponent<UISprite>().spriteName, chrNo);
					LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlNameLabelByname.GetComponent<PrideRia.UILabelColorContainer>().ApplyColorIndex = chrNo - 1;
					LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlNameLabelBynameBase.GetComponent<PrideRia.WidgetColorContainer>().ApplyColorIndex = chrNo - 1;
					seasonBadgeSetting(LessonResult.instance.ctrlCheBelt04CtrlInfoSeason.GetComponent<UISprite>(), AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[num].cardID);
					break;

				case 4:
					LessonResult.instance.ctrlCheBelt05CtrlChrBase.GetComponent<UISprite>().spriteName = endStringRemove(LessonResult.instance.ctrlCheBelt05CtrlChrBase.GetComponent<UISprite>().spriteName, chrNo);
					LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlNameLabelByname.GetComponent<PrideRia.UILabelColorContainer>().ApplyColorIndex = chrNo - 1;
					LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlNameLabelBynameBase.GetComponent<PrideRia.WidgetColorContainer>().ApplyColorIndex = chrNo - 1;
					seasonBadgeSetting(LessonResult.instance.ctrlCheBelt05CtrlInfoSeason.GetComponent<UISprite>(), AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[num].cardID);
					break;
			}
		}

		// Bynames are wrapped in 【】 brackets. Like the textures, the name labels are set for all
		// five belts with the fixed mapping, independent of unitChrCount.
		LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlNameLabelByname.GetComponent<UILabel>().text = "【" + AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[3].chrByName + "】";
		LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlNameLabelByname.GetComponent<UILabel>().text = "【" + AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[1].chrByName + "】";
		LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlNameLabelByname.GetComponent<UILabel>().text = "【" + AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[0].chrByName + "】";
		LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlNameLabelByname.GetComponent<UILabel>().text = "【" + AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[2].chrByName + "】";
		LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlNameLabelByname.GetComponent<UILabel>().text = "【" + AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[4].chrByName + "】";

		LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlNameLabelName.GetComponent<UILabel>().text = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[3].chrName;
		LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlNameLabelName.GetComponent<UILabel>().text = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[1].chrName;
		LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlNameLabelName.GetComponent<UILabel>().text = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[0].chrName;
		LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlNameLabelName.GetComponent<UILabel>().text = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[2].chrName;
		LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlNameLabelName.GetComponent<UILabel>().text = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[4].chrName;

		yield return 0;

		// From here each widget list is filled in unit order (belt03, 02, 04, 01, 05 for units 0
		// to 4), so index i in every list is unit i. These calls append, so that match holds only
		// if the lists were empty when the coroutine began.
		_ctrlClosenessLabelInfo.Add(LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessLabelInfo);
		_ctrlClosenessLabelInfo.Add(LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessLabelInfo);
		_ctrlClosenessLabelInfo.Add(LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessLabelInfo);
		_ctrlClosenessLabelInfo.Add(LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessLabelInfo);
		_ctrlClosenessLabelInfo.Add(LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessLabelInfo);

		yield return 0;

		// Level max markers in unit order. The per-unit pass below hides each one unless that unit
		// is at its card's max level.
		_ctrlLevelLabelSMax.Add(LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlLevelLabelSMax);
		_ctrlLevelLabelSMax.Add(LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlLevelLabelSMax);
		_ctrlLevelLabelSMax.Add(LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlLevelLabelSMax);
		_ctrlLevelLabelSMax.Add(LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlLevelLabelSMax);
		_ctrlLevelLabelSMax.Add(LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlLevelLabelSMax);

		yield return 0;

		// Closeness max markers in unit order. The per-unit pass below hides or shows each one
		// from the unit's closeness value.
		_ctrlClosenessLabelSMax.Add(LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessLabelSMax);
		_ctrlClosenessLabelSMax.Add(LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessLabelSMax);
		_ctrlClosenessLabelSMax.Add(LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessLabelSMax);
		_ctrlClosenessLabelSMax.Add(LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessLabelSMax);
		_ctrlClosenessLabelSMax.Add(LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessLabelSMax);

		yield return 0;

		_ctrlLevelLabelLevelNum.Add(LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlLevelLabelLevelNum);
		_ctrlLevelLabelLevelNum.Add(LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlLevelLabelLevelNum);
		_ctrlLevelLabelLevelNum.Add(LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlLevelLabelLevelNum);
		_ctrlLevelLabelLevelNum.Add(LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlLevelLabelLevelNum);
		_ctrlLevelLabelLevelNum.Add(LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlLevelLabelLevelNum);

		yield return 0;

		// Experience gain labels in unit order. They all receive the same formatted text below.
		_ctrlLevelLabelExp.Add(LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlLevelLabelExp);
		_ctrlLevelLabelExp.Add(LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlLevelLabelExp);
		_ctrlLevelLabelExp.Add(LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlLevelLabelExp);
		_ctrlLevelLabelExp.Add(LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlLevelLabelExp);
		_ctrlLevelLabelExp.Add(LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlLevelLabelExp);

		yield return 0;

		// Level gauge sprites in unit order. expGaugeUpCall indexes this list with the same unit
		// index.
		_ctrlLevelGauge.Add(LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlLevelGauge);
		_ctrlLevelGauge.Add(LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlLevelGauge);
		_ctrlLevelGauge.Add(LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlLevelGauge);
		_ctrlLevelGauge.Add(LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlLevelGauge);
		_ctrlLevelGauge.Add(LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlLevelGauge);

		yield return 0;

		_ctrlClosenessLabelClosenessNum.Add(LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessLabelClosenessNum);
		_ctrlClosenessLabelClosenessNum.Add(LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessLabelClosenessNum);
		_ctrlClosenessLabelClosenessNum.Add(LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessLabelClosenessNum);
		_ctrlClosenessLabelClosenessNum.Add(LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessLabelClosenessNum);
		_ctrlClosenessLabelClosenessNum.Add(LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessLabelClosenessNum);

		yield return 0;

		// _ctrlClosenessGauge is a list of lists: each entry holds one unit's three closeness
		// gauge segments, again in unit order.
		List<GameObject> gauge01 = new List<GameObject>();
		gauge01.Add(LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGauge01);
		gauge01.Add(LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGauge02);
		gauge01.Add(LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGauge03);
		_ctrlClosenessGauge.Add(gauge01);

		List<GameObject> gauge02 = new List<GameObject>();
		gauge02.Add(LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGauge01);
		gauge02.Add(LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGauge02);
		gauge02.Add(LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGauge03);
		_ctrlClosenessGauge.Add(gauge02);

		List<GameObject> gauge03 = new List<GameObject>();
		gauge03.Add(LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGauge01);
		gauge03.Add(LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGauge02);
		gauge03.Add(LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGauge03);
		_ctrlClosenessGauge.Add(gauge03);

		List<GameObject> gauge04 = new List<GameObject>();
		gauge04.Add(LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGauge01);
		gauge04.Add(LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGauge02);
		gauge04.Add(LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGauge03);
		_ctrlClosenessGauge.Add(gauge04);

		List<GameObject> gauge05 = new List<GameObject>();
		gauge05.Add(LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGauge01);
		gauge05.Add(LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGauge02);
		gauge05.Add(LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGauge03);
		_ctrlClosenessGauge.Add(gauge05);

		// One level-up flag and one pending level count per belt, five entries started at false
		// and 0, added regardless of unitChrCount.
		for (int num = 1; num <= 5; ++num)
		{
			_unitLevelUpFlag.Add(false);
			_unitNextAddLevel.Add(0);
		}

		// The lesson's master record is looked up by the scene's programId and lessonId. Its
		// need_lp becomes the experience every unit is shown gaining.
		Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject masterProgramLesson = SysMaster.GetProgramLessonObject(AppScene<AppSceneLesson>.Instance.programId, AppScene<AppSceneLesson>.Instance.lessonId);

		_addExpValue = (uint)masterProgramLesson.need_lp;

		// Per-unit pass over the first unitChrCount units, yielding a frame after each. It reads
		// index i from both the widget lists and unitChrSpriteDecalList, which the unit-order
		// filling above keeps aligned.
		for (int i = 0; i < unitChrCount; ++i)
		{

			// The level max marker stays visible only when chrLevel has reached the card's max
			// level from SysMaster.
			if (AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrLevel < SysMaster.GetCardMaxLevel(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID))
			{
				_ctrlLevelLabelSMax[i].SetActive(false);
			}

			// The closeness max marker is hidden below a fixed 300 here. It is turned back on
			// after the gauge is set if closeness reaches the card's intimacy max.
			if (AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue < 300)
			{
				_ctrlClosenessLabelSMax[i].SetActive(false);
			}

			// An NGUI inline colour tag is prefixed to the level number.
			_ctrlLevelLabelLevelNum[i].GetComponent<UILabel>().text = "[323232FF]" + AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrLevel.ToString();

			// Every unit shows the same gain text: fixed string 2711 of the LessonMain category,
			// formatted with _addExpValue.
			string exptext = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 2711), _addExpValue);
			_ctrlLevelLabelExp[i].GetComponent<UILabel>().text = exptext;

			// These are the total experience needed for the current level and for the next, both
			// from SysMaster for this card; nextlevelexp is the experience still missing.
			uint totalnowexp = SysMaster.GetLevelTotalExp(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrLevel, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID);
			uint totalnextexp = SysMaster.GetLevelTotalExp(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrLevel + 1, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID);
			uint nextlevelexp = SysMaster.GetCardNextLevelExp(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrLevel, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrExp);
			uint totalnextlevelexp = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrExp + nextlevelexp;
			// The fill is the share of the current level already earned. For example, totals of
			// 1000 and 1500 give a span of 500; with 200 still needed, the fill is (500 - 200) /
			// 500 = 0.6.
			_ctrlLevelGauge[i].GetComponent<UISprite>().fillAmount = (float)(totalnextexp - totalnowexp - nextlevelexp) / (float)(totalnextexp - totalnowexp);

			int intimacy = 0;
			int intimacyMax = 0;

			// Picks the belt for unit i with the same 3, 1, 0, 2, 4 layout. Each case reads the
			// closeness value and the card's intimacy max, then hands the belt's three gauge
			// sprites and three base sprites to SysUser.SetIntimacy with true. For an index
			// outside 0 to 4 no case runs, so intimacy and intimacyMax stay 0.
			switch (i)
			{
				case 3:
					intimacy = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
					intimacyMax = SysMaster.GetIntimacyMax_01(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID);
					SysUser.SetIntimacy(intimacy, intimacyMax
								, LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGauge01.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGauge02.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGauge03.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGaugeBase01.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGaugeBase02.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGaugeBase03.GetComponent<UISprite>()
								, true);
					break;
				case 1:
					intimacy = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
					intimacyMax = SysMaster.GetIntimacyMax_01(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID);
					SysUser.SetIntimacy(intimacy, intimacyMax
								, LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGauge01.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGauge02.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGauge03.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGaugeBase01.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGaugeBase02.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGaugeBase03.GetComponent<UISprite>()
								, true);
					break;
				case 0:
					intimacy = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
					intimacyMax = SysMaster.GetIntimacyMax_01(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID);
					SysUser.SetIntimacy(intimacy, intimacyMax
								, LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGauge01.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGauge02.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGauge03.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGaugeBase01.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGaugeBase02.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGaugeBase03.GetComponent<UISprite>()
								, true);
					break;
				case 2:
					intimacy = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
					intimacyMax = SysMaster.GetIntimacyMax_01(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID);
					SysUser.SetIntimacy(intimacy, intimacyMax
								, LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGauge01.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGauge02.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGauge03.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGaugeBase01.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGaugeBase02.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGaugeBase03.GetComponent<UISprite>()
								, true);
					break;
				case 4:
					intimacy = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue;
					intimacyMax = SysMaster.GetIntimacyMax_01(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID);
					SysUser.SetIntimacy(intimacy, intimacyMax
								, LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGauge01.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGauge02.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGauge03.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGaugeBase01.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGaugeBase02.GetComponent<UISprite>()
								, LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGaugeBase03.GetComponent<UISprite>()
								, true);
					break;
			}

			// The label shows raw closeness over max, for example 150/300, or 0/0 when no case
			// ran.
			_ctrlClosenessLabelClosenessNum[i].GetComponent<UILabel>().text = intimacy + "/" + intimacyMax;

			// Reaching or passing the max re-shows the marker hidden above. With both values at 0
			// for an unmatched index, 0 >= 0 also shows it.
			if (intimacy >= intimacyMax)
			{
				_ctrlClosenessLabelSMax[i].SetActive(true);
			}

			// The closeness info label is hidden for every unit this loop processes.
			_ctrlClosenessLabelInfo[i].SetActive(false);

			// One frame per unit, so five units take five frames to finish this loop.
			yield return 0;
		}
	}

	/// <summary>
	/// Coroutine that grows the level gauges of the first count_ units step by step, so count_ must
	/// not exceed the filled _ctrlLevelGauge entries. It relies on _addExpValue and the gauge list
	/// set by lessonResultInit, and on _tapFlag to end the animation early.
	/// </summary>
	private IEnumerator expGaugeUpCall(int count_)
	{
		// maxAddValue is the gain given on the previous pass (0 before the first), and valueExp is
		// the gain for the next pass. With _addExpValue = 3, the passes hand expGaugeUp 1, 2, 3
		// and 4; maxAddValue then becomes 4 and the loop ends. With 0 there is a single pass with
		// 1.
		uint maxAddValue = 0;
		uint valueExp = 1;

		while ( _addExpValue >= maxAddValue )
		{
			// Base values are recomputed from unitChrSpriteDecalList on every pass, so each pass
			// uses whatever level and exp the list holds at that moment.
			for (int i = 0; i < count_; ++i)
			{
				//レベル表示処理
				uint totalnowexp = SysMaster.GetLevelTotalExp(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrLevel, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID);
				uint totalnextexp = SysMaster.GetLevelTotalExp(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrLevel + 1, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID);
				uint nextlevelexp = SysMaster.GetCardNextLevelExp(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrLevel, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrExp);
				uint totalnextlevelexp = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrExp + nextlevelexp;
				// expGaugeUp receives the gauge, the unit index, this pass's gain, the exp already
				// earned within the level (span minus still needed), the level span, and false for
				// a normal animation step.
				expGaugeUp(_ctrlLevelGauge[i], i, valueExp, totalnextexp - totalnowexp - nextlevelexp, totalnextexp - totalnowexp, false);
			}

			// One frame per step, so without a tap the animation takes _addExpValue + 1 frames.
			yield return 0;

			maxAddValue = valueExp;
			++valueExp;

			// _tapFlag is checked only after the frame wait. When it is set, each gauge gets one
			// final call with the whole _addExpValue and true, and the loop ends at once.
			if (_tapFlag)
			{
				for (int i = 0; i < count_; ++i)
				{
					//レベル表示処理
					uint totalnowexp = SysMaster.GetLevelTotalExp(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrLevel, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID);
					uint totalnextexp = SysMaster.GetLevelTotalExp(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrLevel + 1, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID);
					uint nextlevelexp = SysMaster.GetCardNextLevelExp(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].cardID, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrLevel, AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrExp);
					uint totalnextlevelexp = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].chrExp + nextlevelexp;

					expGaugeUp(_ctrlLevelGauge[i], i, _addExpValue, totalnextexp - totalnowexp - nextlevelexp, totalnextexp - totalnowexp, true);
				}

				break;
			}
		}

		// Reached on both the normal and the tapped exit, this marks the gauge animation as
		// finished for whoever polls _expGaugeUpEndFlag.
		_expGaugeUpEndFlag = true;
	}
}
