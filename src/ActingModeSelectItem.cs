/*
 * Fills one entry of the lesson-selection scroll list from a packed program/lesson id.
 * InsideCallBack unpacks the id and calls Init, which loads the master lesson record and, except
 * for the tutorial lesson, the user's progress record. Init then sets the team icon, title, LP
 * cost, expiry, crowns, flowers and the resume and clear markers, and binds the click. A click
 * goes to onClickModeSelect, which chooses between the tutorial flow, resuming a suspended lesson,
 * a stop-lesson dialog, and plain lesson-unit selection.
 */
using System;

using UnityEngine;

public class ActingModeSelectItem : CommonCamScrollViewItem {
	private const string SpriteNameCrown = "Ac_IconAct01_{0}";
	private const string IconClassName = "Ac_IconClass0{0}";
	private const string OffFlowerName = "Ac_IconAct02_0";
	private const string OnFlowerName = "Ac_IconAct02_1";
	private const int FirstLearning = 30;
	private const int SecondLearning = 60;
	private const int LastLearning = 100;

	[SerializeField] private UISprite m_icon_ClassIcon;
	[SerializeField] private UISprite m_icon_SpecialIcon;
	[SerializeField] private UILabel m_labelTitle;
	[SerializeField] private Transform m_ctrl_Lp01;
	[SerializeField] private UILabel m_LpNum01;
	[SerializeField] private Transform m_ctrl_Lp02;
	[SerializeField] private UILabel m_LpNum02;
	[SerializeField] private UILabel m_limit02;
	[SerializeField] private UISprite m_spriteCrown01;
	[SerializeField] private UISprite m_spriteCrown02;
	[SerializeField] private UISprite m_spriteCrown03;
	[SerializeField] private UISprite m_spriteFlower01;
	[SerializeField] private UISprite m_spriteFlower02;
	[SerializeField] private UISprite m_spriteFlower03;
	[SerializeField] private Transform m_rootContinue;
	[SerializeField] private Transform m_rootClear;



	private int m_program_id = 0;
	private int m_lesson_id = 0;

	/// <summary>
	/// Unity calls Reset in the editor; each setHierarchy binds a serialized reference by hierarchy
	/// name, and the overloads taking a parent look under that Lp control, so both LP blocks can
	/// use the same child name Label_LpNum.
	/// </summary>
	protected override void Reset() {
		base.Reset();

		setHierarchy(out m_icon_ClassIcon, "ClassIcon");
		setHierarchy(out m_icon_SpecialIcon, "SpecialIcon");
		setHierarchy(out m_labelTitle, "Label_Title");

		// --------------------------------------------------

		// 通常のレッスンLp
		setHierarchy(out m_ctrl_Lp01, "Ctrl_Lp01");
		setHierarchy(m_ctrl_Lp01, out m_LpNum01, "Label_LpNum");

		// 日課のレッスンLp
		setHierarchy(out m_ctrl_Lp02, "Ctrl_Lp02");
		setHierarchy(m_ctrl_Lp02, out m_LpNum02, "Label_LpNum");

		// 日課のレッスンのExpireDate
		setHierarchy(out m_limit02, "Label_Limit");

		// --------------------------------------------------

		// 王冠
		setHierarchy(out m_spriteCrown01, "Icon01_1");
		setHierarchy(out m_spriteCrown02, "Icon01_2");
		setHierarchy(out m_spriteCrown03, "Icon01_3");

		// 花
		setHierarchy(out m_spriteFlower01, "Icon02_1");
		setHierarchy(out m_spriteFlower02, "Icon02_2");
		setHierarchy(out m_spriteFlower03, "Icon02_3");

		// --------------------------------------------------

		setHierarchy(out m_rootContinue, "Ctrl_Break");
		setHierarchy(out m_rootClear, "Ctrl_Crear");
	}

	public override void InsideCallBack(int packing_id) {
		// The scroll view hands over a single int; the pair's Key is the program id and its Value
		// the lesson id.
		var data = ActingUtil.UnPacking_ids(packing_id);
		var proram_id = data.Key;
		var lesson_id = data.Value;
		Init(proram_id, lesson_id, onClickModeSelect);
	}

	public override void OutsideCallBack(int index) {
	}


