/*
 * Drives a five-deck lesson unit screen in Unity, keeping the deck shown on a paged scroll view in
 * step with an external label callback and the enabled state of three buttons (main, clear,
 * recommend). Awake wires the buttons; Init activates the object and runs setup, which scans for
 * the current main deck, starts the unit item coroutine and subscribes to page changes. Every page
 * change or item update goes through updateLabelSet, which first refreshes the continue-deck flag
 * and label, then recomputes button gray-outs that read that flag. Relase resets the current index
 * to the empty marker, so the next Init repeats the full setup. The nested LessonRecommended class
 * builds a five-slot card list for the recommend button by chaining several
 * CardSortFilterManager.SortFilter passes in priority order and removing duplicates between them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;
using UDeckLessonObject = Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject;
using MEventBoostCardObject = Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject;

/// <summary>
/// Holds state shared by every handler: m_currentLessonUnitNum is the zero-based index into
/// LessonUnitData for the page on screen, and -1 (CurrentLessonUnitEnpty) means setup has not run
/// since the last Relase. m_lessonMainSelectNum is the index of the main deck, or -1 if none is
/// flagged.
/// </summary>
public class MemberUnitLesson : MemberUnitCommon
{
	[Header("スクロールビューカメラ")]
	[SerializeField]
	private UIScrollViewCamera m_uiScrollViewCamera;

	[Header("ボタングループ")]
	[SerializeField]
	private ButtonGroup m_buttonGroup;

	[Header("ユニット作成")]
	[SerializeField]
	private UnitCreate m_unitCreate;

	[Header("メインプレート")]
	[SerializeField]
	private GameObject m_ctrlMainPlate;

	// おすすめ処理関連
	private LessonRecommended m_lessonRecommended = new LessonRecommended();

	// ユニットのラベルを設定するデリゲーター
	private Action<int, string, List<long?>, bool> m_unitLabelSetDel;

	// 今のユニットの番号
	private int m_currentLessonUnitNum = CurrentLessonUnitEnpty;

	// メインの番号
	private int m_lessonMainSelectNum;

	// 続きのユニットフラグ
	private bool m_continueDeckNoFlag;

	// 続きのメインフラグ
	private bool m_continueDeckMainFlag;

	// 続きのデッキの番号
	private int ContinueDeckNo { get { return MonoSingleton<MemberManager>.Instance.continueDeckNo; } }

	// 強化合宿ユニットデータ配列
	private UDeckLessonObject[] LessonUnitData { get { return SysUser.Instance.u_deck_lesson; } }

	// 今のユニットの番号の空
	private const int CurrentLessonUnitEnpty = -1;

	// カラーの設定
	private string StrColorPositive { get { return "[FF0099FF]"; } }

	/// <summary>
	/// Registers onBtnMain, onBtnClear and onBtnRecommend as the click handlers of the three
	/// buttons in that order.
	/// </summary>
	public void Awake()
	{
		m_buttonGroup.Awake
		(
			//　強化合宿メインボタンのリスナー設定
			onBtnMain,
			//　強化合宿クリアボタンのリスナー設定
			onBtnClear,
			//　強化合宿おすすめボタンのリスナー設定
			onBtnRecommend
		);
	}

	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="del">ユニットのラベルを設定するデリゲーター</param>
	public void Init(Action<int, string, List<long?>, bool> del)
	{
		// Acts only when the object is inactive, so a second Init while shown neither replaces the
		// label delegate nor reruns setup. The delegate must be set here before any updateLabelSet
		// call, since nowLessonUnitCheck invokes it without a null check.
		if (!gameObject.activeSelf)
		{
			gameObject.SetActive(true);
			if (m_unitLabelSetDel != null)
			{
				m_unitLabelSetDel = null;
			}

			m_unitLabelSetDel = del;
			lessonInit();
		}
	}

	/// <summary>
	/// 解放
	/// </summary>
	public void Relase()
	{
		// Resetting to the empty marker makes the next lessonInit rebuild everything instead of
		// only refreshing labels.
		m_currentLessonUnitNum = CurrentLessonUnitEnpty;
		gameObject.SetActive(false);
		m_uiScrollViewCamera.Refresh();
	}

	/// <summary>
	/// 初期化
	/// </summary>
	private void lessonInit()
	{
		// Full setup runs only once per activation cycle; otherwise just the subscription and
		// label refresh below run. The main-deck scan reads indices 0 to 4, so LessonUnitData must
		// hold at least five entries, and it keeps the first deck with main_deck_flag 1, leaving
		// -1 if none is flagged.
		if (m_currentLessonUnitNum == CurrentLessonUnitEnpty)
		{
			m_currentLessonUnitNum = 0;
			m_lessonMainSelectNum = -1;
			for (int i = 0; i < 5; i++)
			{
				if (LessonUnitData[i].main_deck_flag == 1)
				{
					m_lessonMainSelectNum = i;
					break;
				}
			}

			m_continueDeckMainFlag = false;
			// m_continueDeckMainFlag is true only when a main deck exists and its deck_no equals
			// the continue deck number; mainBtnGrayedOut uses it to keep the main button disabled.
			if (m_lessonMainSelectNum != -1 && LessonUnitData[m_lessonMainSelectNum].deck_no == ContinueDeckNo)
			{
				m_continueDeckMainFlag = true;
			}

			// The unit items are built by this coroutine; lessonUnitSet is called per item and
			// updateLabelSet is handed over as the refresh callback.
			StartCoroutine(m_unitCreate.Init
			(
				//　合宿の種類
				Sys.UnitType.Lesson,
				//　スクロールビューカメラ
				m_uiScrollViewCamera,
				//　アップデート時のラベルセットの処理
				updateLabelSet,
				//　ユニットアイテムの処理
				lessonUnitSet,
				//　合宿は使わない処理
				null
			));
		}

		currentUnitNumCheck();
		updateLabelSet();
	}

	/// <summary>
	/// 強化合宿メインボタン
	/// </summary>
	private void onBtnMain()
	{
		// Shows the main plate and an info dialog with the colored deck name, then moves the main
		// flag to the current deck.
		m_ctrlMainPlate.SetActive(true);
		string title = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title03);
		string unitName = StrColorPositive + LessonUnitData[m_currentLessonUnitNum].deck_name;
		string textMr = string.Format(SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text02), unitName);
		MonoSingleton<MemberDialogManager>.Instance.SimpleMiDialogOpen
		(
			title,
			textMr,
			UIDialog.Icon.Info
		);

		// Clears the flag on any deck marked main and sets it on the current index;
		// LessonDeckNoSet is assigned the deck_no of both the old and the new main deck, in array
		// order.
		m_lessonMainSelectNum = m_currentLessonUnitNum;
		for (int i = 0; i < 5; i++)
		{
			if (LessonUnitData[i].main_deck_flag == 1)
			{
				LessonUnitData[i].main_deck_flag = 0;
				MonoSingleton<MemberAPIManager>.Instance.LessonDeckNoSet = LessonUnitData[i].deck_no;
			}

			if (m_lessonMainSelectNum == i)
			{
				LessonUnitData[i].main_deck_flag = 1;
				MonoSingleton<MemberAPIManager>.Instance.LessonDeckNoSet = LessonUnitData[i].deck_no;
			}
		}

		// The current deck is now main, so both the main and clear buttons are disabled, matching
		// what mainBtnGrayedOut and clearBtnGrayedOut would decide.
		m_buttonGroup.MainGrayedOut();
		m_buttonGroup.ClearGrayedOut();
	}

	/// <summary>
	/// 強化合宿クリアボタン
	/// </summary>
	private void onBtnClear()
	{
		// Opens a No/Yes caution dialog naming the current deck and passes the current unit item's
		// UnitClear as the dialog callback.
		string title = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title02);
		string unitName = StrColorPositive + LessonUnitData[m_currentLessonUnitNum].deck_name;
		string textMr = string.Format(SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text01), unitName);
		MonoSingleton<MemberDialogManager>.Instance.SimpleNoYesDialogOpen
		(
			title,
			textMr,
			UIDialog.Icon.Caution,
			m_unitCreate.UnitItemList[m_currentLessonUnitNum].UnitClear
		);
	}

	/// <summary>
	/// 強化合宿おすすめボタン
	/// </summary>
	private void onBtnRecommend()
	{
		//　シーズン系ダイアログを開く
		MonoSingleton<MemberDialogManager>.Instance.UnitSeasonRecommendDialogOpen
		(
			recommendSet
		);
	}

	/// <summary>
	/// おすすめのユニットをセットする
	/// </summary>
	/// <param name="selectBoost_">行いたいおすすめ処理の種類</param>
	/// <param name="selectSeason_">季節の種類</param>
	private void recommendSet(SelectBoost selectBoost_, SelectSeason selectSeason_)
	{
		// The recommender always returns five entries, with -1 marking an empty slot, so the
		// indexing below stays in range.
		List<long> cardNoList = new List<long>();
		cardNoList.AddRange(m_lessonRecommended.UnitRecommendedClassSort(selectBoost_, selectSeason_));
		UDeckLessonObject deck = LessonUnitData[m_currentLessonUnitNum];
		// The member list is read before the deck's card fields are overwritten, so it reflects
		// the deck's previous members; both the new and the old lists are passed to
		// memberCardDataList.Update.
		List<long?> memberList = new List<long?>(SysUser.GetUnitArray(Sys.UnitType.Lesson, deck.deck_no));
		// Converts -1 to null in each slot; for example a result of [12, 7, -1, -1, -1] leaves
		// card_no_3 to card_no_5 empty.
		deck.card_no_1 = cardNoList[0] == -1 ? (long?)null : cardNoList[0];
		deck.card_no_2 = cardNoList[1] == -1 ? (long?)null : cardNoList[1];
		deck.card_no_3 = cardNoList[2] == -1 ? (long?)null : cardNoList[2];
		deck.card_no_4 = cardNoList[3] == -1 ? (long?)null : cardNoList[3];
		deck.card_no_5 = cardNoList[4] == -1 ? (long?)null : cardNoList[4];
		// Unlike onBtnMain, this passes the one-based position of the current unit rather than a
		// deck_no.
		MonoSingleton<MemberAPIManager>.Instance.LessonDeckNoSet = m_currentLessonUnitNum + 1;
		MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Update(cardNoList);
		MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Update(memberList);
		MonoSingleton<MemberCardDataManager>.Instance.RibbonSet();
		// Rebuilds the edited unit item with the continue flag false and updateLabelSet as its
		// refresh callback.
		m_unitCreate.UnitItemList[m_currentLessonUnitNum].UnitInitData(Sys.UnitType.Lesson, m_currentLessonUnitNum, updateLabelSet, false);
	}

	/// <summary>
	/// 強化合宿のユニットアイテム
	/// </summary>
	/// <param name="unitItem_">ユニットアイテム</param>
	/// <param name="num">オブジェ配列順序の番号</param>
	private void lessonUnitSet(MemberUnitItem unitItem_, int num)
	{
		// Marks the item with true when its deck is the continue deck, false otherwise.
		if (ContinueDeckNo == LessonUnitData[num].deck_no)
		{
			unitItem_.UnitInitData(Sys.UnitType.Lesson, num, updateLabelSet, true);
		}
		else
		{
			unitItem_.UnitInitData(Sys.UnitType.Lesson, num, updateLabelSet, false);
		}
	}

	/// <summary>
	/// 強化合宿のボタンのグレーアウト設定
	/// </summary>
	private void lessonBtnGrayedOutSet()
	{
		// On the continue deck all three buttons are disabled; on any other deck each button
		// follows its own rule, and the main plate is updated in both cases.
		UDeckLessonObject uDeckLessonObj = LessonUnitData[m_currentLessonUnitNum];
		if (uDeckLessonObj.deck_no == ContinueDeckNo)
		{
			m_buttonGroup.MainGrayedOut();
			m_buttonGroup.ClearGrayedOut();
			m_buttonGroup.RecommendGrayedOut();
		}
		else
		{
			mainBtnGrayedOut(uDeckLessonObj);
			clearBtnGrayedOut(uDeckLessonObj);
			recommendBtnGrayedOut();
		}

		mainPlateActive();
	}

	/// <summary>
	/// メインボタンのグレーアウト設定
	/// </summary>
	/// <param name="uDeckLessonObj_">強化合宿のオブジェクト</param>
	private void mainBtnGrayedOut(UDeckLessonObject uDeckLessonObj_)
	{
		// The main button is enabled only when all five slots are filled, the deck is not already
		// main, and the main deck is not the continue deck. For example, four filled slots with
		// card_no_5 null keeps it disabled.
		bool unitClearFlag = false;
		bool unitCheck = false;

		if (uDeckLessonObj_.card_no_1.HasValue && uDeckLessonObj_.card_no_2.HasValue && uDeckLessonObj_.card_no_3.HasValue && uDeckLessonObj_.card_no_4.HasValue && uDeckLessonObj_.card_no_5.HasValue)
		{
			unitCheck = true;
		}

		if (m_lessonMainSelectNum != m_currentLessonUnitNum)
		{
			unitClearFlag = true;
		}

		if (unitClearFlag && unitCheck && !m_continueDeckMainFlag)
		{
			m_buttonGroup.MainGrayedOutRelease();
		}
		else
		{
			m_buttonGroup.MainGrayedOut();
		}
	}

	/// <summary>
	/// クリアのボタングレーアウト設定
	/// </summary>
	/// <param name="uDeckLessonObj_">強化合宿のオブジェクト</param>
	private void clearBtnGrayedOut(UDeckLessonObject uDeckLessonObj_)
	{
		// The clear button is enabled when at least one slot is filled and the deck is not the
		// main deck.
		bool unitClearFlag = false;
		bool unitCheck = false;
		if (uDeckLessonObj_.card_no_1.HasValue || uDeckLessonObj_.card_no_2.HasValue || uDeckLessonObj_.card_no_3.HasValue || uDeckLessonObj_.card_no_4.HasValue || uDeckLessonObj_.card_no_5.HasValue)
		{
			unitCheck = true;
		}

		if (m_lessonMainSelectNum != m_currentLessonUnitNum)
		{
			unitClearFlag = true;
		}

		if (unitCheck && unitClearFlag)
		{
			m_buttonGroup.ClearGrayedOutRelease();
		}
		else
		{
			m_buttonGroup.ClearGrayedOut();
		}
	}

	/// <summary>
	/// おすすめのボタングレーアウト設定
	/// </summary>
	private void recommendBtnGrayedOut()
	{
		// Depends on m_continueDeckNoFlag having been refreshed by nowLessonUnitCheck, which
		// updateLabelSet runs first.
		if (!m_continueDeckNoFlag)
		{
			m_buttonGroup.RecommendGrayedOutRelease();
		}
		else
		{
			m_buttonGroup.RecommendGrayedOut();
		}
	}

	/// <summary>
	/// 続きのメインのビジブル切り替え設定
	/// </summary>
	private void mainPlateActive()
	{
		// The main plate is visible only while the page on screen is the main deck.
		if (m_lessonMainSelectNum == m_currentLessonUnitNum)
		{
			m_ctrlMainPlate.SetActive(true);
		}
		else
		{
			m_ctrlMainPlate.SetActive(false);
		}
	}

	/// <summary>
	/// 現在のユニットの番号を取得
	/// </summary>
	private void currentUnitNumCheck()
	{
		// Adds a handler each time lessonInit runs, converting the camera's page index to a
		// zero-based unit index.
		m_uiScrollViewCamera.pageChangeCallBack += (index) =>
		{
			// Page 1 maps to unit 0, page 5 to unit 4.
			m_currentLessonUnitNum = index - 1;
			updateLabelSet();
		};
	}

	/// <summary>
	/// ユニットの名前とボタンのグレーアウトをセットする
	/// </summary>
	private void updateLabelSet()
	{
		// Order matters: nowLessonUnitCheck sets m_continueDeckNoFlag, which the gray-out step
		// then reads.
		nowLessonUnitCheck();
		lessonBtnGrayedOutSet();
	}

	/// <summary>
	/// 今選択しているユニットの設定をしているかの更新
	/// </summary>
	private void nowLessonUnitCheck()
	{
		// Sets the continue-deck flag for the current deck and passes the index, name, member list
		// and that flag to the label delegate supplied in Init.
		UDeckLessonObject uDeckLessonObj = LessonUnitData[m_currentLessonUnitNum];
		if (ContinueDeckNo == uDeckLessonObj.deck_no)
		{
			m_continueDeckNoFlag = true;
		}
		else
		{
			m_continueDeckNoFlag = false;
		}

		List<long?> nowDeckList = new List<long?>(SysUser.GetUnitArray(Sys.UnitType.Lesson, uDeckLessonObj.deck_no));
		m_unitLabelSetDel(m_currentLessonUnitNum, uDeckLessonObj.deck_name, nowDeckList, m_continueDeckNoFlag);
	}

	/// <summary>
	/// Inspector-serialized group of the three buttons; each property returns a delegate bound to
	/// one button's GrayedOut or GrayedOutRelease, so callers write MainGrayedOut() to invoke it.
	/// </summary>
	[Serializable]
	private class ButtonGroup
	{
		[Header("メインボタン")]
		[SerializeField]
		private ButtonGrayedOut m_btnMain;

		[Header("クリアボタン")]
		[SerializeField]
		private ButtonGrayedOut m_btnClear;

		[Header("おすすめボタン")]
		[SerializeField]
		private ButtonGrayedOut m_btnRecommend;

		public Action MainGrayedOut { get { return m_btnMain.GrayedOut; } }
		public Action MainGrayedOutRelease { get { return m_btnMain.GrayedOutRelease; } }
		public Action ClearGrayedOut { get { return m_btnClear.GrayedOut; } }
		public Action ClearGrayedOutRelease { get { return m_btnClear.GrayedOutRelease; } }
		public Action RecommendGrayedOut { get { return m_btnRecommend.GrayedOut; } }
		public Action RecommendGrayedOutRelease { get { return m_btnRecommend.GrayedOutRelease; } }

		/// <summary>
		/// Assigns each click handler to its button; called from the outer Awake.
		/// </summary>
		public void Awake(Action btnMainDel_, Action btnClearDel_, Action btnRecommendDel_)
		{
			m_btnMain.Set(btnMainDel_);
			m_btnClear.Set(btnClearDel_);
			m_btnRecommend.Set(btnRecommendDel_);
		}
	}

	/// <summary>
	/// In the shown code only BoostMember changes behavior; None and All both skip the boost-card
	/// passes.
	/// </summary>
	public enum SelectBoost
	{
		None,
		All,
		BoostMember
	}

	/// <summary>
	/// All adds the None filter and skips the second, non-season pass. None matches no switch case,
	/// so no season filter is added, and it still triggers the second pass.
	/// </summary>
	public enum SelectSeason
	{
		All,
		Spring,
		Summer,
		Autumn,
		Winter,
		None
	}

	/// <summary>
	/// Builds recommended card numbers from the user's cards; it holds no state, so each call
	/// recomputes from current data.
	/// </summary>
	private class LessonRecommended
	{
		/// <summary>
		/// カードの情報
		/// </summary>
		private class CardData
		{
			/// <summary>
			/// Pairs a user card number with its boost master bonus_event_point so the cards can be
			/// sorted by that value.
			/// </summary>
			public long cardNum;
			public int bonusEventPoint;
		}

		/// <summary>
		/// おすすめのユニットを設定する
		/// </summary>
		/// <param name="selectBoost_">強化生徒がいるかどうか</param>
		/// <param name="selectSeason_">季節が限定のものを入れるか</param>
		/// <returns>選択されたカード番号</returns>
		public List<long> UnitRecommendedClassSort(SelectBoost selectBoost_, SelectSeason selectSeason_)
		{
			// With no user cards it returns five -1 entries, which recommendSet turns into an
			// empty deck.
			if(SysUser.Instance.u_card == null)
			{
				var nullList = new List<long>() { -1, -1, -1, -1, -1 };
				return nullList;
			}

			List<long> cardNumList = new List<long>();
			List<long> notFilterCardNumList = new List<long>();
			List<long> recommendCardNumList = new List<long>();

			// The non-boost order is intimacy, rarity and total descending, then team type
			// ascending.
			List<SortFilterCommon.SortType> sortTypeList = new List<SortFilterCommon.SortType>()
			{
				SortFilterCommon.SortType.CardIntimacy,
				SortFilterCommon.SortType.Rarity,
				SortFilterCommon.SortType.Total,
				SortFilterCommon.SortType.TeamType
			};
			List<SortFilterCommon.OrderType> orderTypeList = new List<SortFilterCommon.OrderType>()
			{
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Ascending
			};

			// Index 0 is the intimacy filter and is later swapped from NonIntimacyMax to
			// IntimacyMax; the season filter chosen below is appended at index 2.
			List<SortFilterCommon.FilterType> seasonFilterTypeList = new List<SortFilterCommon.FilterType>()
			{
				SortFilterCommon.FilterType.NonIntimacyMax,
				SortFilterCommon.FilterType.NonOthers
			};

			// Opposite-season list used for the fallback pass; its index 0 is also switched to
			// IntimacyMax later.
			List<SortFilterCommon.FilterType> notSeasonFilterTypeList = new List<SortFilterCommon.FilterType>()
			{
				SortFilterCommon.FilterType.NonIntimacyMax,
				SortFilterCommon.FilterType.NonOthers
			};

			SortFilterCommon.FilterData filterData = new SortFilterCommon.FilterData();

			//　選択された季節によってソートするフィルターを変更
			switch (selectSeason_)
			{
				//　希望季節なし
				case SelectSeason.All:
					seasonFilterTypeList.Add(SortFilterCommon.FilterType.None);
					notSeasonFilterTypeList.Add(SortFilterCommon.FilterType.None);
					break;
				//　春
				case SelectSeason.Spring:
					seasonFilterTypeList.Add(SortFilterCommon.FilterType.Spring);
					notSeasonFilterTypeList.Add(SortFilterCommon.FilterType.NonSpring);
					break;
				//　夏
				case SelectSeason.Summer:
					seasonFilterTypeList.Add(SortFilterCommon.FilterType.Summer);
					notSeasonFilterTypeList.Add(SortFilterCommon.FilterType.NonSummer);
					break;
				//　秋
				case SelectSeason.Autumn:
					seasonFilterTypeList.Add(SortFilterCommon.FilterType.Autumn);
					notSeasonFilterTypeList.Add(SortFilterCommon.FilterType.NonAutumn);
					break;
				//　冬
				case SelectSeason.Winter:
					seasonFilterTypeList.Add(SortFilterCommon.FilterType.Winter);
					notSeasonFilterTypeList.Add(SortFilterCommon.FilterType.NonWinter);
					break;
			}

			// 合宿を強化対象者ありかなしで処理分け
			List<long> boostCardList = new List<long>();
			// Boost cards come first; getBoostCardList copies the filter list, so the later change
			// to index 0 does not affect it.
			if(selectBoost_ == SelectBoost.BoostMember)
			{
				//　強化対象者のカードの取得
				boostCardList = getBoostCardList(seasonFilterTypeList);
			}

			//　好感度MAX以外のカードを設定する
			filterData = new SortFilterCommon.FilterData();
			// Cards without maximum intimacy are appended after boost cards; RemoveAll(Contains)
			// drops any card already placed earlier, so each card appears once and earlier passes
			// keep priority.
			filterData.commonFilterData.filterTypeList = new List<SortFilterCommon.FilterType>(seasonFilterTypeList);
			cardNumList = CardSortFilterManager.SortFilter(orderTypeList, sortTypeList, filterData);
			cardNumList.RemoveAll(boostCardList.Contains);
			boostCardList.AddRange(cardNumList);
			cardNumList = boostCardList;

			//　好感度MAXのカードを設定する
			seasonFilterTypeList[0] = SortFilterCommon.FilterType.IntimacyMax;
			// Second season pass with IntimacyMax, appended after the non-max cards.
			filterData.commonFilterData.filterTypeList = new List<SortFilterCommon.FilterType>(seasonFilterTypeList);
			notFilterCardNumList = new List<long>(CardSortFilterManager.SortFilter(orderTypeList, sortTypeList, filterData));

			notFilterCardNumList.RemoveAll(cardNumList.Contains);
			cardNumList.AddRange(notFilterCardNumList);

			//　季節限定を除けなかった時
			if(selectSeason_ != SelectSeason.All)
			{
				//　強化対象者のカードを取得
				boostCardList = new List<long>();
				// Fallback for a specific season: boost, then non-max, then max cards from the
				// opposite-season filter, each deduplicated against everything already chosen.
				if(selectBoost_ == SelectBoost.BoostMember)
				{
					boostCardList = getBoostCardList(notSeasonFilterTypeList);
				}
				boostCardList.RemoveAll(cardNumList.Contains);
				cardNumList.AddRange(boostCardList);

				//　好感度MAXのカード以外を設定
				filterData.commonFilterData.filterTypeList = new List<SortFilterCommon.FilterType>(notSeasonFilterTypeList);
				notFilterCardNumList = CardSortFilterManager.SortFilter(orderTypeList, sortTypeList, filterData);
				notFilterCardNumList.RemoveAll(cardNumList.Contains);
				cardNumList.AddRange(notFilterCardNumList);

				//　好感度MAXのカードを設定
				notSeasonFilterTypeList[0] = SortFilterCommon.FilterType.IntimacyMax;
				filterData.commonFilterData.filterTypeList = new List<SortFilterCommon.FilterType>(notSeasonFilterTypeList);
				notFilterCardNumList = new List<long>(CardSortFilterManager.SortFilter(orderTypeList, sortTypeList, filterData));
				notFilterCardNumList.RemoveAll(cardNumList.Contains);
				cardNumList.AddRange(notFilterCardNumList);
			}

			// 要素が5以上なら
			int cardNumListCountNum = cardNumList.Count;
			// The result always has exactly five entries: the first five cards, or all cards
			// padded with -1.
			if (cardNumListCountNum >= 5)
			{
				for (int i = 0; i < 5; i++)
				{
					recommendCardNumList.Add(cardNumList[i]);
				}
			}
			else
			{
				// The inner loop advances the shared i past all available cards, and each outer
				// step then adds one -1. For example, with 3 cards it adds cards 0 to 2, then -1
				// at i=3 and i=4, giving [a, b, c, -1, -1].
				for (int i = 0; i < 5; i++)
				{
					for (; i < cardNumListCountNum; i++)
					{
						recommendCardNumList.Add(cardNumList[i]);
					}
					recommendCardNumList.Add(-1);
				}
			}

			return recommendCardNumList;
		}

		/// <summary>
		/// 強化対象者のカードリストの取得
		/// </summary>
		/// <param name="filterTypeList_">フィルター情報のリスト</param>
		/// <returns>強化対象者のカードリスト</returns>
		private List<long> getBoostCardList(List<SortFilterCommon.FilterType> filterTypeList_)
		{
			// Returns lesson boost cards ordered by bonus event point descending, with each
			// equal-point run ordered unachieved intimacy first, then max.
			SortFilterCommon.FilterData filterData = new SortFilterCommon.FilterData();
			List<long> sortedCardNumList = new List<long>();
			// Same five keys and directions as sortFilterIntimacy.
			List<SortFilterCommon.SortType> sortTypeList = new List<SortFilterCommon.SortType>()
			{
				SortFilterCommon.SortType.BoostBounsPoint,
				SortFilterCommon.SortType.CardIntimacy,
				SortFilterCommon.SortType.Rarity,
				SortFilterCommon.SortType.CardLevel,
				SortFilterCommon.SortType.GetDate
			};

			// ソート関連
			List<SortFilterCommon.OrderType> orderTypeList = new List<SortFilterCommon.OrderType>()
			{
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Ascending
			};
			// Drops the intimacy filter at index 0 and adds BestSeason; for the season list this
			// gives [NonOthers, season, BestSeason].
			List<SortFilterCommon.FilterType> orderTypeList2 = new List<SortFilterCommon.FilterType>(filterTypeList_);
			orderTypeList2.RemoveAt(0);
			orderTypeList2.Add(SortFilterCommon.FilterType.BestSeason);

			// 強化対象者を取得
			List<MEventBoostCardObject> boostObjList = null;
			// Starts from every boost master entry and narrows it with
			// SysMaster.GetUnitTypeBoostObjList for the lesson unit type.
			boostObjList = new List<MEventBoostCardObject>();
			MEventBoostCardObject[] mCardMstArray = SysMaster.Instance.m_event_boost_card;
			boostObjList.AddRange(mCardMstArray);
			boostObjList = SysMaster.GetUnitTypeBoostObjList(Sys.UnitType.Lesson, boostObjList);

			//　カードの情報を取得する
			filterData.commonFilterData.filterTypeList = orderTypeList2;
			// The boost list is passed by name so SortFilter can work with the boost entries.
			List<long> cardNumList = CardSortFilterManager.SortFilter(orderTypeList, sortTypeList, filterData, boostCardObjList_:boostObjList);

			//　取得したカードリストをポイント毎にソートする
			List<CardData> cardDataList = convertCardDataListToBoostEventPointSort(cardNumList, boostObjList);

			// With zero or one card no grouping is needed, so it returns early.
			int cardDataListCountNum = cardDataList.Count;
			//　要素が0なら
			if (cardDataListCountNum == 0)
			{
				//　カードがない
				return new List<long>();
			}
			//　要素が1なら
			else if (cardDataListCountNum == 1)
			{
				//　その番号のカード情報を返す
				return new List<long>() { cardDataList[0].cardNum };
			}

			//　ポイント量が同じのものを格納して好感度でソートし付け加える
			int beforeNum = 0;
			List<long> beforeCardNumList = new List<long>();
			List<long> afterCardNumList = new List<long>();
			// A point change between positions i and i+1 ends a run. The window starts at
			// beforeNum, which grows by one per boundary, so it can reach back over cards already
			// placed; RemoveAll discards those, leaving only the new run. For example, points [30,
			// 30, 20] give cards 0 and 1 at i=1, then a final window of cards 1 and 2 from which
			// only card 2 is added.
			for (int i = 0; i < cardDataListCountNum - 1; i++)
			{
				if (cardDataList[i].bonusEventPoint != cardDataList[i + 1].bonusEventPoint)
				{
					beforeCardNumList = convertCardNumList(cardDataList.GetRange(beforeNum, i - beforeNum + 1));
					afterCardNumList = sortFilterIntimacy(beforeCardNumList, orderTypeList2, boostObjList);
					afterCardNumList.RemoveAll(sortedCardNumList.Contains);
					sortedCardNumList.AddRange(afterCardNumList);
					beforeNum++;
				}
			}

			//　最後の処理で上記でソートされていない要素を処理
			beforeCardNumList = convertCardNumList(cardDataList.GetRange(beforeNum, cardDataListCountNum - beforeNum));
			// Handles the run after the last boundary, or the whole list if every point is equal.
			afterCardNumList = sortFilterIntimacy(beforeCardNumList, orderTypeList2, boostObjList);
			afterCardNumList.RemoveAll(sortedCardNumList.Contains);
			sortedCardNumList.AddRange(afterCardNumList);

			return sortedCardNumList;
		}

		/// <summary>
		///　同じ数値を持ったカード番号群から好感度の高い順にソートする
		/// </summary>
		/// <param name="cardNumList_">同じ数値の要素の格納されたカード番号群</param>
		/// <param name="filterTypeList_">季節情報を除いたフィルターのリスト</param>
		/// <param name="boostCardObjList_">強化対象者のオブジェクト群</param>
		/// <returns>好感度でソートされたカード番号群</returns>
		private List<long> sortFilterIntimacy(List<long> cardNumList_, List<SortFilterCommon.FilterType> filterTypeList_, List<MEventBoostCardObject> boostCardObjList_)
		{
			// Sorts one run of card numbers in two passes, unachieved intimacy then max intimacy,
			// and appends the second only where not already present.
			List<long> sortedCardNumList = new List<long>();
			List<long> intimacyUnachievedCardNumList = new List<long>();
			List<long> intimacyMaxCardNumList = new List<long>();

			SortFilterCommon.FilterData filterData = new SortFilterCommon.FilterData();

			// ソート用
			List<SortFilterCommon.SortType> sortTypeList = new List<SortFilterCommon.SortType>()
			{
				SortFilterCommon.SortType.BoostBounsPoint,
				SortFilterCommon.SortType.CardIntimacy,
				SortFilterCommon.SortType.Rarity,
				SortFilterCommon.SortType.CardLevel,
				SortFilterCommon.SortType.GetDate
			};
			List<SortFilterCommon.OrderType> orderTypeList = new List<SortFilterCommon.OrderType>()
			{
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Ascending
			};

			//　好感度未到達の情報を取得
			filterData.filterTypeIntimacy = SortFilterCommon.FilterTypeIntimacy.Unachieved;
			// Each pass gets its own copy of the filter list, so SortFilter cannot change the
			// caller's list or the other pass.
			filterData.commonFilterData.filterTypeList = new List<SortFilterCommon.FilterType>(filterTypeList_);
			intimacyUnachievedCardNumList = CardSortFilterManager.SortFilter(orderTypeList, sortTypeList, filterData, boostCardObjList_, false, cardNumList_);
			intimacyUnachievedCardNumList.RemoveAll(sortedCardNumList.Contains);
			sortedCardNumList.AddRange(intimacyUnachievedCardNumList);

			//　好感度MAXの情報を取得
			filterData.filterTypeIntimacy = SortFilterCommon.FilterTypeIntimacy.Max;
			filterData.commonFilterData.filterTypeList = new List<SortFilterCommon.FilterType>(filterTypeList_);
			intimacyMaxCardNumList = CardSortFilterManager.SortFilter(orderTypeList, sortTypeList, filterData, boostCardObjList_, false, cardNumList_);
			intimacyMaxCardNumList.RemoveAll(sortedCardNumList.Contains);
			sortedCardNumList.AddRange(intimacyMaxCardNumList);

			return sortedCardNumList;
		}

		/// <summary>
		/// カード情報リストをボーナスイベントポイントの情報で降順にソートする
		/// </summary>
		/// <param name="cardNumList_">カードの番号リスト</param>
		/// <param name="boostCardObjList_">強化対象者のカード情報リスト</param>
		/// <returns></returns>
		private List<CardData> convertCardDataListToBoostEventPointSort(List<long> cardNumList_, List<MEventBoostCardObject> boostCardObjList_)
		{
			// Cards whose card_id has no matching boost entry are left out, so the result can be
			// shorter than the input.
			List<CardData> cardDataList = new List<CardData>();

			//　カードカード情報の取得
			int cardNumListCount = cardNumList_.Count;
			for (int i = 0; i < cardNumListCount; i++)
			{
				// Looks up the user's card object for each card number to compare card_id values.
				MEventBoostCardObject boostCardObj = boostCardObjList_.Find
				(
					x => x.card_id == SysUser.GetCardObject(cardNumList_[i]).card_id
				);

				if (boostCardObj != null)
				{
					CardData cardData = new CardData();
					cardData.cardNum = cardNumList_[i];
					cardData.bonusEventPoint = boostCardObj.bonus_event_point;
					cardDataList.Add(cardData);
				}
			}

			//　カードリストをボーナスポイントで降順にソートする。
			cardDataList.Sort
			(
				delegate(CardData x, CardData y)
				{
					// The comparison returns 1 when x has fewer points, which sorts descending;
					// List.Sort is not stable, so equal-point cards can lose their incoming order,
					// and getBoostCardList re-sorts each equal-point run.
					if (x.bonusEventPoint < y.bonusEventPoint)
					{
						return 1;
					}
					else if (x.bonusEventPoint > y.bonusEventPoint)
					{
						return -1;
					}
					return 0;
				}
			);

			return cardDataList;
		}

		/// <summary>
		/// 必要データのみのリストに変更する
		/// </summary>
		/// <param name="cardDataList_">カードデータリスト</param>
		/// <returns>カード番号リスト</returns>
		private List<long> convertCardNumList(List<CardData> cardDataList_)
		{
			// Copies only the card numbers, keeping their order.
			List<long> cardNumList = new List<long>();
			int discDataListCount = cardDataList_.Count;
			//　カードカード情報の取得
			for (int i = 0; i < discDataListCount; i++)
			{
				cardNumList.Add(cardDataList_[i].cardNum);
			}
			return cardNumList;
		}
	}
}
