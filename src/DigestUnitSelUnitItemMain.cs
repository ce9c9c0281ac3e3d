/*
 * Builds and refreshes one unit row of a deck selection screen. The row has six card icons (five
 * deck positions plus a guest at index 5), star or adlib skill labels for the lead and the guest,
 * and a badge showing the link skill count. OnAwake runs once when the row is taken from the pool:
 * it stores callbacks from the caller and DigestUnitSelCtrlBtnSet, creates the icons, and wires
 * clicks and long taps, then SetUnitInfo fills everything. Clicking a member opens a compare
 * dialog whose callback, selectActor, writes the new card into both
 * SysUser.Instance.u_deck_performance and the scene's DeckInfo, then rebuilds the row. The scene
 * data in AppScene<AppSceneDigest>.Instance.data is shared state that SetUnitInfo both reads and
 * rewrites (the support and link skill lists).
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;

//
//ユニットのメイン
//


//アクター3人　リーダー1人　サポーター1人
public class DigestUnitSelUnitItemMain : MonoBehaviour
{

	[System.Serializable]
	public class Button
	{
		/// <summary>
		/// The click handler is attached to this collider's GameObject, so the collider must be
		/// assigned before SetDelegate is first called.
		/// </summary>
		[SerializeField]
		private BoxCollider m_collider;

		private Action m_action;
		private bool m_registered;

		/// <summary>
		/// One handler is added on the first call; each later call replaces the action it runs. A
		/// null action is allowed and makes the click a no-op.
		/// </summary>
		public void SetDelegate( Action action )
		{
			m_action = action;
			if( m_registered ) return;
			m_registered = true;
			AppClickSoundEventClick.Get( m_collider.gameObject ).onClick +=
				delegate( GameObject go )
				{
					if( m_action != null ) m_action();
				};
		}
	}

	/// <summary>
	/// A small badge that SetPopLinkSkill shows with the number of link skills kept for the unit.
	/// </summary>
	[System.Serializable]
	public class Pop
	{
		[SerializeField]
		private GameObject m_pop;

		[SerializeField]
		private UILabel m_label;

		public void SetActive( bool enable )
		{
			m_pop.SetActive( enable );
		}

		public void SetLabel( string label )
		{
			m_label.text = label;
		}
	}

	/// <summary>
	/// Label group for one skill slot. m_ctrl toggles the whole panel, while LabelSetActive toggles
	/// only the level marker and the plain name and level labels, leaving the camp name label as
	/// SetSkillLabel(label, campMember) last set it.
	/// </summary>
	[System.Serializable]
	public class Skill
	{
		[SerializeField]
		private GameObject m_ctrl;

		[SerializeField]
		private GameObject m_lv;

		[SerializeField]
		private UILabel m_labelLv;

		[SerializeField]
		private UILabel m_labelSkill;

		[SerializeField]
		private UILabel m_labelSkillCamp;

		public void SetActive( bool enable )
		{
			m_ctrl.SetActive( enable );
		}

		public void LabelSetActive( bool enable )
		{
			m_lv.SetActive( enable );
			m_labelSkill.gameObject.SetActive( enable );
			m_labelLv.gameObject.SetActive( enable );
		}


		/// <summary>
		/// Exactly one of the two name labels is shown. Camp members get the camp label, whose text
		/// is passed through Sys.GetFixedString together with that label; everyone else gets the
		/// plain label.
		/// </summary>
		public void SetSkillLabel( string label, bool campMember )
		{
			if( campMember )
			{
				m_labelSkill.gameObject.SetActive( false );
				m_labelSkillCamp.gameObject.SetActive( true );

				SetSkillCampLabel( label );
			}
			else
			{
				m_labelSkill.gameObject.SetActive( true );
				m_labelSkillCamp.gameObject.SetActive( false );

				SetSkillLabel( label );
			}
		}

		public void SetSkillLabel( string label )
		{
			m_labelSkill.text = label;
		}

		public void SetSkillCampLabel( string label )
		{
			m_labelSkillCamp.text = Sys.GetFixedString(m_labelSkillCamp, label);
		}
		
		public void SetLvLabel( string label )
		{
			m_labelLv.text = label;
		}
	}

	/// <summary>
	/// Adds percent and point labels. SetActive, LabelSetActive and the name and level setters are
	/// inherited from Skill, so the adlib panels are driven like the star skill panels.
	/// </summary>
	[System.Serializable]
	public class AdlibSkill : Skill
	{
		[SerializeField]
		private UILabel m_percentNum;

		[SerializeField]
		private UILabel m_ptNum;

		public void SetPercentLabel( string label )
		{
			m_percentNum.text = Sys.GetFixedString( m_percentNum, label );
		}

		public void SetPtLabel( string label )
		{
			m_ptNum.text = Sys.GetFixedString( m_ptNum, label );
		}
	}

	/// <summary>
	/// Parents for the six card icons created in OnAwake. It needs at least six entries, indices 0
	/// to 5.
	/// </summary>
	[SerializeField]
	private GameObject[] m_linkIcon;
	
	[SerializeField]
	private UILabel m_labelUnit;

	[SerializeField]
	private Skill m_skillLead;

	[SerializeField]
	private Skill m_skillguest;

	[SerializeField]
	private AdlibSkill m_adlibLead;

	[SerializeField]
	private AdlibSkill m_adlibguest;
	
	[SerializeField]
	private Button m_btnSupport;

	[SerializeField]
	private Button m_btnLink;

	[SerializeField]
	private Pop m_ctrlPop;

	/// <summary>
	/// Icons in display order. Indices 0 to 4 are deck positions mapped to card_no_4, card_no_2,
	/// card_no_1, card_no_3 and card_no_5, and index 5 is the guest. Index 2 (card_no_1) carries
	/// the Lead ribbon, and its card feeds the lead skill labels.
	/// </summary>
	private UICardIcon[] m_uICardIconList;
	/// <summary>
	/// Key into the scene's DeckInfo and the deck_no searched in SysUser's deck list. Every read
	/// and write of deck data goes through it.
	/// </summary>
	private int m_unitNo;
	/// <summary>
	/// Position chosen by the last member click. selectActor reads it when the compare dialog calls
	/// back, so menberClick must set it before opening the dialog.
	/// </summary>
	private int m_changePosition;

	/// <summary>
	/// Handed to the guest selection dialog opened from icon 5.
	/// </summary>
	private Action<uint, Sys.DigestGuestType> m_onClickItem;
	private Action<Action> m_maybePtOut;
	private Action<int> m_maybePt;
	private Action m_setStartBtn;
	private Action<int> m_maybePtCalculation;
	/// <summary>
	/// Candidate support cards in priority order. SetUnitInfo filters out cards already in this
	/// deck and keeps at most ten.
	/// </summary>
	private List<long> m_supportExtractionList;
	private Action<Action> m_setTimer;


	//プールからとったときの初期化処理
	public IEnumerator OnAwake( int unitNo_, DigestUnitSelCtrlBtnSet m_digestUnitSelCtrlBtnSet, Action<uint, Sys.DigestGuestType> onClickItem, List<long> supportExtractionList, Action<int> maybePtCalculation )
	{
		//アドリブと星スキルの表示切り替え
		if (DigestUnitSelUtil.EtudeFlag)
		{
			// Only one pair of skill panels is visible: the adlib pair when EtudeFlag is set, the
			// star skill pair otherwise. SetUnitInfo fills whichever pair matches the same flag.
			m_skillLead.SetActive(false);
			m_skillguest.SetActive(false);
			m_adlibLead.SetActive(true);
			m_adlibguest.SetActive(true);
		}
		else
		{
			m_skillLead.SetActive(true);
			m_skillguest.SetActive(true);
			m_adlibLead.SetActive(false);
			m_adlibguest.SetActive(false);
		}
		
		// These fields are set before the icons and delegates, because the delegates and
		// SetUnitInfo read them.
		m_unitNo = unitNo_;
		m_maybePtOut = m_digestUnitSelCtrlBtnSet.MaybePtOut;
		m_maybePt = m_digestUnitSelCtrlBtnSet.ViewMaybePt;
		m_setStartBtn = m_digestUnitSelCtrlBtnSet.SetStartBtn;

		m_onClickItem = onClickItem;

		m_supportExtractionList = supportExtractionList;
		m_maybePtCalculation = maybePtCalculation;
		
		//プレファブ生成
		m_uICardIconList = new UICardIcon[]
		{
			AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", m_linkIcon[0], "Digest").GetComponent<UICardIcon>(),
			AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", m_linkIcon[1], "Digest").GetComponent<UICardIcon>(),
			AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", m_linkIcon[2], "Digest").GetComponent<UICardIcon>(),
			AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", m_linkIcon[3], "Digest").GetComponent<UICardIcon>(),
			AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", m_linkIcon[4], "Digest").GetComponent<UICardIcon>(),
			AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", m_linkIcon[5], "Digest").GetComponent<UICardIcon>(),
		};

		// The ribbons mark icon 2 as the lead position and icon 5 as the guest.
		m_uICardIconList[2].EnableRibbon (true);
		m_uICardIconList[2].SetRibbon (UICardIcon.Ribbon.Lead);
		m_uICardIconList[5].EnableRibbon (true);
		m_uICardIconList[5].SetRibbon (UICardIcon.Ribbon.Guest);
		
		//ユニット名
		SetunitLabel( AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.deck_name );

		

		//サポート説明ダイアログ
		m_btnSupport.SetDelegate( 
			delegate
			{
				// The delegate reads the m_unitNo field at click time, not a copy taken here.
				MonoSingleton< DigestUnitSelDialogManager >.Instance.InSupport( m_unitNo );
			}
		);

		//リンクスキル説明ダイアログ
		m_btnLink.SetDelegate(
			delegate
			{
				MonoSingleton< DigestUnitSelDialogManager >.Instance.InLinkSkill( m_unitNo );
			}
		);
		
		// Icons 0 to 4 open the compare dialog. Icon 5 is wired separately just below because
		// clicking it picks a guest instead of a deck card.
		menberClickAction();
		
		//ゲストアクター選択
		AppClickSoundEventClick.Get( m_uICardIconList[5].gameObject ).onClick +=
		delegate( GameObject go )
		{
			MonoSingleton< DigestUnitSelDialogManager >.Instance.InAppDialogGuest( m_onClickItem );
		};

		memberLongTapAction();
		//個体情報をみる（ゲストアクター）
		LongTapHelper.Get( m_uICardIconList[5].gameObject ).OnLongTap +=
		delegate
		{
			// Guest and Friend show the guest card's details from the guest player info.
			// CampMember shows the reward status dialog. Any other guest type does nothing.
			switch( AppScene<AppSceneDigest>.Instance.data.PlayInfo.GuestType )
			{
				case Sys.DigestGuestType.Guest:
				case Sys.DigestGuestType.Friend:
					DigestData.GuestInfo guestPlayerInfo = MonoSingleton<DigestUnitSelDataManager>.Instance.GetGuestPlayerInfo(AppScene<AppSceneDigest>.Instance.data.PlayInfo.GuestPlayerId);
					Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject boostCardInfo = DigestUnitSelUtil.GetBoostCardInfo(guestPlayerInfo.cardId);
					// Null when the card has no event boost entry; otherwise the boost's
					// coefficient parsed as a number.
					double? parameterCoefficient = getParameterCoefficient(boostCardInfo);
					UICardIcon.SeasonBadge seasonBadge = DigestUnitSelUtil.CheckBestSeason(boostCardInfo);
					MonoSingleton<DigestUnitSelDialogManager>.Instance.InOtherCard(guestPlayerInfo.cardId,
																				   guestPlayerInfo.cardLevel,
																				   guestPlayerInfo.intimacy,
																				   guestPlayerInfo.specialtraining,
																				   guestPlayerInfo.starSkillLevel,
																				   guestPlayerInfo.adlibSkillLevel,
																				   null,
																				   null,
																				   parameterCoefficient,
																				   seasonBadge);
					break;

				case Sys.DigestGuestType.CampMember:
					MonoSingleton< DigestUnitSelDialogManager >.Instance.InAppDialogRewardStatus();
					break;
			}
		};

		
		// A caller stepping this enumerator gets false after the wiring and true once SetUnitInfo
		// has filled the row.
		yield return false;
		SetUnitInfo();
		yield return true;
	}
	
	/// <summary>
	/// クリックのデリゲートをセットする
	/// </summary>
	private void menberClickAction()
	{
		for (int i = 0; i < 5; i++)
		{
			// The loop index is copied per iteration so that each closure keeps its own position.
			// Capturing i would give every handler the final value, 5.
			int tapNo = i;

			//デッキの選択
			AppClickSoundEventClick.Get(m_uICardIconList[tapNo].gameObject).onClick +=
				delegate(GameObject go)
				{
					menberClick(tapNo);
				};
		}
	}

	/// <summary>
	/// 長押しのデリゲートをセットする
	/// </summary>
	private void memberLongTapAction()
	{
		for (int i = 0; i < 5; i++)
		{
			int longTapNo = i;

			//個体情報をみる
			LongTapHelper.Get( m_uICardIconList[longTapNo].gameObject ).OnLongTap +=
			delegate
			{
				// Long taps on empty positions do nothing. The card number is looked up again for
				// each use below.
				if( getDeckPositionCard( longTapNo ) != SysUser.CARD_NO_NONE )
				{
					Comm.Core.Api.GenericObjects.User.UCard.UCardObject ucardObj = SysUser.GetCardObject( getDeckPositionCard( longTapNo ) );
					Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject boostCardInfo = DigestUnitSelUtil.GetBoostCardInfo(ucardObj.card_id);
					double? parameterCoefficient = getParameterCoefficient(boostCardInfo);
					UICardIcon.SeasonBadge seasonBadge = DigestUnitSelUtil.CheckBestSeason(boostCardInfo);
					MonoSingleton< DigestUnitSelDialogManager >.Instance.InUserCard( getDeckPositionCard(longTapNo), null, null,parameterCoefficient,seasonBadge);
				}
			};
		}
	}

	public void SetPopLinkSkill()
	{
		DigestData.DeckInfo deckInfo;
		// If the unit has no DeckInfo entry, the badge is left as it was.
		if( AppScene<AppSceneDigest>.Instance.data.DeckInfo.TryGetValue( m_unitNo, out deckInfo ) )
		{
			bool enableActivePop = false;
			if( deckInfo.skillLinlList != null )
			{
				int _num = deckInfo.skillLinlList.Count;
				if( _num > 0 )
				{
					// For example, two kept link skills show "2" and the badge is made visible. A
					// null or empty list hides it.
					m_ctrlPop.SetLabel( _num.ToString() );
					enableActivePop = true;
				}
			}

			if( enableActivePop )
			{
				m_ctrlPop.SetActive( true );
			}
			else
			{
				m_ctrlPop.SetActive( false );
			}
		}
	}

	private double? getParameterCoefficient(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject mEventBoostCardObject)
	{
		double? result = null;
		if (mEventBoostCardObject != null)
		{
			// Invariant culture makes a value such as "1.5" parse the same on every device locale.
			// A null or non-numeric string throws from double.Parse.
			result = double.Parse(mEventBoostCardObject.parameter_coefficient, System.Globalization.CultureInfo.InvariantCulture);
		}

		return result;
	}

	/// <summary>
	///  アクター選択ダイアログで選ばれたアクターを入れ替えする
	/// </summary>
	private void selectActor(long selectCardId_)
	{
		// Snapshot of the five positions before any change, so the swap below can still read the
		// card that was at m_changePosition.
		long[] scsw = new long[]
		{
			SysUser.CARD_NO_NONE,
			SysUser.CARD_NO_NONE,
			SysUser.CARD_NO_NONE,
			SysUser.CARD_NO_NONE,
			SysUser.CARD_NO_NONE,
		};

		if(getDeckPositionCard(0) != SysUser.CARD_NO_NONE) scsw[0] = getDeckPositionCard(0);
		if(getDeckPositionCard(1) != SysUser.CARD_NO_NONE) scsw[1] = getDeckPositionCard(1);
		if(getDeckPositionCard(2) != SysUser.CARD_NO_NONE) scsw[2] = getDeckPositionCard(2);
		if(getDeckPositionCard(3) != SysUser.CARD_NO_NONE) scsw[3] = getDeckPositionCard(3);
		if(getDeckPositionCard(4) != SysUser.CARD_NO_NONE) scsw[4] = getDeckPositionCard(4);

		//存在しているのか
		int no = -1;
		// Finds where the chosen card already sits in this deck. If several slots match, which can
		// only happen for CARD_NO_NONE, the last match is used.
		for(int i = 0, ci = scsw.Length; i < ci; i++)
		{
			if(selectCardId_ == scsw[i])
			{
				// The chosen card is already at the clicked position, so nothing changes and
				// nothing is refreshed.
				if(m_changePosition == i) return;

				no = i;
			}
		}

		//存在しているのだったら入れ替えを行う
		if(no > -1)
		{
			// The card moves, so its old slot receives the card that was at the clicked position.
			// For example, with [A, B, C] at positions 0 to 2, clicking 0 and choosing C gives
			// slot 2 A and then slot 0 C, making [C, B, A]. If the clicked slot was empty, the old
			// slot is cleared.
			changeDeckCard(m_unitNo, no, scsw[m_changePosition]);
		}

		changeDeckCard(m_unitNo, m_changePosition, selectCardId_);

		// SetUnitInfo must run before the badge update, because it rebuilds the link skill list
		// that SetPopLinkSkill counts.
		SetUnitInfo();

		// The view callback is passed through MaybePtOut, which decides when to show the unit's
		// points again.
		m_maybePtOut( delegate{ m_maybePt( m_unitNo ); });

		SetPopLinkSkill();
	}

	/// <summary>
	///  メンバーをクリック
	/// </summary>
	private void menberClick(int no_)
	{
		m_changePosition = no_;
		
		// The third argument is true only for position 2, the lead icon. The dialog calls
		// selectActor with the chosen card.
		MonoSingleton<DigestUnitSelDialogManager>.Instance.InCompareActor(getDeckPositionCard( no_ ), m_unitNo, no_ == 2, selectActor);
	}
	
	public void SetunitLabel(string str_)
	{
		m_labelUnit.text = str_;
	}

	public void SetLabelSkillLead( int lv_, string str_ )
	{
		m_skillLead.SetSkillLabel( str_ );
		m_skillLead.SetLvLabel( lv_.ToString() );
	}

	public void SetLabelSkillGuest( int lv_, string str_, Sys.DigestGuestType digestGuestType_ )
	{
		// The guest uses the camp label only when its type is CampMember.
		m_skillguest.SetSkillLabel( str_, digestGuestType_ == Sys.DigestGuestType.CampMember );
		m_skillguest.SetLvLabel( lv_.ToString() );
	}

	public void SetLabelAdlibLead( int lv, string skill )
	{
		m_adlibLead.SetSkillLabel( skill );
		m_adlibLead.SetLvLabel( lv.ToString() );

		// The percent shows "0" when Etude has no point entry for this unit.
		string str = "0";
		if (AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint.ContainsKey(m_unitNo))
		{
			str = AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint[m_unitNo].adlibRateLead.ToString();
		}

		m_adlibLead.SetPercentLabel( str );

		// Points follow the boost currently selected in PlayInfo.
		SetPtLabelAdlibLead( AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo );
	}


	public void SetLabelAdlibGuest( int lv, string skill )
	{
		m_adlibguest.SetSkillLabel( skill );
		m_adlibguest.SetLvLabel( lv.ToString() );

		string str = "0";
		if (AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint.ContainsKey(m_unitNo))
		{
			str = AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint[m_unitNo].adlibRateGuest.ToString();
		}

		m_adlibguest.SetPercentLabel( str );

		SetPtLabelAdlibGuest( AppScene<AppSceneDigest>.Instance.data.PlayInfo.SelectedBoostNo );
	}

	public void SetPtLabelAdlibLead( int boost )
	{
		if (DigestUnitSelUtil.EtudeFlag)
		{
			string str = "0";
			if (AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint.ContainsKey(m_unitNo))
			{
				// The boost indexes addPointLead, so it must be within that array's range. "G15"
				// prints up to fifteen significant digits, so for example 12.5 becomes "12.5".
				str = new ProtectionSorceryDouble(AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint[m_unitNo].addPointLead[boost]).Summon().ToString("G15");
			}

			// Outside etude mode this method leaves the label untouched.
			m_adlibLead.SetPtLabel( str );
		}
	}

	public void SetPtLabelAdlibGuest( int boost )
	{
		if (DigestUnitSelUtil.EtudeFlag)
		{
			string str = "0";
			if (AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint.ContainsKey(m_unitNo))
			{
				str = new ProtectionSorceryDouble(AppScene<AppSceneDigest>.Instance.data.Etude.DeckPoint[m_unitNo].addPointGuest[boost]).Summon().ToString("G15");
			}

			m_adlibguest.SetPtLabel( str );
		}
	}


	/// <summary>
	/// no_ is an icon index from 0 to 5. cardId_ is a master card id, and SetUnitInfo passes 0 for
	/// empty positions.
	/// </summary>
	public void SetChrTexture(int no_, int cardId_, List<SysUser.BoostCardParamator> boostCardParamatorList = null)
	{
		UICardIcon card = null;
		card = m_uICardIconList[no_];
		
		if (card != null)
		{
			card.SetTexture(cardId_, false, "Digest" );

			Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObj = SysMaster.GetCardObject(cardId_);
			// When the master lookup returns null, the attribute stays 0 and the group mark is
			// hidden.
			int attr = 0;
			bool groupEnable = false;
			bool effSeason = false;
			UICardIcon.SeasonBadge seasonBadge = UICardIcon.SeasonBadge.None;
			if(mCardObj != null)
			{
				attr = mCardObj.attr_type;
				groupEnable = true;
			}

			//ゲストじゃない
			if (no_ < 5)
			{
				// For deck positions, the badge comes from the first boost entry whose card id
				// matches; cards without an entry show no badge.
				if (boostCardParamatorList != null)
				{
					int listCnt = boostCardParamatorList.Count;
					for (int i = 0; i < listCnt; i++)
					{
						SysUser.BoostCardParamator boostCardParamator = boostCardParamatorList[i];
						if (cardId_ == boostCardParamator.boostObject.card_id)
						{
							seasonBadge = DigestUnitSelUtil.CheckBestSeason(boostCardParamator.boostObject);

							// The effect highlight is set only during season or outing events and
							// only when the matching entry's effSeason is true.
							if (DigestUnitSelUtil.EventSeasonFlag || DigestUnitSelUtil.EventOutingFlag)
							{
								if (boostCardParamator.effSeason == true)
								{
									effSeason = true;
								}
							}
							break;
						}
					}
				}
			}
			else
			{
				// The guest's badge is resolved from the card id alone, and its effect highlight
				// always stays false.
				seasonBadge = DigestUnitSelUtil.GetSeasonBadgeType(cardId_);
			}

			card.EnableGroup(groupEnable);
			// The badge is shown whenever a season type was found.
			card.EnableSeasonBadge(!(seasonBadge == UICardIcon.SeasonBadge.None), effSeason);
			// The attribute integer is converted to the Group enum as is, even when no named
			// member matches it.
			card.SetGroup( (UICardIcon.Group)Enum.ToObject(typeof(UICardIcon.Group), attr ) );
			card.SetSeasonBadge(seasonBadge);
		}
	}

	/// <summary>
	///  デッキのカードを交換（反映）
	/// </summary>
	private void changeDeckCard( int deckNo_,int no_, long cardId_)
	{
		// Only the first six deck entries are searched. If none matches deckNo_, neither store is
		// changed.
		for (int i = 0; i < 6; i++)
		{
			if (deckNo_ == SysUser.Instance.u_deck_performance[i].deck_no)
			{
				switch (no_)
				{
					// Any position outside 1 to 4 is treated like position 0, using card_no_4, the
					// same mapping as getDeckPositionCard.
					default:
					case 0:
						// Both the user deck and the scene's copy are written, so that later reads
						// through getDeckPositionCard match what is saved. Any id at or below
						// CARD_NO_NONE clears the slot to null.
						SysUser.Instance.u_deck_performance[i].card_no_4 = cardId_ <= SysUser.CARD_NO_NONE ? null :(long?) cardId_;
						AppScene<AppSceneDigest>.Instance.data.DeckInfo[deckNo_].deckInfo.card_no_4 = cardId_ <= SysUser.CARD_NO_NONE ? null : (long?) cardId_;
						break;
					case 1:
						SysUser.Instance.u_deck_performance[i].card_no_2 = cardId_ <= SysUser.CARD_NO_NONE ? null : (long?) cardId_;
						AppScene<AppSceneDigest>.Instance.data.DeckInfo[deckNo_].deckInfo.card_no_2 = cardId_ <= SysUser.CARD_NO_NONE ? null : (long?)cardId_;
						break;
					case 2:
						SysUser.Instance.u_deck_performance[i].card_no_1 = cardId_ <= SysUser.CARD_NO_NONE ? null : (long?) cardId_;
						AppScene<AppSceneDigest>.Instance.data.DeckInfo[deckNo_].deckInfo.card_no_1 = cardId_ <= SysUser.CARD_NO_NONE ? null : (long?)cardId_;
						break;
					case 3:
						SysUser.Instance.u_deck_performance[i].card_no_3 = cardId_ <= SysUser.CARD_NO_NONE ? null : (long?) cardId_;
						AppScene<AppSceneDigest>.Instance.data.DeckInfo[deckNo_].deckInfo.card_no_3 = cardId_ <= SysUser.CARD_NO_NONE ? null : (long?)cardId_;
						break;
					case 4:
						SysUser.Instance.u_deck_performance[i].card_no_5 = cardId_ <= SysUser.CARD_NO_NONE ? null : (long?) cardId_;
						AppScene<AppSceneDigest>.Instance.data.DeckInfo[deckNo_].deckInfo.card_no_5 = cardId_ <= SysUser.CARD_NO_NONE ? null : (long?)cardId_;
						break;
				}

				break;
			}
		}
	}

	/// <summary>
	/// ポジションのカードを取得する
	/// </summary>
	private long getDeckPositionCard(int no_)
	{
		// Returns CARD_NO_NONE for an empty slot. Unknown positions fall back to position 0.
		long cardId = SysUser.CARD_NO_NONE;
		switch (no_)
		{
			default:
			case 0:
				if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_4.HasValue)
				{
					cardId = AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_4.Value;
				}
				break;
			case 1:
				if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_2.HasValue)
				{
					cardId = AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_2.Value;
				}
				break;
			case 2:
				if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_1.HasValue)
				{
					cardId = AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_1.Value;
				}
				break;
			case 3:
				if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_3.HasValue)
				{
					cardId = AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_3.Value;
				}
				break;
			case 4:
				if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_5.HasValue)
				{
					cardId = AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_5.Value;
				}
				break;
		}
		
		return cardId;
	}

	public void SetUnitInfo()
	{
		// Fetched once and passed to each icon so that season badges can be matched per card.
		List<SysUser.BoostCardParamator> boostCardParamatorList = DigestUnitSelUtil.GetBoostCardParamator(m_unitNo);

		//入ってたら　渡す
		int[] cardIdList = new int[6];
		if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_4.HasValue)
		{
			Comm.Core.Api.GenericObjects.User.UCard.UCardObject ucardObj = SysUser.GetCardObject(AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_4.Value);
			cardIdList[0] = ucardObj.card_id;
		}
		if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_2.HasValue)
		{
			Comm.Core.Api.GenericObjects.User.UCard.UCardObject ucardObj = SysUser.GetCardObject(AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_2.Value);
			cardIdList[1] = ucardObj.card_id;
		}
		if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_1.HasValue)
		{
			Comm.Core.Api.GenericObjects.User.UCard.UCardObject ucardObj = SysUser.GetCardObject(AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_1.Value);
			cardIdList[2] = ucardObj.card_id;
		}
		if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_3.HasValue)
		{
			Comm.Core.Api.GenericObjects.User.UCard.UCardObject ucardObj = SysUser.GetCardObject(AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_3.Value);
			cardIdList[3] = ucardObj.card_id;
		}
		if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_5.HasValue)
		{
			Comm.Core.Api.GenericObjects.User.UCard.UCardObject ucardObj = SysUser.GetCardObject(AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_5.Value);
			cardIdList[4] = ucardObj.card_id;
		}
		
		DigestData.GuestInfo guestPlayerInfo = null;
		// The guest icon is filled only when PlayInfo says a guest is in play; otherwise icon 5 is
		// drawn with id 0.
		if (AppScene<AppSceneDigest>.Instance.data.PlayInfo.IsGuest())
		{
			guestPlayerInfo = MonoSingleton<DigestUnitSelDataManager>.Instance.GetGuestPlayerInfo(AppScene<AppSceneDigest>.Instance.data.PlayInfo.GuestPlayerId);
			cardIdList[5] = guestPlayerInfo.cardId;
		}



		//キャラ画像の登録
		for (int i = 0, cnt = cardIdList.Length; i < cnt; i++ )
		{
			SetChrTexture(i, cardIdList[i], boostCardParamatorList);
		}
		
		//ユニット名
		SetunitLabel( AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.deck_name );
		
		//サポートサポートカード
		AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].supporCardtList = new List<long>();
		
		// Built separately and stored afterwards, so the scene entry ends up holding only the
		// filtered result.
		List<long> supportCardtList = new List<long>();

		// Keeps candidates in their given order, skipping any card already in one of the five
		// slots. For example, candidates [10, 11, 12] with card_no_1 = 11 give [10, 12].
		for (int i = 0, count = m_supportExtractionList.Count;i < count;i++ )
		{
			//編成中にサポートしているカードには保護
			if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_1.HasValue
				&& (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_1 ?? default(long)) == m_supportExtractionList[ i ])
			{
				continue;
			}
			
			if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_2.HasValue
				&& (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_2 ?? default(long)) == m_supportExtractionList[ i ])
			{
				continue;
			}
			
			if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_3.HasValue
				&& (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_3 ?? default(long)) == m_supportExtractionList[ i ])
			{
				continue;
			}
			
			if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_4.HasValue
				&& (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_4 ?? default(long)) == m_supportExtractionList[ i ])
			{
				continue;
			}
			
			if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_5.HasValue
				&& (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_5 ?? default(long)) == m_supportExtractionList[ i ])
			{
				continue;
			}

			supportCardtList.Add( m_supportExtractionList[ i ] );
			
			//リストが10で終わる
			if (supportCardtList.Count >= 10)
			{
				// At most ten support cards are kept.
				break;
			}
		}

		AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].supporCardtList = supportCardtList;

		//リンクスキル
		AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].skillLinlList = new List<SysUser.SkillParamator>();

		if ( guestPlayerInfo != null )
		{
			List<int> actorCardList = new List<int>();

			if ( AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_1.HasValue )
			{
				actorCardList.Add( SysUser.GetCardObject( AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_1.Value ).card_id );
			}

			if ( AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_2.HasValue )
			{
				actorCardList.Add( SysUser.GetCardObject( AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_2.Value ).card_id );
			}

			if ( AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_3.HasValue )
			{
				actorCardList.Add( SysUser.GetCardObject( AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_3.Value ).card_id );
			}

			if ( AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_4.HasValue )
			{
				actorCardList.Add( SysUser.GetCardObject( AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_4.Value ).card_id );
			}

			if( AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_5.HasValue )
			{
				actorCardList.Add( SysUser.GetCardObject( AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_5.Value ).card_id );
			}

			// Link skills are computed over the filled deck slots plus the guest card.
			actorCardList.Add( guestPlayerInfo.cardId );

			//リンクスキルの取得
			List<SysUser.SkillParamator> linkList = SysUser.GetLinkSkillParamator(actorCardList, 
																				  MonoSingleton<DigestUnitSelDataManager>.Instance.SkillLinkData.skillLinkDataList,
																				  MonoSingleton<DigestUnitSelDataManager>.Instance.SkillEventData.skillEventDataList,
																				  AppScene<AppSceneDigest>.Instance.data.BasicInfo.programId);
			//最大限度合いを合わせてソート
			linkList.Sort( compareSortFilter);

			// After sorting, only skills with a positive value for the program's attribute are
			// kept, up to three. If attrType is none of the three handled attributes, nothing is
			// kept.
			int linkMax = linkList.Count;
			if( linkMax > 0 )
			{
				//残すデータ
				AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].skillLinlList = new List<SysUser.SkillParamator>();
				for( int i = 0; i < linkMax; i++ )
				{
					bool addLinkData = false;
					switch( AppScene<AppSceneDigest>.Instance.data.BasicInfo.attrType )
					{
						case (int)Sys.AttrType.Comedy:
							if( linkList[ i ].comedy > 0.0f ) addLinkData = true;
							break;

						case (int)Sys.AttrType.Action:
							if( linkList[ i ].action > 0.0f ) addLinkData = true;
							break;

						case (int)Sys.AttrType.Serious:
							if( linkList[ i ].serious > 0.0f ) addLinkData = true;
							break;
					}

					if( addLinkData ) AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].skillLinlList.Add( linkList[ i ] );
					// Stops once three are kept, so the best-sorted entries win.
					if( AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].skillLinlList.Count >= 3) break;
				}
			}
		}

		// This order matters: the badge reads the link skill list just rebuilt, and the start
		// button and point calculation then see the updated deck.
		SetPopLinkSkill();
		m_setStartBtn();
		m_maybePtCalculation( m_unitNo );

		if (DigestUnitSelUtil.EtudeFlag)
		{
			// The lead skill comes from card_no_1, shown on icon 2. In etude mode the adlib level
			// is derived from specialtraining.
			if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_1.HasValue)
			{
				m_adlibLead.LabelSetActive(true);
				Comm.Core.Api.GenericObjects.User.UCard.UCardObject ucardObj = SysUser.GetCardObject(AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_1.Value);
				Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObj = SysMaster.GetCardObject(ucardObj.card_id);
				int lv = SysUser.GetAdlibSkillLevel(ucardObj.specialtraining);
				string skillName = getAdlibName(mCardObj.skill_adlib_id);
				SetLabelAdlibLead(lv, skillName);
			}
			else
			{
				// With no lead card, the numbers are reset to "0" and the name and level labels
				// are hidden.
				m_adlibLead.SetPercentLabel("0");
				m_adlibLead.SetPtLabel("0");
				m_adlibLead.LabelSetActive(false);
			}
			
			
			// Without a guest, the guest labels keep whatever they showed before.
			if (guestPlayerInfo != null)
			{
				Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObj = SysMaster.GetCardObject(guestPlayerInfo.cardId);
				int lv = SysUser.GetAdlibSkillLevel(guestPlayerInfo.specialtraining);
				string skillName = getAdlibName(mCardObj.skill_adlib_id);
				SetLabelAdlibGuest(lv, skillName);
			}
		}
		else
		{

			if (AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_1.HasValue)
			{
				m_skillLead.LabelSetActive(true);
				Comm.Core.Api.GenericObjects.User.UCard.UCardObject ucardObj = SysUser.GetCardObject(AppScene<AppSceneDigest>.Instance.data.DeckInfo[m_unitNo].deckInfo.card_no_1.Value);
				Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObj = SysMaster.GetCardObject(ucardObj.card_id);
				// In star mode the level is the card's star_level, and the guest uses its own
				// starSkillLevel.
				int lv = ucardObj.star_level;
				string skillName = getSkillName(mCardObj.skill_star_id);
				SetLabelSkillLead( lv, skillName );
			}
			else
			{
				m_skillLead.LabelSetActive(false);
			}

			if (guestPlayerInfo != null)
			{
				Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObj = SysMaster.GetCardObject(guestPlayerInfo.cardId);
				int lv = guestPlayerInfo.starSkillLevel;
				string skillName = getSkillName(mCardObj.skill_star_id);
				SetLabelSkillGuest(lv, skillName, guestPlayerInfo.guestType);
			}
		}
	}
	
	/// <summary>
	/// A card without a skill id yields an empty name instead of a master lookup.
	/// </summary>
	private string getSkillName( int? skillId )
	{
		if( !skillId.HasValue ) return string.Empty;

		return SysString.GetD_LeadSkill( SysMaster.GetSkillStarObject( skillId.Value ).skill_star_name_id );
	}
	
	private string getAdlibName( int? skillId )
	{
		if( !skillId.HasValue ) return string.Empty;

		return SysString.GetD_AdlibSkill( SysMaster.GetSkillAdlibObject( skillId.Value ).skill_adlib_name_id );
	}
	
	/// <summary>
	/// Sorts in descending order of the value for the program's attribute, with unknown attributes
	/// treated as Comedy. For example, x = 0.2 and y = 0.5 return 1, so y comes first. List.Sort is
	/// not stable, so entries that tie may come out in any order.
	/// </summary>
	private int compareSortFilter( SysUser.SkillParamator x, SysUser.SkillParamator y )
	{
		double xVal, yVal;
		switch( AppScene<AppSceneDigest>.Instance.data.BasicInfo.attrType )
		{
			default:
			case (int)Sys.AttrType.Comedy:
				xVal = x.comedy;
				yVal = y.comedy;
				break;
			
			case (int)Sys.AttrType.Action:
				xVal = x.action;
				yVal = y.action;
				break;

			case (int)Sys.AttrType.Serious:
				xVal = x.serious;
				yVal = y.serious;
				break;
		}

		// In camp events, a higher linkSkillType ranks first, and the attribute value only breaks
		// ties.
		if (DigestUnitSelUtil.EventCampFlag)
		{
			int xLinkSkilll = (int)x.linkSkillType;
			int yLinkSkilll = (int)y.linkSkillType;
			
			if( xLinkSkilll < yLinkSkilll )	return 1;
			if( xLinkSkilll > yLinkSkilll )	return -1;
			
			if( xVal < yVal )	return 1;
			if( xVal > yVal )	return -1;
			
			return 0;
		}
		else
		{
			if( xVal < yVal )	return 1;
			if( xVal > yVal )	return -1;
			
			return 0;
		}
	}
}
