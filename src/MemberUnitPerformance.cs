/*
 * Drives the performance unit panel of the member screen. It tracks which performance deck is
 * shown and, when the scroll page changes, refreshes the deck labels, genre sprites, link skill
 * count and lead skill text. On request it fills the shown deck with five recommended cards. Init
 * activates the panel and stores the label callback, performanceInit builds the unit items, and
 * page changes update m_currentPerformanceUnitNum before updateLabelSet reads it.
 * PerformanceRecommended ranks the user's cards, ButtonGroup wraps the three panel buttons, and
 * Relase resets the index to -1 so the next Init builds the items again.
 */
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MemberUnitPerformance : MemberUnitCommon
{
	/// <summary>
	/// Ranks the user's owned cards into a five-slot performance deck, ordered by the chosen stat
	/// and, in boost mode, putting event boost cards first.
	/// </summary>
	private class PerformanceRecommended
	{
		/// <summary>
		/// Pairs a user card number with its card id and its master bloom group, so that set bonus
		/// picks can avoid sharing a group.
		/// </summary>
		private class RecommededCardData
		{
			public int cardId;

			public int bloomGroupId;

			public long cardNum;

			public RecommededCardData(long cardNum_)
			{
				UCardObject cardObject = SysUser.GetCardObject(cardNum_);
				Comm.Core.Api.GenericObjects.Master.MCard.MCardObject cardObject2 = SysMaster.GetCardObject(cardObject.card_id);
				cardId = cardObject.card_id;
				bloomGroupId = cardObject2.bloom_group_id;
				cardNum = cardNum_;
			}
		}

		public PerformanceRecommended()
		{
		}

		/// <summary>
		/// Always returns exactly five card numbers, using -1 for an empty slot. selectAttribute_
		/// chooses the leading sort key, and unitType_ chooses the attribute whose best card is
		/// moved into the first slot.
		/// </summary>
		public List<long> Recommended(MemberRecommendDigest.SelectParam selectParam_, MemberRecommendDigest.SelectAttribute selectAttribute_, MemberRecommendDigest.SelectAttribute unitType_)
		{
			// If there is no card data at all, every slot is empty.
			if (SysUser.Instance.u_card == null)
			{
				List<long> list = new List<long>
				{
				-1L,
				-1L,
				-1L,
				-1L,
				-1L
				};
				return list;
			}
			List<long> list2 = new List<long>();
			List<long> list3 = new List<long>();
			// These are the secondary sort keys. In the handled cases the switch inserts the
			// primary key at the front, which gives four keys to match the four orders in list5.
			List<SortFilterCommon.SortType> list4 = new List<SortFilterCommon.SortType>
			{
				SortFilterCommon.SortType.Rarity,
				SortFilterCommon.SortType.CardLevel,
				SortFilterCommon.SortType.TeamType
			};
			List<SortFilterCommon.OrderType> list5 = new List<SortFilterCommon.OrderType>
			{
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Descending,
				SortFilterCommon.OrderType.Ascending
			};
			SortFilterCommon.FilterData filterData = new SortFilterCommon.FilterData();
			switch (selectAttribute_)
			{
			case MemberRecommendDigest.SelectAttribute.All:
				list4.Insert(0, SortFilterCommon.SortType.Total);
				break;
			case MemberRecommendDigest.SelectAttribute.Comedy:
				list4.Insert(0, SortFilterCommon.SortType.Comedy);
				break;
			case MemberRecommendDigest.SelectAttribute.Action:
				list4.Insert(0, SortFilterCommon.SortType.Action);
				break;
			case MemberRecommendDigest.SelectAttribute.Serious:
				list4.Insert(0, SortFilterCommon.SortType.Serious);
				break;
			default:
				App.Assert("SelectGenreが正しく設定されていません");
				break;
			}
			// In boost mode the result order is set bonus cards (kept only if at least three were
			// found), then the remaining best-season boost cards, then the non-best-season cards.
			// Each group keeps its sort order, and each card appears once.
			if (selectParam_ == MemberRecommendDigest.SelectParam.Boost)
			{
				List<MEventBoostCardObject> list6 = null;
				list6 = new List<MEventBoostCardObject>();
				MEventBoostCardObject[] m_event_boost_card = SysMaster.Instance.m_event_boost_card;
				list6.AddRange(m_event_boost_card);
				list6 = SysMaster.GetUnitTypeBoostObjList(Sys.UnitType.Performance, list6);
				filterData.commonFilterData.filterTypeList = new List<SortFilterCommon.FilterType>
				{
					SortFilterCommon.FilterType.BestSeason,
					SortFilterCommon.FilterType.NonOthers
				};
				List<long> list7 = CardSortFilterManager.SortFilter(list5, list4, filterData, list6);
				List<long> list8 = getBoostSetBonusCardList(list6);
				// One or two set bonus picks are dropped entirely, so the group appears in the
				// result only at full size.
				if (list8.Count < 3)
				{
					list8 = new List<long>();
				}
				// Removes the set bonus cards from the best-season list so that no card appears
				// twice once the lists are merged.
				list7.RemoveAll(list8.Contains);
				list8.AddRange(list7);
				filterData.commonFilterData.filterTypeList = new List<SortFilterCommon.FilterType>
				{
					SortFilterCommon.FilterType.NonBestSeason,
					SortFilterCommon.FilterType.NonOthers
				};
				List<long> list9 = CardSortFilterManager.SortFilter(list5, list4, filterData, list6);
				// At this point list8 holds both the set bonus and the best-season cards, so this
				// removes every one of them from the non-best-season list.
				list9.RemoveAll(list8.Contains);
				list2.AddRange(list8);
				list2.AddRange(list9);
			}
			else
			{
				// Without boost mode, cards filtered by NonOthers alone are sorted by the same
				// keys.
				filterData.Init();
				filterData.commonFilterData.filterTypeList = new List<SortFilterCommon.FilterType>
				{
					SortFilterCommon.FilterType.NonOthers
				};
				list2 = CardSortFilterManager.SortFilter(list5, list4, filterData);
			}
			int count = list2.Count;
			Sys.AttrType attrType = Sys.AttrType.Comedy;
			switch (unitType_)
			{
			case MemberRecommendDigest.SelectAttribute.Comedy:
				attrType = Sys.AttrType.Comedy;
				break;
			case MemberRecommendDigest.SelectAttribute.Action:
				attrType = Sys.AttrType.Action;
				break;
			case MemberRecommendDigest.SelectAttribute.Serious:
				attrType = Sys.AttrType.Serious;
				break;
			}
			// The lead move below runs only when the unit has a specific attribute.
			if (unitType_ != MemberRecommendDigest.SelectAttribute.All)
			{
				// Moves the highest-ranked card whose master attribute matches the unit's
				// attribute to the front, making it the lead; the other cards keep their order. If
				// no card matches, the list stays unchanged.
				for (int i = 0; i < count; i++)
				{
					UCardObject cardObject = SysUser.GetCardObject(list2[i]);
					Comm.Core.Api.GenericObjects.Master.MCard.MCardObject cardObject2 = SysMaster.GetCardObject(cardObject.card_id);
					if (attrType == (Sys.AttrType)cardObject2.attr_type)
					{
						long item = list2[i];
						list2.RemoveAt(i);
						list2.Insert(0, item);
						break;
					}
				}
			}
			if (count >= 5)
			{
				for (int j = 0; j < 5; j++)
				{
					list3.Add(list2[j]);
				}
			}
			else
			{
				// Copies every card and then pads with -1 up to five entries. For count 3, the
				// inner loop adds three cards and leaves k at 3, then -1 is added at k 3 and k 4,
				// giving five entries. For count 0, the result is five -1 values.
				for (int k = 0; k < 5; k++)
				{
					for (; k < count; k++)
					{
						list3.Add(list2[k]);
					}
					list3.Add(-1L);
				}
			}
			return list3;
		}

		/// <summary>
		/// Picks up to three set bonus cards, highest Total first, with no two sharing a bloom
		/// group. Returns an empty list when no boost entry has set_flag 1.
		/// </summary>
		private List<long> getBoostSetBonusCardList(List<MEventBoostCardObject> boostCardObjList_)
		{
			int count = boostCardObjList_.Count;
			List<MEventBoostCardObject> list = new List<MEventBoostCardObject>();
			for (int i = 0; i < count; i++)
			{
				MEventBoostCardObject mEventBoostCardObject = boostCardObjList_[i];
				if (mEventBoostCardObject.set_flag == 1)
				{
					list.Add(mEventBoostCardObject);
				}
			}
			if (list.Count == 0)
			{
				return new List<long>();
			}
			SortFilterCommon.FilterData filterData = new SortFilterCommon.FilterData();
			filterData.commonFilterData.filterTypeList = new List<SortFilterCommon.FilterType>
			{
				SortFilterCommon.FilterType.BestSeason,
				SortFilterCommon.FilterType.NonOthers
			};
			List<long> list2 = CardSortFilterManager.SortFilter(SortFilterCommon.OrderType.Descending, SortFilterCommon.SortType.Total, filterData, list);
			List<RecommededCardData> list3 = new List<RecommededCardData>();
			for (int j = list2.Count, i = 0; i < j; i++)
			{
				RecommededCardData item = new RecommededCardData(list2[i]);
				list3.Add(item);
			}
			List<RecommededCardData> list4 = new List<RecommededCardData>();
			int num = 0;
			RecommededCardData findData;
			for (int k = list3.Count, i = 0; i < k; i++)
			{
				RecommededCardData recommededCardData = list3[i];
				num = list4.Count;
				if (num == 0)
				{
					list4.Add(recommededCardData);
					continue;
				}
				// The first card is always taken, and later cards only if their bloom group is
				// new; the loop stops at three. For sorted cards in groups A, A, B, C, D, the
				// picks are the first A, then B and C.
				if (num == 3)
				{
					break;
				}
				findData = list4.Find((RecommededCardData x) => x.bloomGroupId == recommededCardData.bloomGroupId);
				if (findData == null)
				{
					list4.Add(recommededCardData);
				}
			}
			List<long> list5 = new List<long>();
			num = list4.Count;
			for (int l = 0; l < num; l++)
			{
				list5.Add(list4[l].cardNum);
			}
			return list5;
		}
	}

	/// <summary>
	/// Shows how many link skills the current unit has and, when pressed, opens a dialog listing
	/// them.
	/// </summary>
	[Serializable]
	private class LinkSkillButton : ButtonBase
	{
		[Header("ポップ")]
		[SerializeField]
		private GameObject m_ctrlPop;

		[Header("ラベル")]
		[SerializeField]
		private UILabel m_labelNum;

		private List<SysUser.SkillParamator> m_skillLinkList;

		private SkillLinkDataSet m_skillLinkDataSet;

		private SkillEventDataSet m_skillEventDataSet;

		/// <summary>
		/// Both data sets are loaded under the Member tag the first time they are used and cached
		/// after that.
		/// </summary>
		private SkillLinkDataSet SkillLinkDataSet
		{
			get
			{
				if (m_skillLinkDataSet == null)
				{
					m_skillLinkDataSet = AppResourceManager.Load<SkillLinkDataSet>("ScriptableObject/Skill/SkillLink.asset", "Member");
				}
				return m_skillLinkDataSet;
			}
		}

		private SkillEventDataSet SkillEventDataSet
		{
			get
			{
				if (m_skillEventDataSet == null)
				{
					m_skillEventDataSet = AppResourceManager.Load<SkillEventDataSet>("ScriptableObject/Skill/SkillEvent.asset", "Member");
				}
				return m_skillEventDataSet;
			}
		}

		public void Awake()
		{
			Set(onLinkSkill);
		}

		public void LinsSkillSet(int currentUnitNum_)
		{
			// Passes the unit index plus one, the same offset recommendSet uses for the deck
			// number; the list is kept so onLinkSkill can show it.
			m_skillLinkList = SysUser.GetLinkSkillParamator(currentUnitNum_ + 1, SkillLinkDataSet.skillLinkDataList, SkillEventDataSet.skillEventDataList);
			int num = 0;
			num = m_skillLinkList.Count;
			// With no link skills the count popup is hidden; otherwise it shows the count.
			if (num == 0)
			{
				m_ctrlPop.SetActive(false);
				return;
			}
			m_ctrlPop.SetActive(true);
			m_labelNum.text = num.ToString();
		}

		private void onLinkSkill()
		{
			MonoSingleton<MemberDialogManager>.Instance.LinkSkillDialogOpen(m_skillLinkList);
		}
	}

	/// <summary>
	/// Toggles the skill panel between the lead card's star skill and its adlib skill, redrawing
	/// the three labels on each toggle and on each change of lead card.
	/// </summary>
	[Serializable]
	private class ActiveChangeButton : ButtonBase
	{
		private enum ActiveSkill
		{
			Star,
			Adlib
		}

		[Header("スキルタイプ")]
		[SerializeField]
		private UILabel m_skillType;

		[Header("スキル名")]
		[SerializeField]
		private UILabel m_skillName;

		[Header("スキル詳細")]
		[SerializeField]
		private UILabel m_skillInfo;

		private long? m_leadCardNum;

		private ActiveSkill m_activeSkill;

		public long? LeadCardNum
		{
			get
			{
				return m_leadCardNum;
			}
			// Setting the lead card redraws whichever skill view is currently active.
			set
			{
				m_leadCardNum = value;
				changeSkill(m_activeSkill);
			}
		}

		public void Awake()
		{
			Set(onActiveChange);
		}

		public void Init()
		{
			changeSkill(m_activeSkill);
		}

		/// <summary>
		/// Resets to the star view without redrawing; the next Init or LeadCardNum assignment shows
		/// it.
		/// </summary>
		public void Release()
		{
			m_activeSkill = ActiveSkill.Star;
		}

		private void onActiveChange()
		{
			m_activeSkill = ((m_activeSkill != ActiveSkill.Star) ? ActiveSkill.Star : ActiveSkill.Adlib);
			changeSkill(m_activeSkill);
		}

		private void changeSkill(ActiveSkill activeSkill_)
		{
			switch (activeSkill_)
			{
			case ActiveSkill.Star:
				starSkillSet();
				break;
			case ActiveSkill.Adlib:
				adlibSkillSet();
				break;
			}
		}

		/// <summary>
		/// Shows the lead skill name and its effect at the card's star level. If there is no lead
		/// card or the card has no star skill, the name and detail are cleared but the type label
		/// stays.
		/// </summary>
		private void starSkillSet()
		{
			m_skillType.text = SysString.GetCommon(FixedStringAppStringCmn.ID.LeadSkill);
			if (m_leadCardNum.HasValue)
			{
				UCardObject cardObject = SysUser.GetCardObject(m_leadCardNum.Value);
				int card_id = cardObject.card_id;
				Comm.Core.Api.GenericObjects.Master.MCard.MCardObject cardObject2 = SysMaster.GetCardObject(card_id);
				int? skill_star_id = cardObject2.skill_star_id;
				if (skill_star_id.HasValue)
				{
					Comm.Core.Api.GenericObjects.Master.MSkillStar.MSkillStarObject skillStarObject = SysMaster.GetSkillStarObject(skill_star_id.Value);
					m_skillName.text = SysString.GetD_LeadSkill(skillStarObject.skill_star_name_id);
					m_skillInfo.text = SysMaster.GetStarSkillEffectString(card_id, cardObject.star_level, "Member");
					return;
				}
			}
			m_skillName.text = string.Empty;
			m_skillInfo.text = string.Empty;
		}

		/// <summary>
		/// Works like starSkillSet but for the adlib skill, whose level comes from the card's
		/// specialtraining value.
		/// </summary>
		private void adlibSkillSet()
		{
			m_skillType.text = SysString.GetCommon(FixedStringAppStringCmn.ID.Adlib);
			if (m_leadCardNum.HasValue)
			{
				UCardObject cardObject = SysUser.GetCardObject(m_leadCardNum.Value);
				int card_id = cardObject.card_id;
				Comm.Core.Api.GenericObjects.Master.MCard.MCardObject cardObject2 = SysMaster.GetCardObject(card_id);
				int? skill_adlib_id = cardObject2.skill_adlib_id;
				if (skill_adlib_id.HasValue)
				{
					Comm.Core.Api.GenericObjects.Master.MSkillAdlib.MSkillAdlibObject skillAdlibObject = SysMaster.GetSkillAdlibObject(skill_adlib_id.Value);
					m_skillName.text = SysString.GetD_AdlibSkill(skillAdlibObject.skill_adlib_name_id);
					m_skillInfo.text = SysMaster.GetAdlibSkillEffectString(card_id, SysUser.GetAdlibSkillLevel(cardObject.specialtraining), "Member");
					return;
				}
			}
			m_skillName.text = string.Empty;
			m_skillInfo.text = string.Empty;
		}
	}

	/// <summary>
	/// Holds the recommend, link skill and display toggle buttons and passes lifecycle calls on to
	/// them; only the toggle button takes part in Init and Release.
	/// </summary>
	[Serializable]
	private class ButtonGroup
	{
		[Header("おすすめボタン")]
		[SerializeField]
		private ButtonBase m_recommendBtn;

		[Header("リンクスキルボタン")]
		[SerializeField]
		private LinkSkillButton m_linkSkillBtn;

		[Header("表示切替ボタン")]
		[SerializeField]
		private ActiveChangeButton m_activeChangeBtn;

		public long? LeadCardNum
		{
			set
			{
				m_activeChangeBtn.LeadCardNum = value;
			}
		}

		public void Awake(Action recommendDel_)
		{
			m_recommendBtn.Set(recommendDel_);
			m_linkSkillBtn.Awake();
			m_activeChangeBtn.Awake();
		}

		public void Init()
		{
			m_activeChangeBtn.Init();
		}

		public void Release()
		{
			m_activeChangeBtn.Release();
		}

		public void LinkSkillSet(int currentUnitNum_)
		{
			m_linkSkillBtn.LinsSkillSet(currentUnitNum_);
		}
	}

	private enum SpriteType
	{
		Comedy,
		Action,
		Serious
	}

	private const string PlateType01 = "Mb_PlateType_01";

	private const string PlateType02 = "Mb_PlateType_02";

	private const string PlateType03 = "Mb_PlateType_03";

	private const string PanelType01 = "Mb_PanelType_01";

	private const string PanelType02 = "Mb_PanelType_02";

	private const string PanelType03 = "Mb_PanelType_03";

	private const string PanelTypeNormal = "Panel02";

	private const string IconType01 = "Icon_Type01";

	private const string IconType02 = "Icon_Type02";

	private const string IconType03 = "Icon_Type03";

	private const string IconTypeNone = "";

	private const int CurrentLessonUnitEmpty = -1;

	private const int BoostSetBounsSelectMax = 3;

	[Header("スクロールビューカメラ")]
	[SerializeField]
	private UIScrollViewCamera m_uiScrollViewCamera;

	[Header("ボタングループ")]
	[SerializeField]
	private ButtonGroup m_buttonGroup;

	[Header("ユニット作成")]
	[SerializeField]
	private UnitCreate m_unitCreate;

	[Header("属性によって色が変わるスプライト")]
	[SerializeField]
	private UISprite m_genreType;

	[SerializeField]
	private UISprite m_panelBase;

	private PerformanceRecommended m_performanceRecommended = new PerformanceRecommended();

	private Action<int, string, List<long?>, bool> m_unitLabelSetDel;

	/// <summary>
	/// A value of -1 means the unit items are not built yet: performanceInit builds them, and
	/// Relase sets the value back. Otherwise it is the zero-based index of the shown performance
	/// deck.
	/// </summary>
	private int m_currentPerformanceUnitNum = -1;

	/// <summary>
	/// Indexed by m_currentPerformanceUnitNum in both updateLabelSet and recommendSet.
	/// </summary>
	private UDeckPerformanceObject[] PerformanceUnitData => SysUser.Instance.u_deck_performance;

	public void Awake()
	{
		// Connects the recommend button to onRecommend and wires the other two buttons' own
		// handlers.
		m_buttonGroup.Awake(onRecommend);
	}

	/// <summary>
	/// Acts only when the panel is inactive, so calling it again while the panel is shown keeps the
	/// earlier callback.
	/// </summary>
	public void Init(Action<int, string, List<long?>, bool> del)
	{
		if (!base.gameObject.activeSelf)
		{
			base.gameObject.SetActive(value: true);
			if (m_unitLabelSetDel != null)
			{
				m_unitLabelSetDel = null;
			}
			m_unitLabelSetDel = del;
			performanceInit();
		}
	}

	public void Relase()
	{
		m_currentPerformanceUnitNum = -1;
		base.gameObject.SetActive(value: false);
		m_uiScrollViewCamera.Refresh(center: true);
		m_buttonGroup.Release();
	}

	/// <summary>
	/// Builds the unit items only on the first entry after start or after Relase, starting at unit
	/// 0; the buttons and labels refresh on every entry.
	/// </summary>
	private void performanceInit()
	{
		if (m_currentPerformanceUnitNum == -1)
		{
			m_currentPerformanceUnitNum = 0;
			currentUnitNumCheck();
			// Unit creation runs as a coroutine and receives performanceUnitSet as the setup
			// callback for each item and updateLabelSet for refreshes.
			StartCoroutine(m_unitCreate.Init(Sys.UnitType.Performance, m_uiScrollViewCamera, updateLabelSet, performanceUnitSet));
		}
		m_buttonGroup.Init();
		updateLabelSet();
	}

	/// <summary>
	/// Sets the plate sprite for unit indices 0 to 2 and leaves other indices unchanged, then
	/// initializes the item with updateLabelSet as its callback.
	/// </summary>
	private void performanceUnitSet(MemberUnitItem unitItem_, int num)
	{
		Action<string> action = delegate(string str)
		{
			unitItem_.baseItem.spriteName = str;
		};
		switch (num)
		{
		case 0:
			action("Mb_PlateType_01");
			break;
		case 1:
			action("Mb_PlateType_02");
			break;
		case 2:
			action("Mb_PlateType_03");
			break;
		}
		unitItem_.UnitInitData(Sys.UnitType.Performance, num, updateLabelSet);
	}

	private void onRecommend()
	{
		// The dialog returns the chosen stat and mode through recommendSet.
		MonoSingleton<MemberDialogManager>.Instance.UnitGenreRecommendDialogOpen(recommendSet);
	}

	private void recommendSet(MemberRecommendDigest.SelectParam selectParam_, MemberRecommendDigest.SelectAttribute selectAttribute_)
	{
		List<long> list = new List<long>();
		MemberRecommendDigest.SelectAttribute unitType_ = MemberRecommendDigest.SelectAttribute.All;
		// Maps units 0, 1 and 2 to Comedy, Action and Serious for the lead attribute. Any other
		// index keeps All, which skips the lead move.
		switch (m_currentPerformanceUnitNum)
		{
		case 0:
			unitType_ = MemberRecommendDigest.SelectAttribute.Comedy;
			break;
		case 1:
			unitType_ = MemberRecommendDigest.SelectAttribute.Action;
			break;
		case 2:
			unitType_ = MemberRecommendDigest.SelectAttribute.Serious;
			break;
		}
		list = m_performanceRecommended.Recommended(selectParam_, selectAttribute_, unitType_);
		UDeckPerformanceObject obj = PerformanceUnitData[m_currentPerformanceUnitNum];
		// Captured before the slots are overwritten, so it holds the deck's previous members.
		List<long?> list2 = new List<long?>(SysUser.GetUnitArray(Sys.UnitType.Performance, obj.deck_no));
		// Each -1 from Recommended becomes an empty (null) slot.
		obj.card_no_1 = list[0] == -1 ? (long?)null : list[0];
		obj.card_no_2 = list[1] == -1 ? (long?)null : list[1];
		obj.card_no_3 = list[2] == -1 ? (long?)null : list[2];
		obj.card_no_4 = list[3] == -1 ? (long?)null : list[3];
		obj.card_no_5 = list[4] == -1 ? (long?)null : list[4];
		// The deck number stored here is the unit index plus one.
		MonoSingleton<MemberAPIManager>.Instance.PerformanseDeckNoSet = m_currentPerformanceUnitNum + 1;
		// Both the new members and the previous members are passed to Update; then the ribbons are
		// refreshed and the unit item is redrawn from the changed deck.
		MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Update(list);
		MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Update(list2);
		MonoSingleton<MemberCardDataManager>.Instance.RibbonSet();
		m_unitCreate.UnitItemList[m_currentPerformanceUnitNum].UnitInitData(Sys.UnitType.Performance, m_currentPerformanceUnitNum, updateLabelSet);
	}

	private void currentUnitNumCheck()
	{
		// Scroll pages map to units by subtracting one, so page 1 shows unit 0. Each page change
		// relabels the panel for the new unit.
		m_uiScrollViewCamera.pageChangeCallBack += delegate(int index)
		{
			m_currentPerformanceUnitNum = index - 1;
			updateLabelSet();
		};
	}

	/// <summary>
	/// Needs a valid unit index and a stored label callback from Init. The deck's first slot
	/// becomes the lead card for the skill toggle.
	/// </summary>
	private void updateLabelSet()
	{
		UDeckPerformanceObject obj = PerformanceUnitData[m_currentPerformanceUnitNum];
		List<long?> list = new List<long?>(SysUser.GetUnitArray(Sys.UnitType.Performance, obj.deck_no));
		m_unitLabelSetDel(m_currentPerformanceUnitNum, obj.deck_name, list, false);
		typeChange(m_currentPerformanceUnitNum);
		m_buttonGroup.LinkSkillSet(m_currentPerformanceUnitNum);
		m_buttonGroup.LeadCardNum = list[0];
	}

	/// <summary>
	/// Indices 0 to 2 each get their genre icon and panel. Any other index clears the icon and uses
	/// the plain panel.
	/// </summary>
	private void typeChange(int currentUnitNum)
	{
		switch (currentUnitNum)
		{
		case 0:
			m_genreType.spriteName = "Icon_Type01";
			m_panelBase.spriteName = "Mb_PanelType_01";
			break;
		case 1:
			m_genreType.spriteName = "Icon_Type02";
			m_panelBase.spriteName = "Mb_PanelType_02";
			break;
		case 2:
			m_genreType.spriteName = "Icon_Type03";
			m_panelBase.spriteName = "Mb_PanelType_03";
			break;
		default:
			m_genreType.spriteName = string.Empty;
			m_panelBase.spriteName = "Panel02";
			break;
		}
	}
}
