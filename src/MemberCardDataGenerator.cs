/*
 * Builds the member card list by joining each user card with its master card and chara records. It
 * caches each card's level and star caps and tags a GrayedOut set of actions the card is blocked
 * from. CreateCard builds the list from SysUser.Instance.u_card, CardDataUpdate refreshes listed
 * cards in place, and CardDataRemove drops them. All three finish in checkSumBloomGroupCardList,
 * which sorts by bloom group id and blocks evolution-as-base for any card with no other card of
 * its group in the list. The star skill asset is loaded lazily into m_skillStarDataSet before any
 * star cap lookup, and that lookup asserts the asset is loaded. Deck membership is read from
 * SysUser.Instance through the unit data properties.
 */
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.User.UDeckFavorite;
using Comm.Core.Api.GenericObjects.User.UDeckLesson;
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;
using Comm.Core.Api.GenericObjects.User.UDeckWorkspot;
using System;
using System.Collections.Generic;
using UnityEngine;

//-----------------------------------------------------------
//	カード情報へ演算を加えるクラス
//-----------------------------------------------------------
public class MemberCardDataGenerator
{
	/// <summary>
	/// Each true flag marks an action the card is shown as blocked for, either as base or as
	/// partner. grayedOutMain sets these flags, and checkSumBloomGroupCardList may also set
	/// evolutionBase.
	/// </summary>
	public class GrayedOut
	{
		public bool levelUpBase;
		public bool levelUpPertner;
		public bool paramUp;
		public bool evolutionBase;
		public bool evolutionPertner;
		public bool sale;
	}

	public class CardData
	{
		public UCardObject uCardData;
		public MCardObject mCardData;
		public MCharaObject mCharaData;

		/// <summary>
		/// The level and star caps are filled by createCard and refreshed by the list
		/// CardDataUpdate of the generator.
		/// </summary>
		public int levelMax;
		public int starLevelMax;
		/// <summary>
		/// Stays null until grayedOutMain runs. checkSumBloomGroupCardList reads it on every card,
		/// so each card in a list passed there must already have been tagged.
		/// </summary>
		public GrayedOut grayedOut;

		public int BloomGroupId
		{
			get { return mCardData.bloom_group_id; }
		}
		public int Id
		{
			get { return uCardData.card_id; }
		}
		public int Rarity
		{
			get { return mCardData.rarity; }
		}
		public int CharaId
		{
			get { return mCardData.chara_id; }
		}
		public int Bloom
		{
			get { return mCardData.bloom; }
		}
		public int Favorite
		{
			get { return uCardData.favorite_flag; }
		}
		public long Num
		{
			get { return uCardData.card_no; }
		}
		public int? StarId
		{
			get { return mCardData.skill_star_id; }
		}
		public int StarLevel
		{
			get { return uCardData.star_level; }
		}
		public int Level
		{
			get { return uCardData.card_level; }
		}
		public int Specialtraining
		{
			get { return uCardData.specialtraining; }
		}
		public int CharaType
		{
			get { return mCharaData.chara_type; }
		}

		/// <summary>
		/// Re-reads the user card by card number, then the master card and chara by the ids it
		/// holds. The caps and grayedOut are left for the generator to refresh.
		/// </summary>
		public void CardDataUpdate(long cardNum_)
		{
			uCardData = SysUser.GetCardObject(cardNum_);
			mCardData = SysMaster.GetCardObject(uCardData.card_id);
			mCharaData = SysMaster.GetCharaObject(mCardData.chara_id);
		}
	}

	const string PathStarAsset = "ScriptableObject/Skill/SkillStar.asset";
	/// <summary>
	/// A favorite_flag equal to this value locks the card from use as a partner and from sale.
	/// </summary>
	const int FavoritLock = 1;

	SkillStarDataSet m_skillStarDataSet;

