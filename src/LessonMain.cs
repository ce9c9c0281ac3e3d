/*
 * Runs the main screen of a lesson scene. Unity's Start calls lessonInit, which reads master and
 * user data, fills the title, start and memo labels, wires the background tap, the auto-scroll
 * button and the menu button, builds the digit-sprite lists, sets up the gauges and picks the
 * heroine number. It then starts either the first-time animation or the resume animation. The
 * callbacks mostly set shared fields such as _tapFlag, _autoScrollFlag and _logScrollStopFlag. The
 * menu opens a first dialog in _appDialog, and its choices open a confirmation dialog in
 * _app2ndDialog. Small helpers swap the last digit of a sprite name, spread a number over digit
 * sprites, fade sprite alpha one step per frame and build graffiti image paths.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;
using System.Linq;
using PrideRia;

public partial class LessonMain : MonoBehaviour
{
	// アニメーション
	public GameObject ctrlTitleAnimation;
	public UILabel ctrlTitleLabelTitle;
	public GameObject ctrlInfoAnimation;
	public UISprite ctrlInfoLessonNum1;
	public UISprite ctrlInfoLessonNum2;
	public UISprite ctrlInfoExpNum1;
	public UISprite ctrlInfoExpNum2;
	public UISprite ctrlInfoExpNum3;
	public GameObject ctrlInfoCtrlExpGauge;
	public GameObject ctrlInfoCtrlTensionAnimation;
	public GameObject ctrlInfoCtrlTensionGauge01Animation;
	public GameObject ctrlInfoCtrlTensionGauge02Animation;
	public GameObject ctrlInfoCtrlTensionGauge03Animation;
	public GameObject ctrlInfoCtrlTensionGauge04Animation;
	public GameObject ctrlInfoCtrlTensionGauge05Animation;
	public UISprite ctrlInfoCtrlTensionGauge01;
	public UISprite ctrlInfoCtrlTensionGauge02;
	public UISprite ctrlInfoCtrlTensionGauge03;
	public UISprite ctrlInfoCtrlTensionGauge04;
	public UISprite ctrlInfoCtrlTensionGauge05;
	public GameObject ctrlInfoCtrlMasterGauge01Animation;
	public GameObject ctrlInfoCtrlMasterGauge01;
	public GameObject ctrlInfoCtrlMasterGauge02Animation;
	public GameObject ctrlInfoCtrlMasterGauge02;
	public GameObject ctrlInfoCtrlMasterGauge03Animation;
	public GameObject ctrlInfoCtrlMasterGauge03;
	public GameObject ctrlInfoBtnAuto;
	public GameObject ctrlInfoBtnAutoBase;
	public GameObject ctrlInfoBtnMenu;
	public GameObject ctrlInfoBtnMenuBase;
	public GameObject ctrlDrop;
	public GameObject ctrlDropIcon;
	public GameObject ctrlPop;
	public UISprite ctrlPopBase;
	public GameObject ctrlStartAnimation;
	public UILabel ctrlStartLabelTitle;
	public UILabel ctrlStartLabelName;
	public WidgetColorContainer ctrlStartBaseColor;
	public GameObject ctrlCutinAnimation;
	public GameObject ctrlBallonAnimation;
	public UILabel ctrlBallonLabelText;
	public UILabelColorContainer ctrlBallonLabelTextColor;
	public UISprite ctrlBallonBaseColor;
	public GameObject ctrlMemoAnimation;
	public GameObject ctrlMemoTurnAnimation;
	public UITexture ctrlMemoRaffiti;
	public UITexture ctrlMemoRaffiti2;
	public UILabel ctrlMemoLabelText01;
	public UILabel ctrlMemoLabelText02;
	public UILabel ctrlMemoLabelText03;
	public UILabel ctrlMemoLabelText04;
	public UILabel ctrlMemoLabelText05;
	public UILabel ctrlMemoLabelText06;
	public UISprite ctrlMemoChgtxtBase;
	public GameObject ctrlMemoTag01;
	public BoxCollider ctrlMemoTag01Btn;
	public GameObject ctrlMemoTag01BtnBase;
	public GameObject ctrlMemoTag02;
	public BoxCollider ctrlMemoTag02Btn;
	public GameObject ctrlMemoTag02BtnBase;
	public GameObject ctrlMemoTag03;
	public BoxCollider ctrlMemoTag03Btn;
	public GameObject ctrlMemoTag03BtnBase;

	// 数値（オブジェクト）
	public GameObject ctrlNumMaster;
	public GameObject ctrlNumMaster1;
	public GameObject ctrlNumMaster2;
	public GameObject ctrlNumMaster3;
	public GameObject ctrlNumRank;
	public GameObject ctrlNumRank1;
	public GameObject ctrlNumRank2;
	public GameObject ctrlNumRank3;
	public GameObject ctrlNumExp;
	public GameObject ctrlNumExp1;
	public GameObject ctrlNumExp2;
	public GameObject ctrlNumExp3;
	public GameObject ctrlNumLesson;
	public GameObject ctrlNumLesson1;
	public GameObject ctrlNumLesson2;

	// リスト
	private List<int> _logPerformanceList = new List<int>();
	/// <summary>
	/// Log lines kept in groups. The log dialog prints every group in order, but cuts the last
	/// group off after _displayLogCount lines.
	/// </summary>
	private List<List<string>> _multiLogList = new List<List<string>>();
	/// <summary>
	/// Closeness values filled by lessonInit. Index 0 is the first partner, then each unit
	/// character follows in unitChrSpriteDecalList order.
	/// </summary>
	private List<int> _crosenessList = new List<int>();
	private List<GameObject> _ctrlClosenessLabelInfo = new List<GameObject>();
	private List<GameObject> _ctrlLevelLabelSMax = new List<GameObject>();
	private List<GameObject> _ctrlClosenessLabelSMax = new List<GameObject>();
	private List<GameObject> _ctrlLevelLabelLevelNum = new List<GameObject>();
	private List<GameObject> _ctrlLevelLabelExp = new List<GameObject>();
	private List<GameObject> _ctrlLevelGauge = new List<GameObject>();
	private List<GameObject> _ctrlClosenessLabelClosenessNum = new List<GameObject>();
	private List<List<GameObject>> _ctrlClosenessGauge = new List<List<GameObject>>();
	/// <summary>
	/// These digit lists stay null until lessonInit builds them, in the order the controls are
	/// added (for example Exp1, Exp2, Exp3).
	/// </summary>
	private List<GameObject> _expNumObjList;
	private List<GameObject> _lessonNumObjList;
	private List<GameObject> _rankNumObjList;
	private List<GameObject> _masterNumObjList;
	private List<bool> _unitLevelUpFlag = new List<bool>();
	private List<int> _unitNextAddLevel = new List<int>();
	private List<bool> _crossnesGaugeUpEndFlag = new List<bool>();

	// ダイアログ
	private UIDialog _appDialog;
	private UIDialog _app2ndDialog;
	private UIDialogRankUp _rankUpDialog;

	// 和数値
	private int _lessonLogCount;
	/// <summary>
	/// Number of lines of the last _multiLogList group to show in the log dialog; lines at or past
	/// this index are left out.
	/// </summary>
	private int _displayLogCount;
	private int _playerRank;
	private int _dropCardCount;
	private int _dropItemCount;

	// フラグ
	private bool _itemDropFlag;

	private bool _ballonAnimationFlag;
	/// <summary>
	/// Stays 0 unless a resumed lesson is detected. lessonInit sets it to 1 for a pending lesson
	/// adv event and to 2 for a pending special lesson adv event.
	/// </summary>
	private int _eventSceneType;

	/// <summary>
	/// Set to true when the menu dialog opens. It goes back to false only when that dialog is
	/// closed with its close button.
	/// </summary>
	private bool _logScrollStopFlag;
	private bool _autoScrollFlag;
	/// <summary>
	/// Set to true by any click on the background tap area. The code shown never clears it.
	/// </summary>
	private bool _tapFlag;
	private bool _errorFlag;

	/// <summary>
	/// Heroine number written by SetLessonChrNumber. It keeps its earlier value (0 by default) for
	/// program types that method does not handle.
	/// </summary>
	private int _sileInChrNumber;
	private int _myRestLessonValue;
	private int _lessonEndValue;
	private int _myTensionValue;
	private int _myTensionGaugeLevel;
	private int graffitiNumber;
	/// <summary>
	/// Count of partner decals, set in lessonInit before SetLessonChrNumber uses it as a modulus.
	/// </summary>
	private int partnerCount;
	private int unitChrCount;
    private bool m_partnerFlag;

	// レッスン終了時に必要
	private Comm.Core.Api.GenericObjects.User.UEventTrainingCard.UEventTrainingCardObject oldEventTrainingCardObject;
	UIDialogSimple m_storyOpenDialog;
	private uint _addExpValue;
	private bool _expGaugeUpEndFlag;
	private bool _crossnesGaugeUpFlag;

	// Use this for initialization
	private void Start()
	{
		// lessonInit does all the scene setup and starts the first animation coroutine.
		lessonInit();
	}

	#region スクロール
	//=======================================================================
	// ログのスクロール（アニメーション）
	//=======================================================================

	// 共通：UISpriteのフェードアウト
	private IEnumerator gameObjectUISpriteFadeOut(UISprite obj_)
	{
		// Only the alpha channel of this step is non-zero, so each frame lowers alpha by 0.05 and
		// leaves the colour alone. A full fade from 1 to 0 takes about 20 frames.
		Color alphaSub = new Color(0, 0, 0, 0.05f);
		while (obj_.color.a > 0)
		{
			obj_.color -= alphaSub;
			yield return null;
		}
		// Waits one more frame after the sprite becomes invisible before the coroutine ends.
		yield return null;
	}

	// 共通：UISpriteのフェードイン
	private IEnumerator gameObjectUISpriteFadeIn(UISprite obj_)
	{
		// Same 0.05-per-frame step as the fade-out, so 0 to 1 takes about 20 frames. This loop has
		// no extra frame at the end.
		Color alphaAdd = new Color(0, 0, 0, 0.05f);
		while (obj_.color.a < 1)
		{
			obj_.color += alphaAdd;
			yield return null;
		}
	}
	#endregion

	//=======================================================================
	// 和文字列の最後の数値を変更する
	//=======================================================================
	private string endStringRemove(string str_, int color_)
	{
		// Drops the last character and appends color_, for example "base_0" with 1 gives "base_1",
		// and 12 would give "base_12". The string must not be empty, or Substring throws
		// ArgumentOutOfRangeException.
		str_ = str_.Substring(0, str_.Length - 1);
		str_ = str_.Insert(str_.Length, color_.ToString());
		return str_;
	}

	private string getGraffitiPath(int number_)
	{
		// The {0:00} format pads to at least two digits: 3 gives Graffiti_03.png, and 123 stays
		// 123.
		string path = string.Format("Img/Graffiti/Graffiti_{0:00}.png", number_);
		return path;
	}

	//=======================================================================
	// 数値リストをまとめて変更する
	//=======================================================================
	void headerNumListTexChange(List<GameObject> list_, long number_, GameObject obj_ = null)
	{
		// Index 0 gets the lowest digit. loopNum moves up one decimal place for each digit slot
		// filled, and returnNum shifts the limit by one for each comma slot shown. Example: 1234
		// gives slots 0, 1 and 2 the digits 4, 3 and 2, shows slot 3 as a comma, and gives slot 4
		// the digit 1. The lists lessonInit builds have two or three entries, so for them only
		// digit slots are used.
		int listCount = list_.Count;
		int numCount = number_.ToString().Length;
		int loopNum = 1;
		int returnNum = 0;
		for (int i = 0; i < listCount; i++)
		{
			// Every slot is hidden first, so slots beyond the number's digit count stay hidden. A
			// value of 7 in a three-slot list shows only slot 0.
			list_[i].SetActive(false);
			// 3 と 7 はカンマ用である
			if (i == 3 || i == 7)
			{
				// 3 は4桁以上、7 は8桁以上とした場合に表示する
				if (numCount >= 4)
				{
					list_[3].SetActive(true);
					returnNum++;
				}
				if (numCount >= 8)
				{
					list_[7].SetActive(true);
					returnNum++;
				}
			}
			else if (i < numCount + returnNum)
			{
				// The sprite name's last character is swapped for the current digit. Each digit
				// sprite name must therefore end in a single replaceable character, as
				// endStringRemove expects.
				string spriteName = endStringRemove(list_[i].GetComponent<UISprite>().spriteName, (int)(number_ / loopNum) % 10);
				list_[i].GetComponent<UISprite>().spriteName = spriteName;
				list_[i].SetActive(true);
				loopNum *= 10;
			}
		}
		// The optional parent table is repositioned so the visible digits close up after slots are
		// hidden.
		if (obj_ != null)
		{
			obj_.GetComponent<UITable>().Reposition();
		}
	}

	//=======================================================================
	// レッスンのヒロインナンバーを作る
	//=======================================================================
	void SetLessonChrNumber()
	{
		// EventCamp always uses 0. EventVote picks 0 or 10 with equal odds. EventOuting uses a
		// random partner's positionNumber. Other types leave _sileInChrNumber unchanged.
		switch (AppScene<AppSceneLesson>.Instance.GetProgramType())
		{
			case Sys.ProgramType.EventCamp:
				_sileInChrNumber = 0;
				break;
			case Sys.ProgramType.EventVote:
				System.Random rnd = new System.Random();
				_sileInChrNumber = (rnd.Next() % 2) * 10;
				break;
			case Sys.ProgramType.EventOuting:
				System.Random rnd2 = new System.Random();
				// Random.Next is never negative, so the index falls in 0 to partnerCount-1. A
				// partnerCount of 0 would throw DivideByZeroException, which is why lessonInit
				// sets partnerCount first.
				_sileInChrNumber = AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[rnd2.Next() % partnerCount].positionNumber;
				break;
			default:
				break;
		}
	}

	//=======================================================================
	// レッスントップメニュー
	//=======================================================================
	public void lessonInit()
	{
		// Switched on here. The auto button and the menu button turn it off and on again.
		AppIdleTimerDisabled.On();

		// マップを保存する：アウティングのみ
		Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject eventObj = SysMaster.GetEventObject(AppScene<AppSceneLesson>.Instance.programId);

		if (eventObj != null)
		{
			// The spot is saved only for an event whose event_ed_flag is 0 and whose event_type is
			// 7. The lesson spot lookup must then return an object, or reading spot_id throws.
			if (eventObj.event_ed_flag == 0)
			{
				switch (eventObj.event_type)
				{
					case 7: //アウティングの場合
						Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject obj2 = SysMaster.GetProgramLessonSpotObject(AppScene<AppSceneLesson>.Instance.programId, AppScene<AppSceneLesson>.Instance.lessonId);
						OutingMapUtil.SaveSelectedSpot(eventObj.event_id, obj2.spot_id);
						break;
					default:
						break;
				}
			}
		}

		// Both counts must be set before SetLessonChrNumber and the closeness loop below use them.
		partnerCount = AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList.Count;
		unitChrCount = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList.Count;

		string titleString = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1430);

		Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject programObj = SysMaster.GetProgramObject(AppScene<AppSceneLesson>.Instance.programId);
		if (programObj != null)
		{
			// The five event program types listed replace the default title string with an event
			// title. A program object that is missing or of another type keeps the default.
			if (programObj.program_type == (int)Sys.ProgramType.EventVote
				|| programObj.program_type == (int)Sys.ProgramType.Event
				|| programObj.program_type == (int)Sys.ProgramType.EventSeason
				|| programObj.program_type == (int)Sys.ProgramType.EventCamp
				|| programObj.program_type == (int)Sys.ProgramType.EventOuting)
			{
				titleString = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 4409);
			}
		}

		Sys.GetFixedString(ctrlTitleLabelTitle);
		ctrlTitleLabelTitle.text = titleString;
		// Upper bound on the number of lessons, read from the lesson master object.
		_lessonEndValue = AppScene<AppSceneLesson>.Instance.masterProgramLessonObject.max_lesson_count;
	
		string lessonName = SysString.GetD_Lesson(AppScene<AppSceneLesson>.Instance.masterProgramLessonObject.lesson_name_id);
		ctrlStartLabelName.text = Sys.GetFixedString(ctrlStartLabelName, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 38), lessonName);

		ctrlStartLabelTitle.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1424);

		ctrlStartBaseColor.ApplyColorIndex = 0;

		eventPerformanceCheck();

		// On resume, the memo text and _eventSceneType depend on which adv event is pending. The
		// plain lesson adv event is checked before the special one, so if both are set the first
		// wins. A fresh lesson always gets a fixed memo text.
		if (AppScene<AppSceneLesson>.Instance.lessonReturnFlag)
		{
			if (AppScene<AppSceneLesson>.Instance.LessonResume.body.lesson_adv_flag == 1
				 && AppScene<AppSceneLesson>.Instance.LessonResume.body.lesson_adv_event_info != null)
			{
				ctrlMemoLabelText01.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 2715);
				_eventSceneType = 1;
			}
			else if (AppScene<AppSceneLesson>.Instance.LessonResume.body.special_lesson_adv_flag == 1
				 && AppScene<AppSceneLesson>.Instance.LessonResume.body.special_lesson_adv_event_info != null)
			{
				// イベント種別設定
				if (eventObj != null && eventObj.event_ed_flag == 0)
				{
					switch (eventObj.event_type)
					{
						case 7: // アウティングの場合
							ctrlMemoLabelText01.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 10856);
							break;
						default:
							ctrlMemoLabelText01.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 3434);
							break;
					}
				}
				else
				{
					ctrlMemoLabelText01.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 3434);
				}
				_eventSceneType = 2;
			}
			else
			{
				ctrlMemoLabelText01.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 2714);
			}
		}
		else
		{
			ctrlMemoLabelText01.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1854);
		}

		//背景タップ
		UIEventListener.Get(LessonTapArea.instance.tapArea.gameObject).onClick += delegate (GameObject go)
		{
			// The tap only records that it happened; nothing else runs on tap here.
			_tapFlag = true;
		};

		// The auto button toggles between states. The sprite name's last digit becomes 0 or 1, and
		// the saved global value becomes 1 (off) or 2 (on), so 0 can still mean "never set".
		AppClickSoundEventClick.Get(ctrlInfoBtnAuto.gameObject).onClick += (GameObject go) =>
		{
			if (_autoScrollFlag)
			{
				// オフ
				ctrlInfoBtnAutoBase.GetComponent<UISprite>().spriteName = endStringRemove(ctrlInfoBtnAutoBase.GetComponent<UISprite>().spriteName, 0);
				_autoScrollFlag = false;
				AppGlobalManager.SetInt("LessonMain_AutoScrollState", 1);
				AppIdleTimerDisabled.Off();
			}
			else
			{
				// オン
				ctrlInfoBtnAutoBase.GetComponent<UISprite>().spriteName = endStringRemove(ctrlInfoBtnAutoBase.GetComponent<UISprite>().spriteName, 1);
				_autoScrollFlag = true;
				AppGlobalManager.SetInt("LessonMain_AutoScrollState", 2);
				AppIdleTimerDisabled.On();
			}
		};

		// 経験値数値リスト
		_expNumObjList = new List<GameObject>();
		// Entries are added in control order, so headerNumListTexChange writes the lowest digit
		// into the first control of each list.
		_expNumObjList.Add(ctrlNumExp1);
		_expNumObjList.Add(ctrlNumExp2);
		_expNumObjList.Add(ctrlNumExp3);

		_lessonNumObjList = new List<GameObject>();
		_lessonNumObjList.Add(ctrlNumLesson1);
		_lessonNumObjList.Add(ctrlNumLesson2);

		_rankNumObjList = new List<GameObject>();
		_rankNumObjList.Add(ctrlNumRank1);
		_rankNumObjList.Add(ctrlNumRank2);
		_rankNumObjList.Add(ctrlNumRank3);

		_masterNumObjList = new List<GameObject>();
		_masterNumObjList.Add(ctrlNumMaster1);
		_masterNumObjList.Add(ctrlNumMaster2);
		_masterNumObjList.Add(ctrlNumMaster3);

		//メインチュートリアルが終わってない場合はメニュー無し
		if (SysUser.Instance.main_tutorial_clear_flag == 0)
		{
			// Until the main tutorial is cleared the menu button is hidden and none of the menu
			// handlers below are attached.
			ctrlInfoBtnMenu.SetActive(false);
		}
		else
		{
			AppClickSoundEventClick.Get(ctrlInfoBtnMenu.gameObject).onClick += (GameObject go) =>
			{
				AppIdleTimerDisabled.Off();

				// Opening the menu stops the idle timer and sets the scroll-stop flag. Only the
				// close handler further down clears that flag again.
				_logScrollStopFlag = true;
				_appDialog = UIDialogManager.Create(UIDialog.Window.Middle,
													UIDialog.Icon.Info,
													PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1727),
													"Prefab/UI/LessonMain/DialogContM_Menu",
													UIDialog.Button.S_Mi_Ne_Po,
													PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1729),
													// 中断する確認ダイアログ
													 delegate (GameObject obj)
													 {
														 // First choice: a confirmation dialog whose positive
														 // button stops BGM, removes SE and voice, and goes
														 // straight to my page without a server request.
														 _app2ndDialog = UIDialogManager.Create(UIDialog.Window.Middle,
																								UIDialog.Icon.Info,
																								PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1731),
																								"Prefab/UI/Dialog/DialogContM_Text",
																								UIDialog.Button.S_Ne_Po,
																								PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 918),
																								delegate (GameObject obj2)
																								{
																									_app2ndDialog.Out(delegate (GameObject obj_2)
																									{
																										GameObject.Destroy(_app2ndDialog.gameObject);
																									}, null);
																								},
																								PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 917),
																								delegate (GameObject obj2)
																								{
																									// Sound is stopped before the scene change so
																									// nothing from the lesson keeps playing into my
																									// page.
																									stopBGM();
																									removeSeVoice();
																									AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top);
																								},
																								App.UI.Overlay, "Lesson"
																								);

														 _app2ndDialog.In(
															 delegate (GameObject obj2)
															 {
															 }, null);
														 _app2ndDialog.ui.GetComponent<UIDialogText>().label.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1732);

													 },
													PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1728),
													// 中止する確認ダイアログ
													delegate (GameObject obj)
													{
														// Second choice: this confirmation's positive button
														// first sends SysRequestLesson.Destruction. It
														// leaves the scene only when the status is OK, and
														// otherwise opens the network error dialog while
														// staying in the lesson.
														_app2ndDialog = UIDialogManager.Create(UIDialog.Window.Middle,
																							   UIDialog.Icon.Info,
																							   PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1735),
																							   "Prefab/UI/Dialog/DialogContM_Text",
																							   UIDialog.Button.S_Ne_Po,
																							   PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 918),
																							   delegate (GameObject obj2)
																							   {
																								   _app2ndDialog.Out(delegate (GameObject obj_2)
																								   {
																									   GameObject.Destroy(_app2ndDialog.gameObject);
																								   }, null);
																							   },
																							   PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 917),
																							   delegate (GameObject obj2)
																							   {
																								   SysRequestLesson.Destruction(delegate (Comm.Api.enStatusCode statusCode)
																								   {
																									   if (statusCode == Comm.Api.enStatusCode.OK)
																									   {
																										   stopBGM();
																										   removeSeVoice();
																										   AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top);
																									   }
																									   else
																									   {
																										   DialogNetworkError.OpenTop(statusCode);
																									   }
																								   });
																							   },
																							   App.UI.Overlay, "Lesson"
																							   );

														_app2ndDialog.In(
															delegate (GameObject obj2)
															{
															}, null);
														// The confirmation text depends on player rank:
														// below 55 uses one message, 55 and above uses
														// another.
														if (SysUser.Instance.u_status.player_rank < 55)
														{
															_app2ndDialog.ui.GetComponent<UIDialogText>().label.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1736);
														}
														else
														{
															_app2ndDialog.ui.GetComponent<UIDialogText>().label.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 9249);
														}
													},
                                                        PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1730),
														delegate (GameObject obj)
														{
															// Third choice closes the menu. Once the
															// out-animation finishes, the scroll-stop flag is
															// cleared and the dialog object is destroyed.
															_appDialog.Out(delegate (GameObject obj_2)
															{
																_logScrollStopFlag = false;
																GameObject.Destroy(_appDialog.gameObject);
															}, null);
														},
														App.UI.Front, "Lesson"
			);
				_appDialog.In(
					delegate (GameObject obj)
					{
					}, null);
				// Drop counts are written into the menu labels each time the menu opens, so they
				// show the counts at that moment.
				LessonMenu.instance.ctrlGetLabelItemNum.GetComponent<UILabel>().text = _dropItemCount.ToString();
				LessonMenu.instance.ctrlGetLabelCardNum.GetComponent<UILabel>().text = _dropCardCount.ToString();

				// These log and mission handlers are attached inside the menu click handler, after
				// that dialog's controls exist.
				AppClickSoundEventClick.Get(LessonMenu.instance.btnLog.gameObject).onClick += (GameObject go2) =>
				{
					_app2ndDialog = UIDialogManager.Create(UIDialog.Window.Large,
															UIDialog.Icon.Caution,
															PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonMain, 1737),
															"Prefab/UI/Dialog/DialogContL_Scroll_V",
															UIDialog.Button.S_Mi,
															PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921),
															delegate (GameObject obj)
															{
																_app2ndDialog.Out(delegate (GameObject obj_2)
																{
																	GameObject.Destroy(_app2ndDialog.gameObject);
																}, null);
															}
													, App.UI.Overlay, "Lesson");
					// The scroll view camera is set to reverse before the log text is filled in.
					_app2ndDialog.ui.GetComponent<UIDialogScrollView>().scrollViewCamera.IsReverse = true;
					GameObject obj_ = AppUIManager.CreateInstance("Prefab/UI/LessonMain/DialogContL_Log_Item", _app2ndDialog.ui.GetComponent<UIDialogScrollView>().linkItem, "Lesson");

                    // All log lines go into one label, with a newline after each. Example: groups
                    // of 3 and 4 lines with _displayLogCount 2 show 3 + 2 = 5 lines.
                    for (int i = _multiLogList.Count, j = 0; j < i; j++)
                    {
						for (int c = _multiLogList[j].Count, k = 0; k < c; k++)
						{
							// The cut applies only to the last group. Earlier groups are always
							// printed in full.
							if (j == i - 1 && k == _displayLogCount)
							{
								break;
							}
							obj_.GetComponent<UIScrollViewItem>().widget.GetComponent<UILabel>().text += (_multiLogList[j][k] + "\n");
						}
                    }
					_app2ndDialog.In(delegate (GameObject obj)
					{
					}, null);
				};

				AppClickSoundEventClick.Get(LessonMenu.instance.btnMission.gameObject).onClick += (GameObject go3) =>
				{
					_app2ndDialog = UIDialogManager.Create(UIDialog.Window.Large,
															UIDialog.Icon.Caution,
															PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.LessonUnitSel, 1722),
															"Prefab/UI/LessonUnitSel/DialogContL_MissionInfo",
															UIDialog.Button.S_Mi,
															PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921),
															delegate (GameObject obj)
															{
																_app2ndDialog.Out(delegate(GameObject obj_2)
																{
																	GameObject.Destroy(_app2ndDialog.gameObject);
																}, null);
															}
													, App.UI.Overlay, "Lesson");
					// The dialog object is deactivated before In is called, and the mission info
					// is initialised after In with the current program and lesson ids.
					_app2ndDialog.gameObject.SetActive(false);
					_app2ndDialog.In(delegate (GameObject obj)
					{
					}, null);
					_app2ndDialog.ui.gameObject.GetComponent<LessonDialogMissionInfo>().Init(AppScene<AppSceneLesson>.Instance.programId, AppScene<AppSceneLesson>.Instance.lessonId);
				};
			};
		}

		// Index 0 always reads partnerSpriteDecalList[0], so at least one partner decal must
		// exist.
		_crosenessList.Add(AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[0].crosenessValue);
		for (int i = 0; i < unitChrCount; i++)
		{
			_crosenessList.Add(AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[i].crosenessValue);
		}
		// A resumed lesson restores its state through resumeSetUp. A new lesson takes tension from
		// the user status and loops the tension colour animation while remaining_actorshigh is
		// non-zero.
		if (AppScene<AppSceneLesson>.Instance.lessonReturnFlag)
		{
			resumeSetUp();
		}
		else
		{
			_myTensionValue = SysUser.Instance.u_status.tension;
			if (SysUser.Instance.u_status.remaining_actorshigh != 0)
			{
				AnimatorHelper.Get(ctrlInfoCtrlTensionAnimation).Play("Color_Loop", null, null);
			}
		}
		// Gauges are set up after tension and closeness values are known, and the heroine is
		// picked after partnerCount is set.
		lessonUIGaugeInit();
		// ヒロインチェンジ
		SetLessonChrNumber();

		// A new lesson plays the init animation and a resumed one goes straight to the start
		// animation. Either way setup ends by starting exactly one coroutine.
		if (AppScene<AppSceneLesson>.Instance.lessonReturnFlag == false)
		{
			base.StartCoroutine(lessonInitAnimation());
		}
		else
		{
			base.StartCoroutine(lessonStartAnimation());
		}
	}
}