	public void Init(int program_id, int lesson_id, Action<int, int> onClick) {
		const bool flag = true;

		m_program_id = program_id;
		m_lesson_id = lesson_id;

		Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject mpro = null;
		Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject upro = null;

		// Program 1, lesson 100 reads the tutorial master record and leaves upro null, so crowns
		// and flowers show off and the resume and clear markers stay hidden for it.
		if (m_program_id == 1 && m_lesson_id == LastLearning) {
			mpro = SysMaster.GeTTutorialtProgramLessonObjectList();
		} else {
			mpro = SysMaster.GetProgramLessonObject(program_id, lesson_id);
			upro = SysUser.GetProgramLessonObject(program_id, lesson_id);
		}
		
		// --------------------------------------------------

		UIEventListener.Get(this.gameObject).onClick = (go) => {
			// 生成時にクロージャーバインディングする
			onClick(program_id, lesson_id);
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
		};

		// --------------------------------------------------

		// 通常のレッスンでしか使わないのでデイリーだったら非表示にしている
		// デイリーが増えてくるかもしれないので、削除しないでください.

		var flag_day_lesson = (mpro.lesson_type == (int)Sys.LessonType.Daily);
		m_icon_ClassIcon.gameObject.SetActive(!flag_day_lesson);

		var team = Sys.TeamType.Spring;

		// Without pre_filename1 the team comes from the spot record; otherwise the character id is
		// the value modulo 100, so a value of 1203 looks up character 3.
		if (mpro.pre_filename1 == null) {

			// イベントの場合はチームタイプを直接指定
			var mpro_spot = SysMaster.GetProgramLessonSpotObject(program_id, lesson_id);
			team = (Sys.TeamType)mpro_spot.tmp_team_type;
		} else {
			var chara_id = mpro.pre_filename1.Value % LastLearning;
			var mchara = SysMaster.GetCharaObject(chara_id);
			team = (Sys.TeamType)mchara.team_type;
		}

		// 合奏タイプの場合は個人タイプにマップし直し
		switch (team) {
		case Sys.TeamType.Spring:
		case Sys.TeamType.SpringEnsemble:
			team = Sys.TeamType.Spring;
			break;
		case Sys.TeamType.Summer:
		case Sys.TeamType.SummerEnsemble:
			team = Sys.TeamType.Summer;
			break;
		case Sys.TeamType.Autumn:
		case Sys.TeamType.AutumnEnsemble:
			team = Sys.TeamType.Autumn;
			break;
		case Sys.TeamType.Winter:
		case Sys.TeamType.WinterEnsemble:
			team = Sys.TeamType.Winter;
			break;
		default:
			team = Sys.TeamType.Spring;
			break;
		}
		// An enum value of 2 gives the sprite name Ac_IconClass02.
		m_icon_ClassIcon.spriteName = string.Format(IconClassName, (int)team);

		// --------------------------------------------------

		m_icon_SpecialIcon.gameObject.SetActive(flag_day_lesson == flag);

		// --------------------------------------------------

		// レッスン番号、レッスン名章

		var name_lesson_chr = SysString.GetActing(FixedStringAppStringActing.ID.LessonChrName);
		var word_lesson = flag_day_lesson ? SysString.GetCommon(FixedStringAppStringCmn.ID.DayLesson) : SysString.GetCommon(FixedStringAppStringCmn.ID.Lesson);
		var lesson_name = SysString.GetD_Lesson(mpro.lesson_name_id);
		// The acting format string receives the word for lesson, or for daily lesson, and the
		// lesson's name.
		m_labelTitle.text = string.Format(name_lesson_chr, (word_lesson), lesson_name);

		// --------------------------------------------------

		// CosumeLpTitle

		m_ctrl_Lp01.gameObject.SetActive(!flag_day_lesson);

		m_ctrl_Lp02.gameObject.SetActive(flag_day_lesson == flag);

		// Both LP labels get the same cost, and only the block matching the lesson type is
		// visible.
		m_LpNum01.text = mpro.need_lp + string.Empty;
		m_LpNum02.text = mpro.need_lp + string.Empty;

		// --------------------------------------------------

		if (mpro.ed_date != null) {
			// デイリーの場合は期限が入っている場合がある
			var restDate = SysRequest.StringToDate(mpro.ed_date);
			var format = restDate.ToString("MM/dd HH:mm");
			m_limit02.text = Sys.GetFixedString(m_limit02, format);
		}

		// --------------------------------------------------

		if (upro == null) {
			// With no user record all three crowns use index 0; otherwise each mission clear flag
			// is put into the name, so a flag of 1 gives Ac_IconAct01_1.
			m_spriteCrown01.spriteName = string.Format(SpriteNameCrown, 0);
			m_spriteCrown02.spriteName = string.Format(SpriteNameCrown, 0);
			m_spriteCrown03.spriteName = string.Format(SpriteNameCrown, 0);

		} else {
			m_spriteCrown01.spriteName = string.Format(SpriteNameCrown, upro.mission1_clear_flag);
			m_spriteCrown02.spriteName = string.Format(SpriteNameCrown, upro.mission2_clear_flag);
			m_spriteCrown03.spriteName = string.Format(SpriteNameCrown, upro.mission3_clear_flag);
		}

		// --------------------------------------------------

		if (upro == null) {
			m_spriteFlower01.spriteName = OffFlowerName;
			m_spriteFlower02.spriteName = OffFlowerName;
			m_spriteFlower03.spriteName = OffFlowerName;

		} else {
			// Flowers light at learning 30, 60 and exactly 100; learning 45 lights only the first,
			// and 100 lights all three.
			var learning = upro.learning;
			m_spriteFlower01.spriteName = learning >= FirstLearning ? OnFlowerName : OffFlowerName;
			m_spriteFlower02.spriteName = learning >= SecondLearning ? OnFlowerName : OffFlowerName;
			m_spriteFlower03.spriteName = learning == LastLearning ? OnFlowerName : OffFlowerName;
		}

		// --------------------------------------------------

		if (upro == null) {
			m_rootContinue.gameObject.SetActive(false);
		} else {
			// The resume marker shows only when the suspended lesson matches this item's program
			// and lesson ids.
			var continueObject = ActingUtil.ContinueObject;
			if (continueObject != null) {
				if (continueObject.program_id == program_id && continueObject.program_id != null &&
					continueObject.lesson_id == lesson_id && continueObject.lesson_id != null) {
					m_rootContinue.gameObject.SetActive(true);
				} else {
					m_rootContinue.gameObject.SetActive(false);
				}
			} else {
				m_rootContinue.gameObject.SetActive(false);
			}
		}

		// --------------------------------------------------

		if (upro == null) {
			m_rootClear.gameObject.SetActive(false);
		} else {
			// The clear marker shows only when lesson_clear_flag equals 1.
			var flag_2 = (upro.lesson_clear_flag == 1);
			m_rootClear.gameObject.SetActive(flag_2);
		}
	}