	/// <summary>
	/// These properties read and write the decks directly on SysUser.Instance, so the deck checks
	/// below see its current data.
	/// </summary>
	public UDeckLessonObject[] LessonUnitData
	{
		get { return SysUser.Instance.u_deck_lesson; }
		private set { SysUser.Instance.u_deck_lesson = value; }
	}
	public UDeckPerformanceObject[] PerformanceUnitData
	{
		get { return SysUser.Instance.u_deck_performance; }
		private set { SysUser.Instance.u_deck_performance = value; }
	}
	public UDeckFavoriteObject[] FavoriteUnitData
	{
		get { return SysUser.Instance.u_deck_favorite; }
		private set { SysUser.Instance.u_deck_favorite = value; }
	}
	public UDeckWorkspotObject[] WorkSpotUnitData
	{
		get { return SysUser.Instance.u_deck_workspot; }
		private set { SysUser.Instance.u_deck_workspot = value; }
	}

	//---------------------------------------------------------------------------
	//	カードデータ更新(リストのみ)
	//
	public List<CardData> CardDataUpdate(List<long> cardNums_, List<CardData> cardDatas_)
	{
		// A null number list returns the input unchanged and unsorted. Numbers with no matching
		// card are skipped.
		if (cardNums_ == null)
			return cardDatas_;
		// 対象のカードへユーザーデータを上書きしてmasterデータを再取得してグレーアウトのタグ付け
		for (int i = 0, cnt = cardNums_.Count; i < cnt; i++)
		{
			long cardNum = cardNums_[i];
			CardData cardData = cardDatas_.Find(x => x.Num == cardNum);
			if (cardData != null)
			{
				cardData.CardDataUpdate(cardNum);
				// The star asset must be loaded before gatStarSkillLevelMax runs, because that
				// method asserts on it.
				if (m_skillStarDataSet == null)
					m_skillStarDataSet = AppResourceManager.Load<SkillStarDataSet>(PathStarAsset, "Member");
				cardData.levelMax = SysMaster.GetCardMaxLevel(cardData.uCardData.card_id);
				cardData.starLevelMax = gatStarSkillLevelMax(cardData.mCardData.skill_star_id);
				grayedOutMain(cardData);
			}

		}
		// Re-checks bloom groups over the whole list. This step only sets flags, so cards not in
		// cardNums_ keep the flags they already had.
		return checkSumBloomGroupCardList(cardDatas_);
	}

	//---------------------------------------------------------------------------
	//	カードデータ除外(リストのみ)
	//
	public List<CardData> CardDataRemove(List<long> cardNums_, List<CardData> cardDatas_)
	{
		if (cardNums_ == null)
			return cardDatas_;
		// 対象のカードをリストから除外
		for (int i = cardNums_.Count - 1; 0 <= i; --i)
		{
			long cardNum = cardNums_[i];
			CardData cardData = cardDatas_.Find(x => x.Num == cardNum);
			if (cardData != null)
				cardDatas_.Remove(cardData);
		}
		// Removing a card can leave another card alone in its bloom group, so the group check runs
		// again.
		return checkSumBloomGroupCardList(cardDatas_);
	}

	//---------------------------------------------------------------------------
	//	カードデータ作成
	//
	public List<CardData> CreateCard()
	{
		List<CardData> data = createCard();
		return data;
	}

	//---------------------------------------------------------------------------
	//	カードデータ作成
	//
	private	List<CardData> createCard()
	{
		if (m_skillStarDataSet == null)
			m_skillStarDataSet = AppResourceManager.Load<SkillStarDataSet>(PathStarAsset, "Member");

		List<CardData> cardDatas = new List<CardData>();
		UCardObject[] uCardData = SysUser.Instance.u_card;
		// Asserts that user cards were loaded. Each entry then gets its master card, chara and
		// both caps before tagging.
		App.Assert(uCardData != null, "uCardData is Null");
		// カードごとにデータ仕込んで返す
		for (int i = 0, cnt = uCardData.Length; i < cnt; i++)
		{
			CardData cardData = new CardData();
			cardData.uCardData = uCardData[i];
			cardData.mCardData = SysMaster.GetCardObject(cardData.uCardData.card_id);
			cardData.mCharaData = SysMaster.GetCharaObject(cardData.mCardData.chara_id);
			cardData.levelMax = SysMaster.GetCardMaxLevel(cardData.uCardData.card_id);
			cardData.starLevelMax = gatStarSkillLevelMax(cardData.mCardData.skill_star_id);
			cardDatas.Add(cardData);
		}
		return grayedOutSet(cardDatas);
	}

