/*
 * Drives a team-selection screen for a lesson. It shows one item per saved lesson deck, each with
 * five card slots, and lets the player swap cards, mark a deck as main and start the lesson.
 * MainInit must run first: it snapshots the decks, fills the stage panel through a StageInfoObj
 * chosen by program type, builds the deck items and wires every button. Shared fields carry the
 * current 1-based deck number, the slot being edited and the set of edited deck numbers between
 * handlers. Starting runs unitLessonEdit, which saves edits and requests the lesson; leaving runs
 * outAnimation, which restores the snapshot.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Master;
using PrideRia;

public class LessonUnitSelMain : MonoBehaviour
{
	/// <summary>
	/// Scroll view over the deck items. Its page index is taken as the 1-based deck number, both in
	/// pageChangeCallBack and in StartAnimation's Refresh call.
	/// </summary>
	public UIScrollViewCamera uiScrollViewCamera;

	/// <summary>
	/// Root played with "In" in StartAnimation and with "Out" in outAnimation.
	/// </summary>
	public GameObject ctrlUnitAnimation;
	/// <summary>
	/// Parent under which the first deck item is instantiated; the remaining items are cloned
	/// beside it.
	/// </summary>
	public GameObject ctrlUnitCamScrollViewLinkItem;//ユニットアイテム

	/// <summary>
	/// Stage panel animator. StartAnimation and outAnimation finish their work in the completion
	/// callbacks of its "In" and "Out" clips.
	/// </summary>
	public GameObject ctrlStageAnimation;
	/// <summary>
	/// Shows the spot name; it is filled only for EventOuting.
	/// </summary>
	public UILabel ctrlStageLabeSPlateName;
	/// <summary>
	/// Start button. Its collider and the two colour containers below are switched together by
	/// lpCheck, MainInit and unitEditEnable, with index 0 as active and 1 as greyed.
	/// </summary>
	public GameObject ctrlStageBtnStart;
	public UILabelColorContainerMaster ctrlStageBtnStartLabel;//LP不足時のカラーコントロールを想定
	public WidgetColorContainerMaster ctrlStageBtnStartBase;
	/// <summary>
	/// Shows the LP cost as a negative number.
	/// </summary>
	public UILabel ctrlStagePopLabelLp;
	
	/// <summary>
	/// Widget set for program types other than EventCamp, EventVote and EventOuting; MainInit
	/// copies it into StageInfoObj.
	/// </summary>
	public GameObject ctrlStageBtnInfo;
	public UITexture ctrlStageImgChr;
	public UISprite ctrlStageCtrlPartnerIcon01;
	public UISprite ctrlStageCtrlPartnerIcon02;
	public UISprite ctrlStageCtrlPartnerIcon03;
	public UILabel ctrlStageCtrlPartnerChrName;
	public UISprite ctrlStageCtrlMissionIcon01;
	public UISprite ctrlStageCtrlMissionIcon02;
	public UISprite ctrlStageCtrlMissionIcon03;

	/// <summary>
	/// Detail panels. Panel 01 is hidden and 03, 02 or 04 is shown for EventCamp, EventVote or
	/// EventOuting respectively; other types leave all four untouched.
	/// </summary>
	public GameObject ctrlStageInfo01;
	public GameObject ctrlStageInfo02;
	public GameObject ctrlStageInfo03;
	public GameObject ctrlStageInfo04;

	/// <summary>
	/// Widget set used for EventVote, with a second character image and name.
	/// </summary>
	public GameObject ctrl2StageBtnInfo;
	public UITexture ctrl2ImgChr01;
	public UITexture ctrl2ImgChr02;
	public UISprite ctrl2CtrlPartnerIcon01;
	public UISprite ctrl2CtrlPartnerIcon02;
	public UISprite ctrl2CtrlPartnerIcon03;
	public UILabel ctrl2CtrlPartnerChrName01;
	public UILabel ctrl2CtrlPartnerChrName02;
	public UISprite ctrl2CtrlMissionIcon01;
	public UISprite ctrl2CtrlMissionIcon02;
	public UISprite ctrl2CtrlMissionIcon03;

	/// <summary>
	/// Widget set used for EventCamp; the second image and name are filled from the event's
	/// training card.
	/// </summary>
	public GameObject ctrl3StageBtnInfo;
	public UITexture ctrl3ImgChr01;
	public UITexture ctrl3ImgChr02;
	public UISprite ctrl3CtrlPartnerIcon01;
	public UISprite ctrl3CtrlPartnerIcon02;
	public UISprite ctrl3CtrlPartnerIcon03;
	public UILabel ctrl3CtrlPartnerChrName01;
	public UILabel ctrl3CtrlPartnerChrName02;
	public UISprite ctrl3CtrlMissionIcon01;
	public UISprite ctrl3CtrlMissionIcon02;
	public UISprite ctrl3CtrlMissionIcon03;

	/// <summary>
	/// Widget set used for EventOuting: a class icon, a team name and separate partner and mission
	/// info buttons, but no character images.
	/// </summary>
	public UISprite ctrl4ClassIcon;
	public GameObject ctrl4CtrlPartnerBtnInfo;
	public UISprite ctrl4CtrlPartnerIcon01;
	public UISprite ctrl4CtrlPartnerIcon02;
	public UISprite ctrl4CtrlPartnerIcon03;
	public UILabel ctrl4CtrlPartnerTeamName;
	public GameObject ctrl4CtrlMissionBtnInfo;
	public UISprite ctrl4CtrlMissionIcon01;
	public UISprite ctrl4CtrlMissionIcon02;
	public UISprite ctrl4CtrlMissionIcon03;

	/// <summary>
	/// Icon lists per deck, indexed [deck number - 1][icon index 0..4]. Each entry is the list
	/// object held by that item's LessonUnitSelUnitItem.
	/// </summary>
	private List<List<GameObject>> _cardIconList;
	/// <summary>
	/// 1-based deck numbers changed on this screen, kept without duplicates. They are sent to
	/// SysRequestUnit.DeckLesson when the lesson starts.
	/// </summary>
	private List<int> _deckEditNumberList = new List<int>();
	private UIDialogSelectActor _uiDialog_selectAct;
	private UIDialog _appDialog;
	private UIDialogRecoverLP m_uiDialog_LP;
	/// <summary>
	/// Lesson decks read from SysUser. They are edited here and written back to SysUser by
	/// userUnitLessonDataUpdate.
	/// </summary>
	private UDeckLesson.UDeckLessonObject[] userUnitLessonData;
	/// <summary>
	/// Snapshot of each deck's cards, taken in MainInit in field order card_no_1..card_no_5 (not
	/// icon order). outAnimation restores it unless a lesson is starting.
	/// </summary>
	List<List<long?>> userUnitLessonDataKeepList;
	private List<GameObject> _mainPlateList = new List<GameObject>();//メインデッキ選択中モック
	private List<GameObject> _btnMainList = new List<GameObject>();//ボタン
	private List<WidgetColorContainer> _btnMainBaseList = new List<WidgetColorContainer>();//ボタン：ベース
	private List<UILabelColorContainer> _btnMainLabelList = new List<UILabelColorContainer>();//ボタン：ラベル
	/// <summary>
	/// Snapshot of each deck's main_deck_flag, restored together with the cards.
	/// </summary>
	private List<int> userUnitMainDeckFlagKeepList = new List<int>();
	/// <summary>
	/// Current deck as a 1-based number; every [x - 1] index into the deck lists depends on it. It
	/// starts at 1, moves to the main deck in MainInit and then follows the scroll page.
	/// </summary>
	private int _lessonUnitNumber = 1;
	private List<GameObject> _lessonUnitItemObjList = new List<GameObject>();
	/// <summary>
	/// Position 1..5 of the slot being edited. Positions map to card fields 4, 2, 1, 3 and 5, in
	/// that order.
	/// </summary>
	private int _lessonPositionNumber;
	/// <summary>
	/// Icon tapped to open the actor dialog; the dialog callback redraws it.
	/// </summary>
	private GameObject _selectObj;
	/// <summary>
	/// Set by any card or main-deck change. It makes unitLessonEdit send the deck update before
	/// starting.
	/// </summary>
	private bool _unitLessonEditFlag;
	/// <summary>
	/// True once a start is requested. It decides whether unitLessonEdit starts the lesson or
	/// leaves, and whether outAnimation restores the snapshot.
	/// </summary>
	private bool _startLessonFlag;
	/// <summary>
	/// LP cost of the lesson, taken from master data.
	/// </summary>
	private int _needLp;
	private UIDialogLessonPartner m_partnerDialog;
	/// <summary>
	/// Card number held by the tapped slot before the dialog opened, or -1 when the slot was empty.
	/// The dialog callback uses it to refill the slot that SumUnitCardCheck reports.
	/// </summary>
	private long cardNo;

	/// <summary>
	/// Replaces the last character of a sprite name with the decimal digits of color_: ("abc0", 1)
	/// gives "abc1" and ("abc0", 12) gives "abc12". The name needs at least one character, because
	/// Substring with length -1 throws.
	/// </summary>
	string endStringRemove(string str_, int color_)
	{
		str_ = str_.Substring(0, str_.Length - 1);
		str_ = str_.Insert(str_.Length, color_.ToString());
		return str_;
	}

	public void MainInit()
	{
		// The program type chooses both the title texts and, further down, which widget set and
		// detail panel are used.
		Sys.ProgramType type = AppScene<AppSceneLessonUnitSel>.Instance.GetProgramType();
		if(type == Sys.ProgramType.EventOuting)
		{
			StaticMenu.Instance.SetTitleBarText(
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, (int)FixedStringAppStringLessonUnitSel.ID.Ls_Title01),
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, (int)FixedStringAppStringLessonUnitSel.ID.Ls_Title01_FlowText01),
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, (int)FixedStringAppStringLessonUnitSel.ID.Ls_Title01_FlowText02),
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, (int)FixedStringAppStringLessonUnitSel.ID.Ls_Title02_FlowText01));
		}
		else
		{
			StaticMenu.Instance.SetTitleBarText(
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, (int)FixedStringAppStringLessonUnitSel.ID.Ls_Title01),
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, (int)FixedStringAppStringLessonUnitSel.ID.Ls_Title01_FlowText01),
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, (int)FixedStringAppStringLessonUnitSel.ID.Ls_Title01_FlowText02),
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, (int)FixedStringAppStringLessonUnitSel.ID.Ls_Title01_FlowText03));
		}

		// userUnitLessonData and both keep lists line up by index with
		// SysUser.Instance.u_deck_lesson.
		userUnitLessonData = SysUser.Instance.u_deck_lesson;
		userUnitLessonDataKeepList = new List<List<long?>>();
		int len = SysUser.Instance.u_deck_lesson.Length;
		for(int i = 0; i < len; i++)
		{
			List<long?> unitMemberCardNumberList = new List<long?>();
			unitMemberCardNumberList.Add(SysUser.Instance.u_deck_lesson[i].card_no_1);
			unitMemberCardNumberList.Add(SysUser.Instance.u_deck_lesson[i].card_no_2);
			unitMemberCardNumberList.Add(SysUser.Instance.u_deck_lesson[i].card_no_3);
			unitMemberCardNumberList.Add(SysUser.Instance.u_deck_lesson[i].card_no_4);
			unitMemberCardNumberList.Add(SysUser.Instance.u_deck_lesson[i].card_no_5);
			userUnitLessonDataKeepList.Add(unitMemberCardNumberList);
			userUnitMainDeckFlagKeepList.Add(SysUser.Instance.u_deck_lesson[i].main_deck_flag);
		}
		// _lessonUnitNumber still holds its initial 1 here, so this greys the start button when
		// the first deck has an empty slot. lpCheck greys it anyway, and unitEditEnable later
		// decides for the deck actually shown.
		for(int i = 0; i < 5; i++)
		{
			if(!userUnitLessonDataKeepList[_lessonUnitNumber - 1][i].HasValue)
			{
				// Disabling the BoxCollider stops taps, and colour index 1 gives the greyed look;
				// index 0 restores the active look.
				ctrlStageBtnStart.GetComponent<BoxCollider>().enabled = false;
				ctrlStageBtnStartLabel.ApplyColorIndex = 1;
				ctrlStageBtnStartBase.ApplyColorIndex = 1;
			}
		}

		//イベントステージ情報関連
		StageInfoObj stageObj = new StageInfoObj();
		// Copies one of four widget sets into stageObj so the later steps write to a single set.
		// Each field left null here is one that the later code for that type does not read. For
		// example, partnerBtnInfo outside EventOuting is skipped by its null check.
		switch(type)
		{
			case Sys.ProgramType.EventCamp:
				stageObj.btnInfo = ctrl3StageBtnInfo;
				stageObj.partnerBtnInfo = null;
				stageObj.imgChr01 = ctrl3ImgChr01;
				stageObj.imgChr02 = ctrl3ImgChr02;
				stageObj.partnerIcon01 = ctrl3CtrlPartnerIcon01;
				stageObj.partnerIcon02 = ctrl3CtrlPartnerIcon02;
				stageObj.partnerIcon03 = ctrl3CtrlPartnerIcon03;
				stageObj.partnerChrName01 = ctrl3CtrlPartnerChrName01;
				stageObj.partnerChrName02 = ctrl3CtrlPartnerChrName02;
				stageObj.partnerTeamName = null;
				stageObj.missionIcon01 = ctrl3CtrlMissionIcon01;
				stageObj.missionIcon02 = ctrl3CtrlMissionIcon02;
				stageObj.missionIcon03 = ctrl3CtrlMissionIcon03;
				break;
			case Sys.ProgramType.EventVote:
				stageObj.btnInfo = ctrl2StageBtnInfo;
				stageObj.partnerBtnInfo = null;
				stageObj.imgChr01 = ctrl2ImgChr01;
				stageObj.imgChr02 = ctrl2ImgChr02;
				stageObj.partnerIcon01 = ctrl2CtrlPartnerIcon01;
				stageObj.partnerIcon02 = ctrl2CtrlPartnerIcon02;
				stageObj.partnerIcon03 = ctrl2CtrlPartnerIcon03;
				stageObj.partnerChrName01 = ctrl2CtrlPartnerChrName01;
				stageObj.partnerChrName02 = ctrl2CtrlPartnerChrName02;
				stageObj.partnerTeamName = null;
				stageObj.missionIcon01 = ctrl2CtrlMissionIcon01;
				stageObj.missionIcon02 = ctrl2CtrlMissionIcon02;
				stageObj.missionIcon03 = ctrl2CtrlMissionIcon03;
				break;
			case Sys.ProgramType.EventOuting:
				stageObj.btnInfo = ctrl4CtrlMissionBtnInfo;
				stageObj.partnerBtnInfo = ctrl4CtrlPartnerBtnInfo;
				stageObj.imgChr01 = null;
				stageObj.imgChr02 = null;
				stageObj.partnerClassIcon = ctrl4ClassIcon;
				stageObj.partnerIcon01 = ctrl4CtrlPartnerIcon01;
				stageObj.partnerIcon02 = ctrl4CtrlPartnerIcon02;
				stageObj.partnerIcon03 = ctrl4CtrlPartnerIcon03;
				stageObj.partnerChrName01 = null;
				stageObj.partnerChrName02 = null;
				stageObj.partnerTeamName = ctrl4CtrlPartnerTeamName;
				stageObj.missionIcon01 = ctrl4CtrlMissionIcon01;
				stageObj.missionIcon02 = ctrl4CtrlMissionIcon02;
				stageObj.missionIcon03 = ctrl4CtrlMissionIcon03;
				break;
			default:
				stageObj.btnInfo = ctrlStageBtnInfo;
				stageObj.partnerBtnInfo = null;
				stageObj.imgChr01 = ctrlStageImgChr;
				stageObj.imgChr02 = null;
				stageObj.partnerIcon01 = ctrlStageCtrlPartnerIcon01;
				stageObj.partnerIcon02 = ctrlStageCtrlPartnerIcon02;
				stageObj.partnerIcon03 = ctrlStageCtrlPartnerIcon03;
				stageObj.partnerChrName01 = ctrlStageCtrlPartnerChrName;
				stageObj.partnerChrName02 = null;
				stageObj.partnerTeamName = null;
				stageObj.missionIcon01 = ctrlStageCtrlMissionIcon01;
				stageObj.missionIcon02 = ctrlStageCtrlMissionIcon02;
				stageObj.missionIcon03 = ctrlStageCtrlMissionIcon03;
				break;
		}
		// lpCheck greys out the start button at once and turns it back on only when LP reaches
		// _needLp. _needLp is assigned further down, in this same frame, before the coroutine's
		// loop first checks it.
		StartCoroutine(lpCheck());

		// user_lesson_data holds the player's progress on this lesson and may be null, which is
		// checked further down. lesson_data supplies the cost and the character file numbers.
		UProgramLesson.UProgramLessonObject user_lesson_data = SysUser.GetProgramLessonObject(AppScene<AppSceneLessonUnitSel>.Instance.programId, AppScene<AppSceneLessonUnitSel>.Instance.lessonId);
		MProgramLesson.MProgramLessonObject lesson_data = SysMaster.GetProgramLessonObject(AppScene<AppSceneLessonUnitSel>.Instance.programId, AppScene<AppSceneLessonUnitSel>.Instance.lessonId);

		switch(type)
		{
			case Sys.ProgramType.EventOuting:
				{
					// Stays empty when there is no spot data or when tmp_team_type is outside
					// 1..4, and the class icon then gets an empty sprite name.
					string classIconName = string.Empty;
					MProgramLessonSpot.MProgramLessonSpotObject lesson_spot_data = SysMaster.GetProgramLessonSpotObject(AppScene<AppSceneLessonUnitSel>.Instance.programId, AppScene<AppSceneLessonUnitSel>.Instance.lessonId);

					if(lesson_spot_data != null)
					{
						Sys.GetFixedString(ctrlStageLabeSPlateName);
						// Sys.GetFixedString is applied to the label first. The label's text is
						// then replaced with the spot-name format filled with spot_id.
						ctrlStageLabeSPlateName.text = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, (int)FixedStringAppStringLessonUnitSel.ID.OutingSpotName), lesson_spot_data.spot_id);

						// tmp_team_type values 1..4 map one-to-one to four class icon sprites.
						switch(lesson_spot_data.tmp_team_type)
						{
							case 1: classIconName = "Ac_IconClass01"; break;
							case 2: classIconName = "Ac_IconClass02"; break;
							case 3: classIconName = "Ac_IconClass03"; break;
							case 4: classIconName = "Ac_IconClass04"; break;
						}
					}
					
					stageObj.partnerClassIcon.spriteName = classIconName;
					stageObj.partnerTeamName.text = SysString.GetD_Lesson(lesson_spot_data.team_name_id);
				}
				break;
			default:
				{
					// Runs for every type except EventOuting. Only the first character image and
					// name are set here.
					if(lesson_data.pre_filename1 != null)
					{
						// The last two decimal digits of pre_filename1 are taken as the character
						// id, so 1023 gives 23. The full number together with post_filename1 picks
						// the card icon texture.
						int chara_id = (int)lesson_data.pre_filename1 % 100;
						string chara_fullName = SysString.GetCharaFullName(chara_id);
						stageObj.partnerChrName01.text = chara_fullName;
						stageObj.imgChr01.mainTexture = AppResourceManager.Load<Texture>(SysPath.GetCardIcon((int)lesson_data.pre_filename1, (int)lesson_data.post_filename1) , "LessonUnitSel");
					}
					break;
				}
		}


		// This switch has only a default branch. The if below leaves it at once for types other
		// than EventCamp, EventVote and EventOuting, and those types keep panel 01.
		switch(type)
		{
			default:
				{
					int cardId = 0;
					string nameChr = string.Empty;

					if(type != Sys.ProgramType.EventCamp &&
						type != Sys.ProgramType.EventVote &&
						type != Sys.ProgramType.EventOuting)
						break;

					switch(type)
					{
						case Sys.ProgramType.EventCamp:
							{
								ctrlStageInfo01.SetActive(false);
								ctrlStageInfo03.SetActive(true);
								// EventCamp shows the event's training card, and its character id
								// comes from the card's master entry rather than from the % 100
								// rule.
								int card_id = (int)SysMaster.GetEventObject(AppScene<AppSceneLessonUnitSel>.Instance.programId).training_card_id;
								cardId = SysMaster.GetCharaObjectFromCardID(card_id).chara_id;
								stageObj.imgChr02.mainTexture = AppResourceManager.Load<Texture>(SysPath.GetCardIcon(card_id), "LessonUnitSel");
								nameChr = SysString.GetCharaFullName(cardId);
								stageObj.partnerChrName02.text = nameChr;
							}
							break;
						case Sys.ProgramType.EventVote:
							{
								ctrlStageInfo01.SetActive(false);
								ctrlStageInfo02.SetActive(true);
								// Uses the same % 100 rule as pre_filename1, so 2005 gives 5.
								cardId = ((int)lesson_data.pre_filename2) % 100;
								stageObj.imgChr02.mainTexture = AppResourceManager.Load<Texture>(SysPath.GetCardIcon((int)lesson_data.pre_filename2, (int)lesson_data.post_filename2), "LessonUnitSel");
								nameChr = SysString.GetCharaFullName(cardId);
								stageObj.partnerChrName02.text = nameChr;
							}							
							break;
						case Sys.ProgramType.EventOuting:
							{
								ctrlStageInfo01.SetActive(false);
								ctrlStageInfo04.SetActive(true);
							}
							break;
					}
					break;
				}
		}
		// The cost is shown with a leading minus: need_lp 10 gives "-10".
		_needLp = lesson_data.need_lp;
		string cost = "-" + lesson_data.need_lp;
		ctrlStagePopLabelLp.text = Sys.GetFixedString(ctrlStagePopLabelLp, new object[] { SysString.GetCommon(FixedStringAppStringCmn.ID.Lp), cost });

			// Progress marks. The learning thresholds are cumulative: learning 65 replaces the
			// last character of partner icons 01 and 02 with 1 and leaves 03 unchanged. Each
			// mission icon changes when its clear flag is 1. A null user_lesson_data leaves every
			// icon as it is.
			if(user_lesson_data != null)
			{
				if(user_lesson_data.learning >= 30)
				{
					stageObj.partnerIcon01.spriteName = endStringRemove(stageObj.partnerIcon01.spriteName, 1);
				}
				if(user_lesson_data.learning >= 60)
				{
					stageObj.partnerIcon02.spriteName = endStringRemove(stageObj.partnerIcon02.spriteName, 1);
				}
				if(user_lesson_data.learning >= 100)
				{
					stageObj.partnerIcon03.spriteName = endStringRemove(stageObj.partnerIcon03.spriteName, 1);
				}
				if(user_lesson_data.mission1_clear_flag == 1)
				{
					stageObj.missionIcon01.spriteName = endStringRemove(stageObj.missionIcon01.spriteName, 1);
				}
				if(user_lesson_data.mission2_clear_flag == 1)
				{
					stageObj.missionIcon02.spriteName = endStringRemove(stageObj.missionIcon02.spriteName, 1);
				}
				if(user_lesson_data.mission3_clear_flag == 1)
				{
					stageObj.missionIcon03.spriteName = endStringRemove(stageObj.missionIcon03.spriteName, 1);
				}
			}

			// Deck items are built only when deck data exists. unitEditEnable, lpCheck and the
			// main-button handler all index lists that are filled here.
			if(userUnitLessonData != null)//レッスンデータnullチェック
			{
				int number = userUnitLessonData.Length;
				_cardIconList = new List<List<GameObject>>();

				// One item is built from the prefab, with five CardIcon children at its link
				// points, before any cloning. Cloning afterwards means each clone carries its own
				// five icons.
				GameObject copyObj = AppUIManager.CreateInstance("Prefab/UI/LessonUnitSel/LessonUnitSel_Unit_Item", ctrlUnitCamScrollViewLinkItem, "LessonUnitSel");
				_lessonUnitItemObjList.Add(copyObj);

				GameObject icon01Obj = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon", copyObj.GetComponent<LessonUnitSelUnitItem>().chr01LinkIcon, "LessonUnitSel");
				GameObject icon02Obj = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon", copyObj.GetComponent<LessonUnitSelUnitItem>().chr02LinkIcon, "LessonUnitSel");
				GameObject icon03Obj = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon", copyObj.GetComponent<LessonUnitSelUnitItem>().chr03LinkIcon, "LessonUnitSel");
				GameObject icon04Obj = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon", copyObj.GetComponent<LessonUnitSelUnitItem>().chr04LinkIcon, "LessonUnitSel");
				GameObject icon05Obj = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon", copyObj.GetComponent<LessonUnitSelUnitItem>().chr05LinkIcon, "LessonUnitSel");

				copyObj.GetComponent<LessonUnitSelUnitItem>().cardIconList.Add(icon01Obj);
				copyObj.GetComponent<LessonUnitSelUnitItem>().cardIconList.Add(icon02Obj);
				copyObj.GetComponent<LessonUnitSelUnitItem>().cardIconList.Add(icon03Obj);
				copyObj.GetComponent<LessonUnitSelUnitItem>().cardIconList.Add(icon04Obj);
				copyObj.GetComponent<LessonUnitSelUnitItem>().cardIconList.Add(icon05Obj);

				for(int i = 1; i < number; i++)
				{
					// Each clone copies the first item, including its icon children, and takes the
					// first item's parent, local position and scale. With a single deck, no clone
					// is made.
					GameObject unitObj = (GameObject)UnityEngine.Object.Instantiate(copyObj);
					unitObj.transform.parent = copyObj.transform.parent;
					unitObj.transform.localPosition = copyObj.transform.localPosition;
					unitObj.transform.localScale = copyObj.transform.localScale;
					_lessonUnitItemObjList.Add(unitObj);
				}

				// Fills each deck item. Icon index j maps to card fields card_no_4, card_no_2,
				// card_no_1, card_no_3 and card_no_5, and the click handler passes position j + 1.
				// unitSelectActor, userUnitLessonDataUpdate and the dialog callback all use the
				// same mapping.
				for(int i = 0; i < number; i++)
				{
					// Re-read from SysUser on every pass; this loop itself only reads the decks.
					userUnitLessonData = SysUser.Instance.u_deck_lesson;
					_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().labelUnitName.text = userUnitLessonData[i].deck_name;
					_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().labelSText.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, (int)FixedStringAppStringLessonUnitSel.ID.EditTechS);

					for(int j = 0; j < 5; j++)
					{
						switch(j)
						{
							case 0:
								// A filled slot shows its card's texture, season badge and
								// intimacy gauge. An empty slot shows card id 0 with a 0/0 gauge.
								if(userUnitLessonData[i].card_no_4 != null)
								{
									UCard.UCardObject uuco = SysUser.GetCardObject((long)userUnitLessonData[i].card_no_4);
									_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>().SetTexture(uuco.card_id, true, "LessonUnitSel");
									getSeasonBadge(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>(), uuco.card_id);

									int intimacy = SysUser.GetIntimacy((long)userUnitLessonData[i].card_no_4);
									int intimacyMax = SysMaster.GetIntimacyMax_01(uuco.card_id);

									//親密度セット
									setIntimacy(_lessonUnitItemObjList[i], intimacy, intimacyMax, j);

								}
								else
								{
									_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>().SetTexture(0, true, "LessonUnitSel");
									getSeasonBadge(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>(), 0);
									
									//親密度セット
									setIntimacy(_lessonUnitItemObjList[i], 0, 0, j);
								}

								// Tapping any icon opens the actor dialog for position j + 1. The
								// icon object is passed along so the dialog callback can redraw
								// it.
								AppClickSoundEventClick.Get(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j]).onClick += delegate(GameObject go)
								{
									unitSelectActor(go, 1);
								};

								// The long-tap handler reads the deck shown at tap time
								// (_lessonUnitNumber), not deck i. It opens card details unless
								// the slot is null or holds -1.
								LongTapHelper.Get(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j]).OnLongTap = delegate()
								{
									//空セル、ヘルパーの場合は表示させない
									if((userUnitLessonData[_lessonUnitNumber - 1].card_no_4 == -1 && userUnitLessonData[_lessonUnitNumber - 1].card_no_4 != null) || userUnitLessonData[_lessonUnitNumber - 1].card_no_4 == null)
										return;

									UCard.UCardObject uuco = SysUser.GetCardObject((long)userUnitLessonData[_lessonUnitNumber - 1].card_no_4);
									createInCardDetail((long)userUnitLessonData[_lessonUnitNumber - 1].card_no_4, uuco.card_id);
								};

								break;
							case 1:
								if(userUnitLessonData[i].card_no_2 != null)
								{
									UCard.UCardObject uuco = SysUser.GetCardObject((long)userUnitLessonData[i].card_no_2);
									_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>().SetTexture(uuco.card_id, true, "LessonUnitSel");
									getSeasonBadge(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>(), uuco.card_id);

									int intimacy = SysUser.GetIntimacy((long)userUnitLessonData[i].card_no_2);
									int intimacyMax = SysMaster.GetIntimacyMax_01(uuco.card_id);

									//親密度セット
									setIntimacy(_lessonUnitItemObjList[i], intimacy, intimacyMax, j);
								}
								else
								{
									_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>().SetTexture(0, true, "LessonUnitSel");
									getSeasonBadge(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>(), 0);
									
									//親密度セット
									setIntimacy(_lessonUnitItemObjList[i], 0, 0, j);
								}

								AppClickSoundEventClick.Get(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j]).onClick += delegate(GameObject go)
								{
									unitSelectActor(go, 2);
								};

								LongTapHelper.Get(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j]).OnLongTap = delegate()
								{
									//空セル、ヘルパーの場合は表示させない
									if((userUnitLessonData[_lessonUnitNumber - 1].card_no_2 == -1 && userUnitLessonData[_lessonUnitNumber - 1].card_no_2 != null) || userUnitLessonData[_lessonUnitNumber - 1].card_no_2 == null)
										return;

									UCard.UCardObject uuco = SysUser.GetCardObject((long)userUnitLessonData[_lessonUnitNumber - 1].card_no_2);
									createInCardDetail((long)userUnitLessonData[_lessonUnitNumber - 1].card_no_2, uuco.card_id);
								};

								break;
							case 2:
								if(userUnitLessonData[i].card_no_1 != null)
								{
									UCard.UCardObject uuco = SysUser.GetCardObject((long)userUnitLessonData[i].card_no_1);
									_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>().SetTexture(uuco.card_id, true, "LessonUnitSel");
									getSeasonBadge(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>(), uuco.card_id);

									int intimacy = SysUser.GetIntimacy((long)userUnitLessonData[i].card_no_1);
									int intimacyMax = SysMaster.GetIntimacyMax_01(uuco.card_id);

									//親密度セット
									setIntimacy(_lessonUnitItemObjList[i], intimacy, intimacyMax, j);
								}
								else
								{
									_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>().SetTexture(0, true, "LessonUnitSel");
									getSeasonBadge(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>(), 0);

									//親密度セット
									setIntimacy(_lessonUnitItemObjList[i], 0, 0, j);
								}

								AppClickSoundEventClick.Get(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j]).onClick += delegate(GameObject go)
								{
									unitSelectActor(go, 3);
								};

								LongTapHelper.Get(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j]).OnLongTap = delegate()
								{
									//空セル、ヘルパーの場合は表示させない
									if((userUnitLessonData[_lessonUnitNumber - 1].card_no_1 == -1 && userUnitLessonData[_lessonUnitNumber - 1].card_no_1 != null) || userUnitLessonData[_lessonUnitNumber - 1].card_no_1 == null)
										return;

									UCard.UCardObject uuco = SysUser.GetCardObject((long)userUnitLessonData[_lessonUnitNumber - 1].card_no_1);
									createInCardDetail((long)userUnitLessonData[_lessonUnitNumber - 1].card_no_1, uuco.card_id);
								};

								break;
							case 3:
								if(userUnitLessonData[i].card_no_3 != null)
								{
									UCard.UCardObject uuco = SysUser.GetCardObject((long)userUnitLessonData[i].card_no_3);
									_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>().SetTexture(uuco.card_id, true, "LessonUnitSel");
									getSeasonBadge(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>(), uuco.card_id);

									int intimacy = SysUser.GetIntimacy((long)userUnitLessonData[i].card_no_3);
									int intimacyMax = SysMaster.GetIntimacyMax_01(uuco.card_id);

									//親密度セット
									setIntimacy(_lessonUnitItemObjList[i], intimacy, intimacyMax, j);
								}
								else
								{
									_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>().SetTexture(0, true, "LessonUnitSel");
									getSeasonBadge(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>(), 0);

									//親密度セット
									setIntimacy(_lessonUnitItemObjList[i], 0, 0, j);
								}

								AppClickSoundEventClick.Get(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j]).onClick += delegate(GameObject go)
								{
									unitSelectActor(go, 4);
								};

								LongTapHelper.Get(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j]).OnLongTap = delegate()
								{
									//空セル、ヘルパーの場合は表示させない
									if((userUnitLessonData[_lessonUnitNumber - 1].card_no_3 == -1 && userUnitLessonData[_lessonUnitNumber - 1].card_no_3 != null) || userUnitLessonData[_lessonUnitNumber - 1].card_no_3 == null)
										return;

									UCard.UCardObject uuco = SysUser.GetCardObject((long)userUnitLessonData[_lessonUnitNumber - 1].card_no_3);
									createInCardDetail((long)userUnitLessonData[_lessonUnitNumber - 1].card_no_3, uuco.card_id);
								};

								break;
							// Icon 4 is the only slot whose position number and card field agree:
							// card_no_5.
							case 4:
								if(userUnitLessonData[i].card_no_5 != null)
								{
									UCard.UCardObject uuco = SysUser.GetCardObject((long)userUnitLessonData[i].card_no_5);
									_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>().SetTexture(uuco.card_id, true, "LessonUnitSel");
									getSeasonBadge(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>(), uuco.card_id);

									int intimacy = SysUser.GetIntimacy((long)userUnitLessonData[i].card_no_5);
									int intimacyMax = SysMaster.GetIntimacyMax_01(uuco.card_id);

									//親密度セット
									setIntimacy(_lessonUnitItemObjList[i], intimacy, intimacyMax, j);
								}
								else
								{
									_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>().SetTexture(0, true, "LessonUnitSel");
									getSeasonBadge(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j].GetComponent<UICardIcon>(), 0);

									//親密度セット
									setIntimacy(_lessonUnitItemObjList[i], 0, 0, j);
								}

								AppClickSoundEventClick.Get(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j]).onClick += delegate(GameObject go)
								{
									unitSelectActor(go, 5);
								};

								LongTapHelper.Get(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList[j]).OnLongTap = delegate()
								{
									//空セル、ヘルパーの場合は表示させない
									if((userUnitLessonData[_lessonUnitNumber - 1].card_no_5 == -1 && userUnitLessonData[_lessonUnitNumber - 1].card_no_5 != null) || userUnitLessonData[_lessonUnitNumber - 1].card_no_5 == null)
										return;

									UCard.UCardObject uuco = SysUser.GetCardObject((long)userUnitLessonData[_lessonUnitNumber - 1].card_no_5);
									createInCardDetail((long)userUnitLessonData[_lessonUnitNumber - 1].card_no_5, uuco.card_id);
								};

								break;
						}
					}
					// Stores the item's own list object, so _cardIconList[d][k] and that item's
					// cardIconList[k] are the same icon.
					_cardIconList.Add(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().cardIconList);
					// A deck flagged as main becomes the starting page and shows its plate with a
					// greyed, disabled main button. If several decks are flagged, the last one
					// becomes the starting page.
					if(SysUser.Instance.u_deck_lesson[i].main_deck_flag == 1)
					{
						_lessonUnitNumber = i + 1;
						_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().ctrlMainPlate.SetActive(true);
						_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().btnMain.GetComponent<BoxCollider>().enabled = false;
						_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().btnMainBase.ApplyColorIndex = 1;
						_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().btnMainLabel.ApplyColorIndex = 1;
					}

					// Every item's main button gets this handler, but the handler acts on the deck
					// shown (_lessonUnitNumber), not on item i.
					AppClickSoundEventClick.Get(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().btnMain).onClick += delegate(GameObject go)
					{
						//メインデッキ一時解除
						int mainPlateListCnt = _mainPlateList.Count;
						int btnMainListCnt = _btnMainList.Count;
						int btnMainBaseListCnt = _btnMainBaseList.Count;
						int btnMainLabelListCnt = _btnMainLabelList.Count;
						// Clears every plate and enables every main button, then marks only the
						// current deck.
						for(int j = 0; j < mainPlateListCnt; j++)
						{
							_mainPlateList[j].SetActive(false);
						}
						for(int j = 0; j < btnMainListCnt; j++)
						{
							_btnMainList[j].GetComponent<BoxCollider>().enabled = true;
						}
						for(int j = 0; j < btnMainBaseListCnt; j++)
						{
							_btnMainBaseList[j].ApplyColorIndex = 0;
						}
						for(int j = 0; j < btnMainLabelListCnt; j++)
						{
							_btnMainLabelList[j].ApplyColorIndex = 0;
						}

						_mainPlateList[_lessonUnitNumber - 1].SetActive(true);
						_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().btnMain.GetComponent<BoxCollider>().enabled = false;
						_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().btnMainBase.ApplyColorIndex = 1;
						_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().btnMainLabel.ApplyColorIndex = 1;
						
						// Worked example: decks 1-3 with deck 2 as main and deck 3 shown. 2 is
						// added to the edit list, all flags become 0, deck 3's flag is set and 3
						// is added. The result is flags 0, 0, 1 and edits [2, 3].
						int unitNumber = userUnitLessonData.Length;
						for(int j = 0; j < unitNumber; j++)
						{
							//もしメインだったならば編集番号に登録させ、メインデッキフラグをオフにする作業に移る
							if(userUnitLessonData[j].main_deck_flag == 1 && !_deckEditNumberList.Contains(j + 1))
							{
								_deckEditNumberList.Add(j + 1);
							}
							userUnitLessonData[j].main_deck_flag = 0;
						}
						userUnitLessonData[_lessonUnitNumber - 1].main_deck_flag = 1;
						_unitLessonEditFlag = true;

						//メインにするデッキ番号が編集番号リストに入っていなかったらば入れる
						if(!_deckEditNumberList.Contains(_lessonUnitNumber))
						{
							_deckEditNumberList.Add(_lessonUnitNumber);
						}

						// Info dialog naming the new main deck. Its close button plays the out
						// animation and then destroys the dialog. _appDialog is also reused by the
						// info button.
						_appDialog = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Info, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, (int)FixedStringAppStringLessonUnitSel.ID.MainDeckTitle),
															"Prefab/UI/Dialog/DialogContS_Text",
															UIDialog.Button.S_Mi,
														    FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, (int)FixedStringAppStringCmn.ID.Btn_Close),
														    delegate(GameObject obj)
														    {
																_appDialog.Out(delegate(GameObject obj_2)
																{
																	UnityEngine.Object.Destroy(_appDialog.gameObject);
																}, null);
															},
														    App.UI.Overlay, "LessonUnitSel");
						_appDialog.ui.GetComponent<UIDialogText>().label.text = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, (int)FixedStringAppStringLessonUnitSel.ID.LessonMainDeckTx),
																							  userUnitLessonData[_lessonUnitNumber - 1].deck_name);
						// The dialog's label text is filled in before In shows it.
						_appDialog.In(delegate(GameObject obj)
						              {}, null);
					};

					_mainPlateList.Add(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().ctrlMainPlate);
					_btnMainList.Add(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().btnMain);
					_btnMainBaseList.Add(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().btnMainBase);
					_btnMainLabelList.Add(_lessonUnitItemObjList[i].GetComponent<LessonUnitSelUnitItem>().btnMainLabel);
				}
			}

			// The page index is stored as the deck number directly, so pages must be numbered from
			// 1, matching StartAnimation's Refresh argument. The start and main buttons are then
			// re-evaluated for that deck.
			uiScrollViewCamera.pageChangeCallBack += delegate(int index)
			{
				_lessonUnitNumber = index;
				unitEditEnable();
			};

			// Opens the mission info dialog for this program and lesson.
			// LessonDialogMissionInfo.Init fills it after In is called.
			AppClickSoundEventClick.Get(stageObj.btnInfo).onClick += delegate(GameObject go)
			{
				_appDialog = UIDialogManager.Create(UIDialog.Window.Large, UIDialog.Icon.Caution,
				                                    FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, (int)FixedStringAppStringLessonMain.ID.StagePopTitle),
				                                    "Prefab/UI/LessonUnitSel/DialogContL_MissionInfo",
				                                    UIDialog.Button.S_Mi,
				                                    FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, (int)FixedStringAppStringCmn.ID.Detail),
				                                    delegate(GameObject obj)
				                                    {
															_appDialog.Out(delegate(GameObject obj_2)
															{
																UnityEngine.Object.Destroy(_appDialog.gameObject);
															}, null);
				                                    },
				                                    App.UI.Overlay, "LessonUnitSel");
					//なぜか表示が見えた状態になつていたので、
					//ウィンドウが生成された時に最初にotして
					//生成されるまで待つようにした
					_appDialog.gameObject.SetActive(false);
					_appDialog.In(delegate(GameObject obj)
					{}, null);
					_appDialog.ui.gameObject.GetComponent<LessonDialogMissionInfo>().Init(AppScene<AppSceneLessonUnitSel>.Instance.programId, AppScene<AppSceneLessonUnitSel>.Instance.lessonId); 
			};

			// Only EventOuting has a partner button. Its dialog is created on the first tap and
			// shown again on later taps.
			if(stageObj.partnerBtnInfo != null)
			{
				AppClickSoundEventClick.Get(stageObj.partnerBtnInfo).onClick += delegate(GameObject go)
				{
					if(m_partnerDialog == null)
					{
						m_partnerDialog = UIDialogManager.CreateLessonPartner(App.UI.Front, "LessonUnitSel");
					}
					m_partnerDialog.In(AppScene<AppSceneLessonUnitSel>.Instance.programId, AppScene<AppSceneLessonUnitSel>.Instance.lessonId);
				};
			}
	
			// The start handler checks LP itself, because unitEditEnable can enable the button
			// without looking at LP.
			AppClickSoundEventOk.Get(ctrlStageBtnStart).onClick += delegate(GameObject go)
			{
				int mainflag = SysUser.Instance.main_tutorial_id;
				if(mainflag == (int)TutorialMainID.ToLesson)
				{
					MonoSingleton<TutorialMainManager>.Instance.OffCursor();
					MonoSingleton<TutorialMainManager>.Instance.OffFilter();
				}
				// With enough LP, marks the start and lets unitLessonEdit save edits and request
				// the lesson. With a cost of 10, Lp 12 passes and Lp 9 opens the recovery dialog.
				if(AppUser.Lp - _needLp >= 0)
				{
					_startLessonFlag = true;
					StartCoroutine(unitLessonEdit());
				}
				else
				{
					// The recovery dialog is created once, hidden and reused. After a recovery,
					// OnRefreshCallBack calls lessonStart, which checks LP again.
					if(m_uiDialog_LP == null)
					{
						m_uiDialog_LP = UIDialogManager.CreateRecoverLP(delegate()
						{}, App.UI.Front, "LessonUnitSel");
						m_uiDialog_LP.gameObject.SetActive(false);
					}

					m_uiDialog_LP.In(null, null);

					MonoSingleton<UIDialogRecoverManager>.Instance.OnRefreshCallBack = delegate()
					{
						lessonStart();
					};
				}
			};

			// setBeginDelegate runs unitLessonEdit, which leaves through outAnimation unless a
			// start was requested. The page-top button also leaves through outAnimation and then
			// moves to Acting_Main.
			MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(setBeginDelegate);
			MonoSingleton<StaticMenu>.Instance.SetPageTop(delegate()
			{
				outAnimation(delegate()
				{
					AppSceneManager.Next(AppScreen.ScreenType.Acting_Main);
				});
			});
		}

	/// <summary>
	/// Retry after LP recovery. If LP is still short, nothing happens and the start button can be
	/// tapped again.
	/// </summary>
	void lessonStart()
	{
		if(AppUser.Lp - _needLp >= 0)
		{
			_startLessonFlag = true;
			StartCoroutine(unitLessonEdit());
		}
	}

	/// <summary>
	/// Shows the season badge for one card and returns it. The Lesson-filtered boost list is
	/// scanned only during a petit event; the last entry for this card with type BestSeasonLesson
	/// or PutiSeasonLesson decides, and other types are ignored. With no petit event it returns
	/// None without touching the icon, so any badge already set stays.
	/// </summary>
	private UICardIcon.SeasonBadge getSeasonBadge(UICardIcon uiCardIcon, int cardId_)
	{
		// The master boost list is copied first, so the filter works on a copy rather than on
		// SysMaster's own list.
		List<MEventBoostCard.MEventBoostCardObject> boostList = new List<MEventBoostCard.MEventBoostCardObject>();
		boostList.AddRange(SysMaster.Instance.m_event_boost_card);

		//ラウンドメダルクエストボーナスリスト
		boostList = SysMaster.GetUnitTypeBoostObjList(Sys.UnitType.Lesson, boostList);

		UICardIcon.SeasonBadge res = UICardIcon.SeasonBadge.None;
		MEvent.MEventObject petitObj = SysMaster.GetPetitEventObject();

		if(petitObj == null)
		{
			return res;
		}

		int num = boostList.Count;

		//判別処理
		for(int i = 0; i < num; i++)
		{
			// The loop does not stop at a match. For example, entries for this card with types
			// BestSeasonLesson and then PutiSeasonLesson give PutiSeasonLesson.
			if(boostList[i].card_id != cardId_)
				continue;
			
			switch((UICardIcon.SeasonBadge)boostList[i].boost_type)
			{
				case UICardIcon.SeasonBadge.BestSeasonLesson:
					res = UICardIcon.SeasonBadge.BestSeasonLesson;
					break;
				case UICardIcon.SeasonBadge.PutiSeasonLesson:
					res = UICardIcon.SeasonBadge.PutiSeasonLesson;
					break;
			}
		}

		// The badge is set in every case but shown only when it is not None; None hides it.
		uiCardIcon.SetSeasonBadge(res);
		if(res != UICardIcon.SeasonBadge.None)
		{
			uiCardIcon.EnableSeasonBadge(true);
		}
		else
		{
			uiCardIcon.EnableSeasonBadge(false);
		}
		return res;
	}

	/// <summary>
	/// Applies the same badge rule as getSeasonBadge but draws no icon; the result is passed to the
	/// card detail dialog. Outside a petit event it passes None.
	/// </summary>
	private void createInCardDetail(long card_no, int cardId_)
	{
		List<MEventBoostCard.MEventBoostCardObject> boostList = new List<MEventBoostCard.MEventBoostCardObject>();
		boostList.AddRange(SysMaster.Instance.m_event_boost_card);

		//ラウンドメダルクエストボーナスリスト
		boostList = SysMaster.GetUnitTypeBoostObjList(Sys.UnitType.Lesson, boostList);

		UICardIcon.SeasonBadge res = UICardIcon.SeasonBadge.None;
		MEvent.MEventObject petitObj = SysMaster.GetPetitEventObject();

		if(petitObj != null)
		{
			int num = boostList.Count;
			
			//判別処理
			for(int i = 0; i < num; i++)
			{
				if(boostList[i].card_id != cardId_)
					continue;
				
				switch((UICardIcon.SeasonBadge)boostList[i].boost_type)
				{
					case UICardIcon.SeasonBadge.BestSeasonLesson:
						res = UICardIcon.SeasonBadge.BestSeasonLesson;
						break;
					case UICardIcon.SeasonBadge.PutiSeasonLesson:
						res = UICardIcon.SeasonBadge.PutiSeasonLesson;
						break;
				}
			}
		}

		StaticDialog.CardDetail_InUserCard(card_no, null, null, null, res);
	}

	/// <summary>
	/// Holds the start button greyed out and disabled while LP is below the cost. The loop checks
	/// again every frame, so an LP recovery reopens the button, if the shown team is full, without
	/// other triggers.
	/// </summary>
	IEnumerator lpCheck()
	{
		// Greys the button in the same frame the coroutine starts, so the button cannot be tapped
		// before the LP comparison runs.
		ctrlStageBtnStart.GetComponent<BoxCollider>().enabled = false;
		ctrlStageBtnStartLabel.ApplyColorIndex = 1;
		ctrlStageBtnStartBase.ApplyColorIndex = 1;
		yield return null;
		while(AppUser.Lp < _needLp)
		{
			yield return null;
		}
		// Runs once: the coroutine then ends, so a later LP drop is caught only by the start
		// handler's own check. unitEditEnable still keeps the button off if the shown deck has an
		// empty slot.
		unitEditEnable();
		yield return null;
	}

	/// <summary>
	/// Must run after MainInit. It scrolls to _lessonUnitNumber, which MainInit sets to the main
	/// deck, and plays both In animations.
	/// </summary>
	public void StartAnimation()
	{
		uiScrollViewCamera.Refresh(_lessonUnitNumber);

		AnimatorHelper.Get(ctrlUnitAnimation).Play("In");
		AnimatorHelper.Get(ctrlStageAnimation).Play("In", delegate(GameObject go)
		{
			// Counterpart of the AppUICollider.On calls in setBeginDelegate and outAnimation. It
			// runs only once the stage In animation has finished.
			AppUICollider.Off();

			int mainflag = SysUser.Instance.main_tutorial_id;
			// During the ToLesson tutorial step, shows the navigation, after which naviDelegate
			// shows the LessonStart cursor.
			if(mainflag == (int)TutorialMainID.ToLesson)
			{
				MonoSingleton<TutorialMainManager>.Instance.InNavi(mainflag,naviDelegate);
			}
		});
	}

	void naviDelegate()
	{
		MonoSingleton<TutorialMainManager>.Instance.InCursor(TutorialMainDef.CursorType.LessonStart);
	}

	/// <summary>
	/// Called through StaticMenu.SetBeginDelegate. When no start was requested, it ends in
	/// outAnimation, which restores the snapshot.
	/// </summary>
	void setBeginDelegate()
	{
		AppUICollider.On();
		StartCoroutine(unitLessonEdit());
	}

	/// <summary>
	/// Leaves the screen. Unless a lesson is starting, it writes the MainInit snapshot back into
	/// SysUser.Instance.u_deck_lesson, undoing card and main-deck changes made here. When the stage
	/// Out animation ends, it stops the basic BGM cue sheet if one is loaded, finishes the static
	/// menu and calls finishDel.
	/// </summary>
	void outAnimation(System.Action finishDel = null)
	{
		AppUICollider.On();
		if(!_startLessonFlag)
		{
			int len = SysUser.Instance.u_deck_lesson.Length;
			for(int i = 0; i < len; i++)
			{
				// Keep-list order follows card_no_1..card_no_5, while icons use 4, 2, 1, 3, 5. So
				// index 3 here is card_no_4, the field shown by icon 0.
				SysUser.Instance.u_deck_lesson[i].card_no_1 = userUnitLessonDataKeepList[i][0];
				SysUser.Instance.u_deck_lesson[i].card_no_2 = userUnitLessonDataKeepList[i][1];
				SysUser.Instance.u_deck_lesson[i].card_no_3 = userUnitLessonDataKeepList[i][2];
				SysUser.Instance.u_deck_lesson[i].card_no_4 = userUnitLessonDataKeepList[i][3];
				SysUser.Instance.u_deck_lesson[i].card_no_5 = userUnitLessonDataKeepList[i][4];
				SysUser.Instance.u_deck_lesson[i].main_deck_flag = userUnitMainDeckFlagKeepList[i];
			}
		}

		AnimatorHelper.Get(ctrlUnitAnimation).Play("Out");
		AnimatorHelper.Get(ctrlStageAnimation).Play("Out", delegate(GameObject go)
		{
			SysSound.CueSheetInfo info = SysSound.GetBasicBgm();
			AppCueSheet cue = AppCueSheetManager.Instance.getCueSheet(info.cueSheetName);

			if(cue != null)
			{
				cue.stop();
			}

			StaticMenu.Instance.Finish();
			if(finishDel != null)
			{
				finishDel();
			}
		});
	}

	/// <summary>
	/// Opens the actor dialog for one slot of the current deck. The dialog is created once, and its
	/// callback reads fields rather than these arguments. _selectObj, cardNo and
	/// _lessonPositionNumber must therefore be set, as below, before each In.
	/// </summary>
	private void unitSelectActor(GameObject obj_, int positionNumber_)
	{
		//アクター選択画面生成
		if(_uiDialog_selectAct == null)
		{
			_uiDialog_selectAct = UIDialogManager.CreateSelectActor(delegate(long selectCardId)
			{
				// The callback works on the deck shown when the card was chosen, and any selection
				// counts as an edit.
				_unitLessonEditFlag = true;
				// A result other than -1 is used as an icon index in this deck. That slot receives
				// the tapped slot's previous card (cardNo), or becomes empty when cardNo is -1.
				// Example: the tapped slot held card 500 and the result is 2, so icon 2 shows card
				// 500 and card_no_1 becomes 500.
				int cardIconIndex = SysUser.SumUnitCardCheck(selectCardId, Sys.UnitType.Lesson, _lessonUnitNumber);

				//ここで既にセットされているカードか判定
				if(cardIconIndex != -1)
				{
					UCard.UCardObject data = SysUser.GetCardObject(cardNo);
					if(data != null)
					{
						_cardIconList[_lessonUnitNumber - 1][cardIconIndex].GetComponent<UICardIcon>().SetTexture(data.card_id, true, "LessonUnitSel");
						getSeasonBadge(_cardIconList[_lessonUnitNumber - 1][cardIconIndex].GetComponent<UICardIcon>(), data.card_id);
						setIntinityState(cardNo, data.card_id, cardIconIndex);
					}
					else
					{
						// When no card object is found for cardNo, the icon shows id -1 and the
						// gauge is cleared.
						_cardIconList[_lessonUnitNumber - 1][cardIconIndex].GetComponent<UICardIcon>().SetTexture(-1, true, "LessonUnitSel");
						getSeasonBadge(_cardIconList[_lessonUnitNumber - 1][cardIconIndex].GetComponent<UICardIcon>(), 0);
						setIntinityState(cardNo, -1, cardIconIndex);
					}
					// cardIconIndex uses icon order, so 0..4 map to card_no_4, card_no_2,
					// card_no_1, card_no_3 and card_no_5. A cardNo of -1 is stored as null.
					switch(cardIconIndex)
					{
						case 0:
							if(cardNo == -1)
							{
								userUnitLessonData[_lessonUnitNumber - 1].card_no_4 = null;
							}
							else
							{
								userUnitLessonData[_lessonUnitNumber - 1].card_no_4 = cardNo;
							}
							break;
						case 1:
							if(cardNo == -1)
							{
								userUnitLessonData[_lessonUnitNumber - 1].card_no_2 = null;
							}
							else
							{
								userUnitLessonData[_lessonUnitNumber - 1].card_no_2 = cardNo;
							}
							break;
						case 2:
							if(cardNo == -1)
							{
								userUnitLessonData[_lessonUnitNumber - 1].card_no_1 = null;
							}
							else
							{
								userUnitLessonData[_lessonUnitNumber - 1].card_no_1 = cardNo;
							}
							break;
						case 3:
							if(cardNo == -1)
							{
								userUnitLessonData[_lessonUnitNumber - 1].card_no_3 = null;
							}
							else
							{
								userUnitLessonData[_lessonUnitNumber - 1].card_no_3 = cardNo;
							}
							break;
						case 4:
							if(cardNo == -1)
							{
								userUnitLessonData[_lessonUnitNumber - 1].card_no_5 = null;
							}
							else
							{
								userUnitLessonData[_lessonUnitNumber - 1].card_no_5 = cardNo;
							}
							break;
					}
				}

				// The tapped icon then shows the chosen card. If no card object is found, it shows
				// -1 and selectCardId is still stored; unitEditEnable treats a stored -1 as empty.
				UCard.UCardObject data_2 = SysUser.GetCardObject(selectCardId);
				if(data_2 != null)
				{
					_selectObj.GetComponent<UICardIcon>().SetTexture(data_2.card_id, true, "LessonUnitSel");
					getSeasonBadge(_selectObj.GetComponent<UICardIcon>(), data_2.card_id);
					setIntinityState(data_2.card_no, data_2.card_id, _lessonPositionNumber - 1);
				}
				else
				{
					_selectObj.GetComponent<UICardIcon>().SetTexture(-1, true, "LessonUnitSel");
					getSeasonBadge(_selectObj.GetComponent<UICardIcon>(), 0);
					setIntinityState(selectCardId, -1, _lessonPositionNumber - 1);
				}

				// Writes selectCardId into the field for _lessonPositionNumber, re-evaluates the
				// buttons and records the deck as edited, once only.
				userUnitLessonDataUpdate(selectCardId);
				unitEditEnable();
				if(!_deckEditNumberList.Contains(_lessonUnitNumber))
				{
					_deckEditNumberList.Add(_lessonUnitNumber);
				}
			}, delegate()
			{
			}, App.UI.Front, "LessonUnitSel");
			_uiDialog_selectAct.gameObject.SetActive(false);
		}

		//ボタンからカードNoを取得＆アクティブなパネルを格納 
		_selectObj = obj_;
		// Position 1..5 maps to card_no_4, card_no_2, card_no_1, card_no_3 and card_no_5, matching
		// the icon order built in MainInit. An empty slot records cardNo as -1.
		switch(positionNumber_)
		{
			case 1:
				if(userUnitLessonData[_lessonUnitNumber - 1].card_no_4 != null)
				{
					// The nullable value is read only after its null check, so the cast here
					// always has a value.
					cardNo = (long)userUnitLessonData[_lessonUnitNumber - 1].card_no_4;
				}
				else
				{
					cardNo = -1;
				}
				_lessonPositionNumber = positionNumber_;
				break;

			case 2:
				if(userUnitLessonData[_lessonUnitNumber - 1].card_no_2 != null)
				{
					cardNo = (long)userUnitLessonData[_lessonUnitNumber - 1].card_no_2;
				}
				else
				{
					cardNo = -1;
				}
				_lessonPositionNumber = positionNumber_;
				break;

			case 3:
				if(userUnitLessonData[_lessonUnitNumber - 1].card_no_1 != null)
				{
					cardNo = (long)userUnitLessonData[_lessonUnitNumber - 1].card_no_1;
				}
				else
				{
					cardNo = -1;
				}
				_lessonPositionNumber = positionNumber_;
				break;

			case 4:
				if(userUnitLessonData[_lessonUnitNumber - 1].card_no_3 != null)
				{
					cardNo = (long)userUnitLessonData[_lessonUnitNumber - 1].card_no_3;
				}
				else
				{
					cardNo = -1;
				}
				_lessonPositionNumber = positionNumber_;
				break;
			case 5:
				if(userUnitLessonData[_lessonUnitNumber - 1].card_no_5 != null)
				{
					cardNo = (long)userUnitLessonData[_lessonUnitNumber - 1].card_no_5;
				}
				else
				{
					cardNo = -1;
				}
				_lessonPositionNumber = positionNumber_;
				break;
		}

		// アクター選択画面表示
		//バフバッチ化
		List<MEventBoostCard.MEventBoostCardObject> boostList = new List<MEventBoostCard.MEventBoostCardObject>();
		// Boost cards are passed only during a petit event; otherwise the dialog gets an empty
		// list.
		MEvent.MEventObject petitObj = SysMaster.GetPetitEventObject();
		if(petitObj != null)
		{
			boostList.AddRange(SysMaster.Instance.m_event_boost_card);
			//ラウンドメダルクエストボーナスリスト
			boostList = SysMaster.GetUnitTypeBoostObjList(Sys.UnitType.Lesson, boostList);
		}

		// Opens with the slot's current card (or -1), the Lesson unit type and the current deck
		// number.
		_uiDialog_selectAct.In(cardNo, Sys.UnitType.Lesson, _lessonUnitNumber, null, null, false, boostList);
	}

	/// <summary>
	/// Redraws one intimacy gauge on the current deck's item, looking up the values itself. Number_
	/// is the icon index, and gauges chr01..chr05 belong to icons 0..4.
	/// </summary>
	private void setIntinityState(long cardNo_, int cardId_, int Number_)
	{
		int intimacy = 0;
		int intimacyMax = 0;
		//-1の場合は空セル、-2はヘルパー
		if(cardNo_ >= 0 || cardId_ != -1)
		{
			intimacy = SysUser.GetIntimacy(cardNo_);
			intimacyMax = SysMaster.GetIntimacyMax_01(cardId_);
		}
		switch(Number_)
		{
			case 0:
				SysUser.SetIntimacy(
							intimacy,
							intimacyMax,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr01CtrlGauge01,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr01CtrlGauge02,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr01CtrlGauge03,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr01CtrlGaugeBase01,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr01CtrlGaugeBase02,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr01CtrlGaugeBase03,
							true);
				_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr01CtrlGaugeLabelNum.text = intimacy + "/" + intimacyMax;
				break;
			case 1:
				SysUser.SetIntimacy(
							intimacy,
							intimacyMax,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr02CtrlGauge01,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr02CtrlGauge02,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr02CtrlGauge03,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr02CtrlGaugeBase01,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr02CtrlGaugeBase02,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr02CtrlGaugeBase03,
							true);
				_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr02CtrlGaugeLabelNum.text = intimacy + "/" + intimacyMax;
				break;
			case 2:
				SysUser.SetIntimacy(
							intimacy,
							intimacyMax,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr03CtrlGauge01,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr03CtrlGauge02,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr03CtrlGauge03,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr03CtrlGaugeBase01,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr03CtrlGaugeBase02,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr03CtrlGaugeBase03,
							true);
				_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr03CtrlGaugeLabelNum.text = intimacy + "/" + intimacyMax;
				break;
			case 3:
				SysUser.SetIntimacy(
							intimacy,
							intimacyMax,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr04CtrlGauge01,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr04CtrlGauge02,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr04CtrlGauge03,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr04CtrlGaugeBase01,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr04CtrlGaugeBase02,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr04CtrlGaugeBase03,
							true);
				_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr04CtrlGaugeLabelNum.text = intimacy + "/" + intimacyMax;
				break;
			case 4:
				SysUser.SetIntimacy(
							intimacy,
							intimacyMax,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr05CtrlGauge01,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr05CtrlGauge02,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr05CtrlGauge03,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr05CtrlGaugeBase01,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr05CtrlGaugeBase02,
							_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr05CtrlGaugeBase03,
							true);
				_lessonUnitItemObjList[_lessonUnitNumber - 1].GetComponent<LessonUnitSelUnitItem>().chr05CtrlGaugeLabelNum.text = intimacy + "/" + intimacyMax;
				break;
		}
	}

	/// <summary>
	/// Draws gauges the same way as setIntinityState, but for a given item with given values.
	/// MainInit uses it while building items, before the current deck matters.
	/// </summary>
	private void setIntimacy(GameObject gameobj_, int intimacy_, int intimacyMax_, int switch_)
	{
		switch(switch_)
		{
			case 0:
				SysUser.SetIntimacy(
							intimacy_,
							intimacyMax_,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr01CtrlGauge01,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr01CtrlGauge02,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr01CtrlGauge03,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr01CtrlGaugeBase01,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr01CtrlGaugeBase02,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr01CtrlGaugeBase03,
							true);
				gameobj_.GetComponent<LessonUnitSelUnitItem>().chr01CtrlGaugeLabelNum.text = intimacy_ + "/" + intimacyMax_;
				break;
			case 1:
				SysUser.SetIntimacy(
							intimacy_,
							intimacyMax_,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr02CtrlGauge01,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr02CtrlGauge02,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr02CtrlGauge03,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr02CtrlGaugeBase01,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr02CtrlGaugeBase02,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr02CtrlGaugeBase03,
							true);
				gameobj_.GetComponent<LessonUnitSelUnitItem>().chr02CtrlGaugeLabelNum.text = intimacy_ + "/" + intimacyMax_;
				break;
			case 2:
				SysUser.SetIntimacy(
							intimacy_,
							intimacyMax_,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr03CtrlGauge01,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr03CtrlGauge02,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr03CtrlGauge03,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr03CtrlGaugeBase01,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr03CtrlGaugeBase02,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr03CtrlGaugeBase03,
							true);
				gameobj_.GetComponent<LessonUnitSelUnitItem>().chr03CtrlGaugeLabelNum.text = intimacy_ + "/" + intimacyMax_;
				break;
			case 3:
				SysUser.SetIntimacy(
							intimacy_,
							intimacyMax_,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr04CtrlGauge01,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr04CtrlGauge02,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr04CtrlGauge03,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr04CtrlGaugeBase01,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr04CtrlGaugeBase02,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr04CtrlGaugeBase03,
							true);
				gameobj_.GetComponent<LessonUnitSelUnitItem>().chr04CtrlGaugeLabelNum.text = intimacy_ + "/" + intimacyMax_;
				break;
			case 4:
				SysUser.SetIntimacy(
							intimacy_,
							intimacyMax_,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr05CtrlGauge01,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr05CtrlGauge02,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr05CtrlGauge03,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr05CtrlGaugeBase01,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr05CtrlGaugeBase02,
							gameobj_.GetComponent<LessonUnitSelUnitItem>().chr05CtrlGaugeBase03,
							true);
				gameobj_.GetComponent<LessonUnitSelUnitItem>().chr05CtrlGaugeLabelNum.text = intimacy_ + "/" + intimacyMax_;
				break;
		}
	}

	/// <summary>
	/// Sets the start button and the current deck's main button. Any empty slot, null or -1, greys
	/// both. A full deck enables start, and enables the main button too unless the deck is already
	/// main. LP is not considered here.
	/// </summary>
	private void unitEditEnable()
	{
		// Example: cards 11, 12, 13, null and 15 grey both buttons; replacing the null with 14
		// enables start.
		if(userUnitLessonData[_lessonUnitNumber - 1].card_no_1 == null || 
			userUnitLessonData[_lessonUnitNumber - 1].card_no_2 == null || 
			userUnitLessonData[_lessonUnitNumber - 1].card_no_3 == null || 
			userUnitLessonData[_lessonUnitNumber - 1].card_no_4 == null || 
			userUnitLessonData[_lessonUnitNumber - 1].card_no_5 == null || 
			userUnitLessonData[_lessonUnitNumber - 1].card_no_1 == -1 ||
			userUnitLessonData[_lessonUnitNumber - 1].card_no_2 == -1 ||
			userUnitLessonData[_lessonUnitNumber - 1].card_no_3 == -1 ||
			userUnitLessonData[_lessonUnitNumber - 1].card_no_4 == -1 ||
			userUnitLessonData[_lessonUnitNumber - 1].card_no_5 == -1
			)
		{
			ctrlStageBtnStart.GetComponent<BoxCollider>().enabled = false;
			ctrlStageBtnStartLabel.ApplyColorIndex = 1;
			ctrlStageBtnStartBase.ApplyColorIndex = 1;
			// _btnMainList is indexed by deck, so this needs the deck items built in MainInit.
			_btnMainList[_lessonUnitNumber - 1].GetComponent<BoxCollider>().enabled = false;
			_btnMainBaseList[_lessonUnitNumber - 1].ApplyColorIndex = 1;
			_btnMainLabelList[_lessonUnitNumber - 1].ApplyColorIndex = 1;
		}
		else
		{
			ctrlStageBtnStart.GetComponent<BoxCollider>().enabled = true;
			ctrlStageBtnStartLabel.ApplyColorIndex = 0;
			ctrlStageBtnStartBase.ApplyColorIndex = 0;
			// A main deck keeps its main button greyed, as set in MainInit or by the main-button
			// handler.
			if(userUnitLessonData[_lessonUnitNumber - 1].main_deck_flag == 0)
			{
				_btnMainList[_lessonUnitNumber - 1].GetComponent<BoxCollider>().enabled = true;
				_btnMainBaseList[_lessonUnitNumber - 1].ApplyColorIndex = 0;
				_btnMainLabelList[_lessonUnitNumber - 1].ApplyColorIndex = 0;
			}
		}
	}

	/// <summary>
	/// Stores the chosen card in the current deck at the slot for _lessonPositionNumber, using the
	/// same 4, 2, 1, 3, 5 field order. A position outside 1..5 changes nothing.
	/// </summary>
	void userUnitLessonDataUpdate(long selectCardId_)
	{
		switch(_lessonPositionNumber)
		{
			case 1:
				userUnitLessonData[_lessonUnitNumber - 1].card_no_4 = selectCardId_;
				// Every case writes the whole deck array back to SysUser, not just the changed
				// deck.
				SysUser.Instance.u_deck_lesson = userUnitLessonData;
				break;
			case 2:
				userUnitLessonData[_lessonUnitNumber - 1].card_no_2 = selectCardId_;
				SysUser.Instance.u_deck_lesson = userUnitLessonData;
				break;
			case 3:
				userUnitLessonData[_lessonUnitNumber - 1].card_no_1 = selectCardId_;
				SysUser.Instance.u_deck_lesson = userUnitLessonData;
				break;
			case 4:
				userUnitLessonData[_lessonUnitNumber - 1].card_no_3 = selectCardId_;
				SysUser.Instance.u_deck_lesson = userUnitLessonData;
				break;
			case 5:
				userUnitLessonData[_lessonUnitNumber - 1].card_no_5 = selectCardId_;
				SysUser.Instance.u_deck_lesson = userUnitLessonData;
				break;
		}
	}

	/// <summary>
	/// Starts the lesson when _startLessonFlag is set and otherwise leaves via outAnimation.
	/// Starting first sends the edited deck numbers if anything changed and waits frame by frame
	/// for the reply. In the ToLesson tutorial step it then moves the tutorial to ToMainLimitStart
	/// before requesting the lesson; otherwise it requests the lesson directly. A successful start
	/// moves to the lesson game scene and refreshes the user status.
	/// </summary>
	IEnumerator unitLessonEdit()
	{
		if(_startLessonFlag)
		{
			bool wait = true;
			bool editOk = true;

			//もしチーム編成に編集点があれば編成用API、なければスキップ
			if(_unitLessonEditFlag)
			{
				// Sends only the deck numbers in _deckEditNumberList. The callback ends the wait
				// on both success and failure.
				SysRequestUnit.DeckLesson(_deckEditNumberList,
					delegate (Comm.Api.enStatusCode statusCode) {
						if(statusCode == Comm.Api.enStatusCode.OK) {
							wait = false;
						}
						else {
							DialogNetworkError.OpenTop(statusCode);
							// editOk is cleared before wait, so the coroutine sees the failure
							// when it resumes.
							editOk = false;
							wait = false;
						}
					}
				);
			}
			else
			{
				wait = false;
			}

			// Polls each frame until the callback clears wait.
			while(wait)
			{
				yield return null;
			}

			// A failed deck save shows the network error and clears _startLessonFlag. The next tap
			// or leave then behaves as if no start had been requested.
			if(!editOk)
			{
				_startLessonFlag = false;
				yield break;
			}

			//チュートリアル処理
			int mainflag = SysUser.Instance.main_tutorial_id;
			// The tutorial step is read at start time, and only ToLesson takes the two-request
			// path.
			if(mainflag == (int)TutorialMainID.ToLesson)
			{
				// The lesson request is nested in the tutorial callback, so it is sent only after
				// the tutorial step has been saved.
				SysRequestTutorial.SetMainTutorialID(
					(int)TutorialMainID.ToMainLimitStart,
					delegate(Comm.Api.enStatusCode statusCode)
					{
						if(statusCode == Comm.Api.enStatusCode.OK) {
							// _lessonUnitNumber is sent as the deck to use, so the lesson runs
							// with the deck shown, which is not necessarily the main deck.
							SysRequestLesson.Start(
										AppScene<AppSceneLessonUnitSel>.Instance.programId, 
										AppScene<AppSceneLessonUnitSel>.Instance.lessonId,
										_lessonUnitNumber,
										delegate (Comm.Api.enStatusCode statusCode2) {
											if(statusCode2 == Comm.Api.enStatusCode.OK) {
												string battleHashId = Comm.ApiCommManager.Instance.DataStoreReader.LessonStart.body.hash;
												KeyValuePair<string, object>[] param = new KeyValuePair<string, object>[]{new KeyValuePair<string, object>("program_id", AppScene<AppSceneLessonUnitSel>.Instance.programId), new KeyValuePair<string, object>("lesson_id", AppScene<AppSceneLessonUnitSel>.Instance.lessonId)};
												// The next scene gets program_id and lesson_id as
												// parameters. A failed request only shows the
												// network error dialog.
												AppSceneManager.Next(AppScreen.ScreenType.Acting_Lesson_Game, param);
												MonoSingleton<AppUser>.Instance.RefreshStatus();
											} 
											else {
												DialogNetworkError.OpenTop(statusCode2);
											} 
										}
							);
						} 
						else {
							DialogNetworkError.OpenTop(statusCode);
						}
					}
				);
			}
			else
			{
				SysRequestLesson.Start(
						AppScene<AppSceneLessonUnitSel>.Instance.programId, 
						AppScene<AppSceneLessonUnitSel>.Instance.lessonId,
						_lessonUnitNumber,
						delegate (Comm.Api.enStatusCode statusCode) {
							if(statusCode == Comm.Api.enStatusCode.OK) {
								string battleHashId = Comm.ApiCommManager.Instance.DataStoreReader.LessonStart.body.hash;
								KeyValuePair<string, object>[] param = new KeyValuePair<string, object>[]{new KeyValuePair<string, object>("program_id", AppScene<AppSceneLessonUnitSel>.Instance.programId), new KeyValuePair<string, object>("lesson_id", AppScene<AppSceneLessonUnitSel>.Instance.lessonId)};
								AppSceneManager.Next(AppScreen.ScreenType.Acting_Lesson_Game, param);
								MonoSingleton<AppUser>.Instance.RefreshStatus();
							} 
							else {
								DialogNetworkError.OpenTop(statusCode);
							} 
						}
				);
			}
		}
		else
		{
			outAnimation();
		}
	}

	/// <summary>
	/// Widget references for one program type. MainInit fills them so the rest of MainInit can fill
	/// the stage panel without branching on type again; fields a type does not use stay null.
	/// </summary>
	class StageInfoObj
	{
		public GameObject btnInfo;
		public GameObject partnerBtnInfo;
		public UITexture imgChr01;
		public UITexture imgChr02;
		public UISprite partnerClassIcon;
		public UISprite partnerIcon01;
		public UISprite partnerIcon02;
		public UISprite partnerIcon03;
		public UILabel partnerChrName01;
		public UILabel partnerChrName02;
		public UILabel partnerTeamName;
		public UISprite missionIcon01;
		public UISprite missionIcon02;
		public UISprite missionIcon03;
	}
}