	/// <summary>
	/// Before the main tutorial is cleared, the cursor filter is turned off and the next tutorial
	/// step is requested, and the move to unit selection runs in its callback. After that, a
	/// suspended lesson with the same ids is resumed straight into the game. A different suspended
	/// lesson opens a dialog naming it, with callbacks for going to this lesson's unit selection or
	/// resuming the game. With nothing suspended, the move is direct.
	/// </summary>
	private void onClickModeSelect(int program_id, int lesson_id) {
		if (SysUser.Instance.main_tutorial_clear_flag == 0) {
			AppSceneActing.OffCursorFilter();
			ActingUtil.RequestNextTutorial(() => {
				AppSceneActing.Next_LessonUnitSel(program_id, lesson_id);
			});
		} else {
			var continueObject = ActingUtil.ContinueObject;
			if (continueObject != null) {
				if (continueObject.program_id == program_id && continueObject.program_id != null &&
					continueObject.lesson_id == lesson_id && continueObject.lesson_id != null) {
					ActingUtil.RequestResume(ActingUtil.Next_Acting_Lesson_Game);
				} else {
					MonoSingleton<ActingDialogManager>.Instance.InStopLessonDialog((int)continueObject.program_id, (int)continueObject.lesson_id, () => {
						AppSceneActing.Next_LessonUnitSel(program_id, lesson_id);
					}, ActingUtil.Next_Acting_Lesson_Game, AppSceneActing.TagName);
				}
			} else {
				AppSceneActing.Next_LessonUnitSel(program_id, lesson_id);
			}
		}
	}
}