	private List<CardData> grayedOutSet(List<CardData> cardDatas_)
	{
		for (int i = 0, cnt = cardDatas_.Count; i < cnt; i++)
		{
			CardData cardData = cardDatas_[i];
			grayedOutMain(cardData);
		}
		cardDatas_ = checkSumBloomGroupCardList(cardDatas_);//サムカードが存在しないカードをグレーアウトにする
		return cardDatas_;
	}

	//----------------------------------------------------------
	//
	private void grayedOutMain(CardData cardData)
	{
		// A new GrayedOut is created on each call, so a refresh clears flags from earlier runs
		// before setting them again.
		GrayedOut setGrayedOut = new GrayedOut();

		//	キャラタイプ4〜6のカードはレベルアップ、強化、進化禁止
		if (cardData.CharaType == 4 ||
			 cardData.CharaType == 5 ||
			 cardData.CharaType == 6)
		{
			setGrayedOut.levelUpBase = true;
			setGrayedOut.paramUp = true;
			setGrayedOut.evolutionBase = true;
			setGrayedOut.evolutionPertner = true;
		}

		// A card that is in any deck, or is favorite-locked, cannot be fed as a level-up or
		// evolution partner and cannot be sold.
		if (checkUnitSet(cardData.Num) || cardData.Favorite == FavoritLock)
		{
			setGrayedOut.levelUpPertner = true;
			setGrayedOut.evolutionPertner = true;
			setGrayedOut.sale = true;
		}

		//	演算してグレーアウトを決める
		if (!setGrayedOut.levelUpBase && cardData.StarLevel >= cardData.starLevelMax && cardData.Level >= cardData.levelMax)
		{// スターレベル状況 レベル状況
			// Level-up as base is blocked only when both caps are reached, so level 50 of 50 with
			// star level 2 of 5 stays allowed. A starLevelMax of 0 makes the star test always
			// pass.
			setGrayedOut.levelUpBase = true;// レベルアップ不可
		}
		if (!setGrayedOut.levelUpPertner && cardData.CharaType == 6)
		{//	キャラタイプ6のカードは経験値素材にできない
			setGrayedOut.levelUpPertner = true;// レベルアップ不可
		}

		//	特訓状況 ブルーム状況 デッキ状況
		if (!setGrayedOut.paramUp && cardData.Specialtraining >= 3)
		{// 特訓最大値
			setGrayedOut.paramUp = true;// 強化不可
		}
		if (!setGrayedOut.evolutionBase && cardData.Bloom >= 2)
		{//	ブルーム最大値
			setGrayedOut.evolutionBase = true;// 進化不可(ベース)
		}
		// Also blocks evolution as base for any card that is in the continue-from deck.
		if (!setGrayedOut.evolutionBase && checkContinueDeckNo(cardData.Num))
		{//	続きから判定
			setGrayedOut.evolutionBase = true;
		}

		cardData.grayedOut = setGrayedOut;
	}

	//----------------------------------------------------------
	// サムカードが存在しないカードをグレーアウトにして並び替える
	//
	private	List<CardData> checkSumBloomGroupCardList(List<CardData> cardDatas_)
	{
		// Sorts a copy, so the argument list keeps its order. Array.Sort is not stable, so the
		// order of cards within one group is not kept.
		int count = cardDatas_.Count;
		CardData[] cardDatasArray = new CardData[count];
		for (int i = 0; i < count; i++)
		{
			cardDatasArray[i] = cardDatas_[i];
		}
		// ブルームグループID順に並び替え
		Array.Sort<CardData>(cardDatasArray, compareArray);

		//ブルームグループIDにサムカードが存在するか判定してグレーアウトにする
		for (int i = 0; i < count; i++)
		{
			CardData cardData = cardDatasArray[i];
			// A card not yet blocked stays allowed if either neighbor after sorting shares its
			// group id, meaning its group has two or more cards in the list, even if that neighbor
			// is itself blocked. For example, ids 3, 7, 3 sort to 3, 3, 7: both 3s stay allowed,
			// and the 7 gets evolutionBase.
			if (!cardData.grayedOut.evolutionBase)
			{
				int next = i + 1;
				int prev = i - 1;
				if (next < count && cardData.BloomGroupId == cardDatasArray[next].BloomGroupId)
				{
					continue;
				}
				if (0 <= prev && cardData.BloomGroupId == cardDatasArray[prev].BloomGroupId)
				{
					continue;
				}
				cardData.grayedOut.evolutionBase = true;
			}
		}
		return new List<CardData>(cardDatasArray);
	}
	/// <summary>
	/// Orders cards by BloomGroupId in ascending order; equal ids compare as 0.
	/// </summary>
	private int compareArray(CardData x, CardData y)
	{
		if (x.BloomGroupId > y.BloomGroupId)
			return 1;

		if (x.BloomGroupId < y.BloomGroupId)
			return -1;

		return 0;
	}
	//----------------------------------------------------------
	// 続きからのデッキ(Basedeck)と比較して被りがないか
	//
	private bool	checkContinueDeckNo(long cardNum_)
	{
		// Returns true only when the continue data names a use_deck_no and the card sits in one of
		// slots 1 to 5 of the lesson deck with that deck_no. It reads exactly the first 5 lesson
		// decks, so the array needs at least 5 entries.
		if (SysUser.Instance.u_continue.continue_main != null)
		{
			if (SysUser.Instance.u_continue.continue_main.use_deck_no.HasValue)
			{
				int deck_no = SysUser.Instance.u_continue.continue_main.use_deck_no.Value;
				if (LessonUnitData != null)
				{
					for (int i = 0; i < 5; i++)
					{
						UDeckLessonObject obj = LessonUnitData[i];
						if (obj.deck_no == deck_no)
						{
							if (obj.card_no_1.HasValue)
							{
								if (obj.card_no_1.Value == cardNum_)
									return true;
							}
							if (obj.card_no_2.HasValue)
							{
								if (obj.card_no_2.Value == cardNum_)
									return true;
							}
							if (obj.card_no_3.HasValue)
							{
								if (obj.card_no_3.Value == cardNum_)
									return true;
							}
							if (obj.card_no_4.HasValue)
							{
								if (obj.card_no_4.Value == cardNum_)
									return true;
							}
							if (obj.card_no_5.HasValue)
							{
								if (obj.card_no_5.Value == cardNum_)
									return true;
							}
						}
					}
				}
			}
		}
		return false;
	}

	//----------------------------------------------------------
	// デッキ(ここでのデッキはすべてのデッキ)と比較して被りがないか
	//
	private bool	checkUnitSet(long cardNum_)
	{
		// Scans slots 1 to 5 of the first 5 lesson decks, the first 6 performance decks and the
		// first favorite entry, plus slots 1 to 2 of the first workspot entry. Each array must
		// hold at least that many entries. A null array is skipped, and the first match returns
		// true.
		if (LessonUnitData != null)
		{
			for (int i = 0; i < 5; i++)
			{
				UDeckLessonObject obj = LessonUnitData[i];
				if (obj.card_no_1.HasValue)
				{
					if (obj.card_no_1.Value == cardNum_)
						return true;
				}
				if (obj.card_no_2.HasValue)
				{
					if (obj.card_no_2.Value == cardNum_)
						return true;
				}
				if (obj.card_no_3.HasValue)
				{
					if (obj.card_no_3.Value == cardNum_)
						return true;
				}
				if (obj.card_no_4.HasValue)
				{
					if (obj.card_no_4.Value == cardNum_)
						return true;
				}
				if (obj.card_no_5.HasValue)
				{
					if (obj.card_no_5.Value == cardNum_)
						return true;
				}
			}
		}
		if (PerformanceUnitData != null)
		{
			for (int i = 0; i < 6; i++)
			{
				UDeckPerformanceObject obj = PerformanceUnitData[i];
				if (obj.card_no_1.HasValue)
				{
					if (obj.card_no_1.Value == cardNum_)
						return true;
				}
				if (obj.card_no_2.HasValue)
				{
					if (obj.card_no_2.Value == cardNum_)
						return true;
				}
				if (obj.card_no_3.HasValue)
				{
					if (obj.card_no_3.Value == cardNum_)
						return true;
				}
				if (obj.card_no_4.HasValue)
				{
					if (obj.card_no_4.Value == cardNum_)
						return true;
				}
				if (obj.card_no_5.HasValue)
				{
					if (obj.card_no_5.Value == cardNum_)
						return true;
				}
			}
		}
		if (FavoriteUnitData != null)
		{
			// 一応やっておこう。
			for (int i = 0; i < 1; i++)
			{
				UDeckFavoriteObject file = FavoriteUnitData[i];
				if (file.card_no_1 == cardNum_)
					return true;

				if (file.card_no_2.HasValue)
				{
					if (file.card_no_2.Value == cardNum_)
						return true;
				}
				if (file.card_no_3.HasValue)
				{
					if (file.card_no_3.Value == cardNum_)
						return true;
				}
				if (file.card_no_4.HasValue)
				{
					if (file.card_no_4.Value == cardNum_)
						return true;
				}
				if (file.card_no_5.HasValue)
				{
					if (file.card_no_5.Value == cardNum_)
						return true;
				}
			}
		}
		// ワークスポット
		if (WorkSpotUnitData != null)
		{
			// 一応やっておこう。
			for (int i = 0; i < 1; i++)
			{
				// Workspot slots holding 0 are skipped, so card number 0 never matches here.
				if (WorkSpotUnitData[i].card_no_1 != 0 && WorkSpotUnitData[i].card_no_1 == cardNum_)
					return true;

				if (WorkSpotUnitData[i].card_no_2 != 0 && WorkSpotUnitData[i].card_no_2 == cardNum_)
					return true;
			}
		}

		return false;
	}

	//----------------------------------------------------------
	// id毎のスターレベル最大値を検索
	//
	private int gatStarSkillLevelMax(int? skillStarId)
	{
		// Takes the effect type of the first star entry with this id, then returns the highest
		// mSkillLevel among effect entries of that type. For example, if star id 12 maps to effect
		// type 3 and the type 3 entries have levels 1 to 5, the result is 5. A null id returns 0.
		// An unmatched id leaves the type at 0, so effect entries of type 0 are scanned.
		App.Assert(m_skillStarDataSet != null, "m_skillStarDataSet is Null");
		int levelMax = 0;
		if (skillStarId.HasValue)
		{
			int starDataCount = m_skillStarDataSet.skillStarDataList.Count;
			int effectDataCount = m_skillStarDataSet.skillStarEffectDataList.Count;
			int id = 0;

			for (int i = 0; i < starDataCount; ++i)
			{
				SkillStarData data = m_skillStarDataSet.skillStarDataList[i];
				if (data.mSkillStartID == skillStarId && skillStarId.HasValue)
				{
					id = data.mEffectType;
					break;
				}
			}
			for (int i = 0; i < effectDataCount; ++i)
			{
				SkillStarEffectData data = m_skillStarDataSet.skillStarEffectDataList[i];
				if (id == data.mEffectTypeId && data.mSkillLevel > levelMax)
				{
					levelMax = data.mSkillLevel;
				}
			}
		}
		return levelMax;
	}
}
