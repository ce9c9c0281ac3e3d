/*
 * Opens and reuses the dialogs of the member screen: card sort, simple prompts, card detail,
 * confirmation lists, unit name entry, recommendation pickers, item info, sale check and the
 * storage-full choice. Most dialogs are built lazily through UIDialogManager on the first open
 * call, kept in their own field, and shown again with In on later calls. Callers' delegates are
 * stored in fields. The button handlers, wired once at creation, play Out and then call whatever
 * delegate is stored at that moment, so a later open can swap callbacks without rebuilding the
 * dialog. Some paths clear a delegate after it fires so it runs once; others keep it until the
 * next open replaces it.
 */
using System.Collections.Generic;

using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.User.UCard;
using PrideRia;

public class MemberDialogManager : MonoSingleton<MemberDialogManager>
{
	/// <summary>
	/// Button labels are read once, when the singleton is constructed, and become the button text
	/// of every dialog built afterwards.
	/// </summary>
	private string m_okStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok);
	private string m_cancelStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Cancel);
	private string m_miStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close);
	/// <summary>
	/// These titles are passed to UIDialogManager.Create only when a dialog is first built, so they
	/// are fixed for the dialog's lifetime.
	/// </summary>
	private string m_unitNameTitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 1689);
	private string m_unitSeasonRecommendTitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 1694);   //!< ユニット内シーズンor内レアリティ
	private string m_unitGenreRecommendTitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 1694);    //!< ユニット内ジャンル
	private string m_levelUpRecommendedTitle = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Btn_RecommendSel);
	
	/// <summary>
	/// Built on the first CardSortDialogOpen. Its handlers are the two private forwarders below,
	/// which read the delegate fields at the moment they fire.
	/// </summary>
	private UIDialogCardSort m_cardSort = null;
	private System.Action m_cardSortFinishDel = null;
	private System.Action<SortFilterCommon.SortType, SortFilterCommon.FilterData> m_cardSortCallBack = null;
	/// <summary>
	/// The dialog is created once with the forwarders as handlers, so each open only stores the
	/// caller's delegates in fields. Both fields are overwritten on every call, even with null, so
	/// nothing from an earlier open survives.
	/// </summary>
	public void CardSortDialogOpen(System.Action finishDel_, System.Action<SortFilterCommon.SortType, SortFilterCommon.FilterData> cardSortDel_, SortFilterCommon.SortType defaultSortType_, SortFilterCommon.FilterData defaultFilterData_)
	{
		if (m_cardSort == null)
		{
			m_cardSort = UIDialogManager.CreateCardSort(cardSortFinishDel, cardSortCallBack, App.UI.Front, "Member");
		}
		m_cardSortFinishDel = finishDel_;
		m_cardSortCallBack = cardSortDel_;
		m_cardSort.In(defaultSortType_, null, defaultFilterData_);
	}
	/// <summary>
	/// Runs the stored finish delegate once and clears it. A second firing without a new open does
	/// nothing.
	/// </summary>
	private void cardSortFinishDel()
	{
		if (m_cardSortFinishDel != null)
		{
			m_cardSortFinishDel();
			m_cardSortFinishDel = null;
		}
	}
	/// <summary>
	/// Forwards the chosen sort type and filter to the stored callback once and clears it. The
	/// finish delegate is cleared separately, so one firing does not affect the other.
	/// </summary>
	private void cardSortCallBack(SortFilterCommon.SortType sortType_, SortFilterCommon.FilterData filterData_)
	{
		if (m_cardSortCallBack != null)
		{
			m_cardSortCallBack(sortType_, filterData_);
			m_cardSortCallBack = null;
		}
	}

	private UIDialogSimple m_simpleNoYesDialog = null;

	private System.Action m_simpleNoYesOkDel = null;
	private System.Action m_simpleNoYesCancelDel = null;
	/// <summary>
	/// The first lambda given to CreateSimple_NoYes routes to cancel and the second to OK. Both
	/// close the dialog and call the stored delegate only after the Out animation completes.
	/// iconType takes effect only on the first call, because later calls reuse the built dialog;
	/// title and text are refreshed every time.
	/// </summary>
	public void SimpleNoYesDialogOpen(string titleText, string uiText, UIDialog.Icon iconType, System.Action okDel, System.Action cancelDel = null)
	{
		if (m_simpleNoYesDialog == null)
		{
			// Title and text are left empty here because every open sets them just before In.
			m_simpleNoYesDialog = UIDialogManager.CreateSimple_NoYes(iconType, string.Empty, string.Empty,
				(obj) =>
				{
					m_simpleNoYesDialog.Out((obj_2) =>
						{
							simpleNoYesCancelCallBack();
						});
				},
				(obj) =>
				{
					m_simpleNoYesDialog.Out((obj_2) =>
						{
							simpleNoYesOkCallBack();
						});
				},
				App.UI.Front, "Member");
		}
		// Both delegates are replaced on each open. Omitting cancelDel stores null, so a cancel
		// handler from an earlier open cannot run.
		m_simpleNoYesOkDel = okDel;
		m_simpleNoYesCancelDel = cancelDel;
		m_simpleNoYesDialog.title.label.text = titleText;
		m_simpleNoYesDialog.Text = uiText;
		m_simpleNoYesDialog.In((obj) =>
			{
				return;
			});
	}
	/// <summary>
	/// Unlike the sort forwarders, this leaves the delegate stored; only the next
	/// SimpleNoYesDialogOpen replaces it.
	/// </summary>
	private void simpleNoYesOkCallBack()
	{
		if(m_simpleNoYesOkDel != null)
		{
			m_simpleNoYesOkDel();
		}
	}
	private void simpleNoYesCancelCallBack()
	{
		if (m_simpleNoYesCancelDel != null)
		{
			m_simpleNoYesCancelDel();
		}
	}

	private UIDialogSimple m_simpleMiDialog = null;

	private System.Action m_simpleMiDel = null;
	/// <summary>
	/// Only a non-null miDel replaces the stored delegate, so passing null keeps an earlier
	/// delegate that has not fired yet. inAnimDel runs once the In animation completes.
	/// </summary>
	public void SimpleMiDialogOpen(string titleText, string uiText, UIDialog.Icon iconType, System.Action miDel = null, System.Action inAnimDel = null, bool titleBarEnable = true)
	{
		if (m_simpleMiDialog == null)
		{
			m_simpleMiDialog = UIDialogManager.CreateSimple_Mi(iconType, string.Empty, string.Empty, m_miStr,
				(obj) =>
				{
					m_simpleMiDialog.Out((obj_2) =>
					{
						// Fires once, then clears, so a later open must pass a new miDel to get
						// another callback.
						if (m_simpleMiDel != null)
						{
							m_simpleMiDel();
							m_simpleMiDel = null;
						}
					});
				},
				App.UI.Front, "Member");
		}
		if (miDel != null)
		{
			m_simpleMiDel = miDel;
		}
		// Set on every open, so hiding the title bar in one call does not carry over to a later
		// call that uses the default true.
		m_simpleMiDialog.title.gameObject.SetActive(titleBarEnable);

		m_simpleMiDialog.title.label.text = titleText;
		m_simpleMiDialog.Text = uiText;
		m_simpleMiDialog.In((obj) =>
		{
			if (inAnimDel != null)
			{
				inAnimDel();
				inAnimDel = null;
			}
		});
	}

	private UIDialogSimple m_simpleOkDialog = null;
	private System.Action m_simpleOkDel = null;
	/// <summary>
	/// Same pattern as the close dialog: a non-null okDel replaces the stored one, which fires once
	/// after Out and is then cleared.
	/// </summary>
	public void SimpleOkDialogOpen(string titleText, string uiText, UIDialog.Icon iconType, System.Action okDel = null)
	{
		if (m_simpleOkDialog == null)
		{
			m_simpleOkDialog = UIDialogManager.CreateSimple_Ok(iconType, string.Empty, string.Empty,
				(obj) =>
				{
					m_simpleOkDialog.Out((obj_2) =>
						{
							if (m_simpleOkDel != null)
							{
								m_simpleOkDel();
								m_simpleOkDel = null;
							}
						});
				},
				App.UI.Front, "Member");
		}
		if (okDel != null)
		{
			m_simpleOkDel = okDel;
		}
		m_simpleOkDialog.title.label.text = titleText;
		m_simpleOkDialog.Text = uiText;
		m_simpleOkDialog.In((obj) =>
		{
			return;
		});
	}

	private UIDialogSimple m_simpleMiYesDialog = null;
	private System.Action m_simpleMiYesOkDel = null;
	private System.Action m_simpleMiYesCancelDel = null;
	/// <summary>
	/// The left button carries m_miStr and routes to cancel. The right button gets an empty label
	/// at creation and takes posiText_ on each open. Both delegates are replaced on every call and
	/// are not cleared after firing.
	/// </summary>
	public void SimpleMiYesDialogOpen(string titleText_, string uiText_, string posiText_, UIDialog.Icon iconType_, System.Action okDel_, System.Action cancelDel_)
	{
		if (m_simpleMiYesDialog == null)
		{
			m_simpleMiYesDialog = UIDialogManager.CreateSimple_LMi_LPo(iconType_, string.Empty, string.Empty, m_miStr,
				(obj) =>
				{
					m_simpleMiYesDialog.Out((obj_2) =>
					{
						simpleMiYesCancelCallBack();
					});
				},
				string.Empty,
				(obj) =>
				{
					m_simpleMiYesDialog.Out((obj_2) =>
					{
						simpleMiYesOkCallBack();
					});
				},
				App.UI.Front, "Member");
		}
		m_simpleMiYesOkDel = okDel_;
		m_simpleMiYesCancelDel = cancelDel_;
		m_simpleMiYesDialog.title.label.text = titleText_;
		m_simpleMiYesDialog.Text = uiText_;
		// Right is the button wired to the OK lambda at creation, so posiText_ labels the
		// confirming action.
		m_simpleMiYesDialog.button.SetLabel(CommonDialogButton.Position.Right, posiText_);
		m_simpleMiYesDialog.In((obj) =>
		{
			return;
		});
	}
	private void simpleMiYesOkCallBack()
	{
		if (m_simpleMiYesOkDel != null)
		{
			m_simpleMiYesOkDel();
		}
	}
	private void simpleMiYesCancelCallBack()
	{
		if (m_simpleMiYesCancelDel != null)
		{
			m_simpleMiYesCancelDel();
		}
	}

	/// <summary>
	/// Public field, also set through ProfileUpdateDelSet and ProfileUpdateDelRemove. It persists
	/// across opens until removed.
	/// </summary>
	public System.Action<UCardObject> m_profileUpdateDel = null;
	private UCardObject m_uCardObj = null;
	/// <summary>
	/// The master boost-card array is copied into a list, searched for this card_id, and the
	/// entry's boost_type is cast to a season badge; with no entry the value is 0. The storage
	/// variant is used when the scene jumped to Storage, or jumped to Sale while the Storage tab is
	/// current. For example, Sale with the Storage tab uses the storage variant; Sale with any
	/// other tab uses the plain user-card variant.
	/// </summary>
	public void ProfileDialogOpen(UCardObject uCardObj_)
	{
		// Remembered so profileDialogCallback can pass the same card to the update delegate.
		m_uCardObj = uCardObj_;
		List<MEventBoostCardObject> boostCardList = new List<MEventBoostCardObject>();
		MEventBoostCardObject[] tmpBoostCard = SysMaster.Instance.m_event_boost_card;
		boostCardList.AddRange(tmpBoostCard);
		MEventBoostCardObject boostCardObj = SysMaster.GetBoostCardObject(boostCardList, uCardObj_.card_id);
		UICardIcon.SeasonBadge seasonBadgeType = (UICardIcon.SeasonBadge)(boostCardObj != null ? boostCardObj.boost_type : 0);
		
		if (AppScene<AppSceneMember>.Instance.CurrentJumpType == AppSceneMember.Jump.Storage
			|| (AppScene<AppSceneMember>.Instance.CurrentJumpType == AppSceneMember.Jump.Sale && AppScene<AppSceneMember>.Instance.CurrentTabListType == AppSceneMember.TabListType.Storage))
		{
			StaticDialog.CardDetail_InUserStorageCard(uCardObj_, (string hash_) =>
			{
				// Only the storage variant gets this callback, which stores the received hash on
				// MemberAPIManager.
				MonoSingleton<MemberAPIManager>.Instance.Hash = hash_;
			}, null, profileDialogCallback, null, seasonBadgeType);
		}
		else
		{
			StaticDialog.CardDetail_InUserCard(uCardObj_, null, profileDialogCallback, null, seasonBadgeType);
		}
	}
	/// <summary>
	/// Album overload: the card is identified by id only, with no badge and no update callback.
	/// </summary>
	public void ProfileDialogOpen(int cardId_)
	{
		StaticDialog.CardDetail_InAlbumCard(cardId_, null, null, UICardIcon.SeasonBadge.None);
	}
	public void ProfileUpdateDelSet(System.Action<UCardObject> del) { m_profileUpdateDel = del; }
	public void ProfileUpdateDelRemove() { m_profileUpdateDel = null; }

	/// <summary>
	/// Invoked by the detail dialog. It passes the card recorded by the most recent owned-card
	/// open.
	/// </summary>
	private void profileDialogCallback()
	{
		if (m_profileUpdateDel != null)
		{
			m_profileUpdateDel(m_uCardObj);
		}
	}

	private UIDialog m_confirmPartnerDialog = null;
	private System.Action m_confirmPartnerOkDel = null;
	private System.Action m_confirmPartnerCancelDel = null;
	/// <summary>
	/// Built once with cancel on the negative button and OK on the positive one. Title, button
	/// layout, both delegates and the card list are refreshed on every open; delegates are replaced
	/// even when null.
	/// </summary>
	public void ConfirmPartnerDialogOpen(List<int> selectCardId_, string title_, string uiText_, UIDialog.Button buttonType_, System.Action okDel_ = null, System.Action cancelDel_ = null)
	{
		if (m_confirmPartnerDialog == null)
		{
			m_confirmPartnerDialog = UIDialogManager.Create(UIDialog.Window.Wide, UIDialog.Icon.Info, string.Empty,
				"Prefab/UI/Member/DialogContW_ConfirmPartner", UIDialog.Button.L_Ne_Po, m_cancelStr, (obj) =>
				{
					m_confirmPartnerDialog.Out((obj2) =>
					{
						canselBtnCallBack();
					});
				},
				m_okStr, (obj) =>
				{
					m_confirmPartnerDialog.Out((obj2) =>
					{
						okBtnCallBack();
					});
				},
				App.UI.Front, "Member");
		}
		m_confirmPartnerDialog.title.label.text = title_;
		buttonActive(buttonType_);
		m_confirmPartnerOkDel = okDel_;
		m_confirmPartnerCancelDel = cancelDel_;
		// The content's MemberConfirmPartner component receives the card ids and body text each
		// time, since the dialog object is reused.
		m_confirmPartnerDialog.ui.GetComponent<MemberConfirmPartner>().OnStart(selectCardId_, uiText_);
		m_confirmPartnerDialog.In();
	}
	/// <summary>
	/// L_Ne_Po shows the left button and L_Po hides it. Any other type asserts and leaves the
	/// button visibility as the previous open set it. m_confirmPartnerDialog must already exist,
	/// which ConfirmPartnerDialogOpen ensures before calling this.
	/// </summary>
	private void buttonActive(UIDialog.Button buttonType_)
	{
		switch (buttonType_)
		{
			case UIDialog.Button.L_Ne_Po:
				m_confirmPartnerDialog.button.Hide(CommonDialogButton.Position.Left, false);
				break;
			case UIDialog.Button.L_Po:
				m_confirmPartnerDialog.button.Hide(CommonDialogButton.Position.Left, true);
				break;
			default:
				App.Assert("ダイアログのボタンタイプの指定が間違っています。");
				break;
		}
	}
	/// <summary>
	/// The cancel delegate is cleared after the call whether or not it was set. The OK delegate is
	/// left for the next open to overwrite.
	/// </summary>
	private void canselBtnCallBack()
	{
		if (m_confirmPartnerCancelDel != null)
		{
			m_confirmPartnerCancelDel();
		}
		m_confirmPartnerCancelDel = null;
	}
	/// <summary>
	/// Mirrors the cancel path: the OK delegate runs at most once per open.
	/// </summary>
	private void okBtnCallBack()
	{
		if (m_confirmPartnerOkDel != null)
		{
			m_confirmPartnerOkDel();
		}
		m_confirmPartnerOkDel = null;
	}

	private UIDialogWebView m_memberTopHelpDialog = null;

	/// <summary>
	/// Created on the first call and shown again on later calls, with no callback.
	/// </summary>
	public void MemberTopHelpDialogOpen()
	{
		if (m_memberTopHelpDialog == null)
		{
			m_memberTopHelpDialog = UIDialogManager.CreateWebView(null, 19, "Member", string.Empty);
		}
		m_memberTopHelpDialog.In();
	}

	UIDialogSelectActor m_uiDialog_selectAct = null;
	private System.Action<long> m_selectActDialogDel = null;
	/// <summary>
	/// Before showing, the boost table is narrowed to the given unit type. The selection callback
	/// fires once and is then cleared.
	/// </summary>
	public void SelectActDialogOpen(long selectCardNum, Sys.UnitType unitType, int unitOrder, System.Action<long> del)
	{
		if (m_uiDialog_selectAct == null)
		{
			m_uiDialog_selectAct = UIDialogManager.CreateSelectActor(selectActDialogCallback, () => { return; }, App.UI.Front, "Member");
		}
		m_selectActDialogDel = del;
		// The master array is copied into a new list, which is handed to GetUnitTypeBoostObjList;
		// the list that call returns is what the dialog receives.
		List<MEventBoostCardObject> boostCardList = null;
		boostCardList = new List<MEventBoostCardObject>();
		MEventBoostCardObject[] tmpBoostCard = SysMaster.Instance.m_event_boost_card;
		boostCardList.AddRange(tmpBoostCard);
		boostCardList = SysMaster.GetUnitTypeBoostObjList(unitType, boostCardList);
		m_uiDialog_selectAct.In(selectCardNum, unitType, unitOrder, null, null, false, boostCardList);
	}
	private void selectActDialogCallback(long selectCardNum)
	{
		if (m_selectActDialogDel != null)
		{
			m_selectActDialogDel(selectCardNum);
			m_selectActDialogDel = null;
		}
	}

	UIDialogCompareActor m_uiDialog_compareAct = null;
	private System.Action<long> m_compareActDialogDel = null;
	/// <summary>
	/// Same flow as SelectActDialogOpen, except performanceReadFlag is forwarded where the select
	/// dialog always passes false.
	/// </summary>
	public void CompareActDialogOpen(long selectCardNum, Sys.UnitType unitType, int unitOrder, System.Action<long> del, bool performanceReadFlag = false)
	{
		if (m_uiDialog_compareAct == null)
		{
			m_uiDialog_compareAct = UIDialogManager.CreateCompareActor(compareActDialogCallback, () => { return; }, App.UI.Front, "Member");
		}
		m_compareActDialogDel = del;
		List<MEventBoostCardObject> boostCardList = null;
		boostCardList = new List<MEventBoostCardObject>();
		MEventBoostCardObject[] tmpBoostCard = SysMaster.Instance.m_event_boost_card;
		boostCardList.AddRange(tmpBoostCard);
		boostCardList = SysMaster.GetUnitTypeBoostObjList(unitType, boostCardList);
		m_uiDialog_compareAct.In(selectCardNum, unitType, unitOrder, null, null, performanceReadFlag, boostCardList);
	}
	private void compareActDialogCallback(long selectCardId)
	{
		if (m_compareActDialogDel != null)
		{
			m_compareActDialogDel(selectCardId);
			m_compareActDialogDel = null;
		}
	}

	UIDialogLinkSkill m_uiDialog_linkSkill = null;
	/// <summary>
	/// The skill list is passed on each open. The close handler does nothing, so there is no caller
	/// callback.
	/// </summary>
	public void LinkSkillDialogOpen(List<SysUser.SkillParamator> linkObj)
	{
		if (m_uiDialog_linkSkill == null)
		{
			m_uiDialog_linkSkill = UIDialogManager.CreateLinkSkill(() => { return; }, App.UI.Front, "Member");
		}
		m_uiDialog_linkSkill.In(linkObj);
	}

	private UIDialogUIInput m_unitNameChangeDialog = null;
	private System.Action<string> m_inputDel = null;
	/// <summary>
	/// m_inputUnitNameStr holds the latest typed name. m_rearUnitNameStr holds the name given at
	/// open or last accepted by OK, and the cancel path restores from it.
	/// </summary>
	private string m_inputUnitNameStr = null;
	private string m_rearUnitNameStr = null;
	/// <summary>
	/// Uses the Fore layer rather than Front. The callback is replaced on each open.
	/// </summary>
	public void InputDialogOpen(string str, System.Action<string> del)
	{
		if (m_unitNameChangeDialog == null)
		{
			m_unitNameChangeDialog = UIDialogManager.CreateInput_10words_Anything(inputDialogCallback, App.UI.Fore, "Member");
		}
		m_inputDel = del;
		m_unitNameChangeDialog.In(str);
	}
	/// <summary>
	/// Forwards the typed text once and clears the callback, then records the text and re-checks it
	/// against the deck's stored name. The check reads m_deck_no and m_unitNameDialog, which
	/// UnitEditNameDialogOpen sets.
	/// </summary>
	private void inputDialogCallback(string str)
	{
		if (m_inputDel != null)
		{
			m_inputDel(str);
			m_inputDel = null;
			m_inputUnitNameStr = str;
			sameUnitNameCheck(str);
		}
	}

	public UIDialog m_unitNameDialog = null;

	/// <summary>
	/// A 1-based deck number: sameUnitNameCheck subtracts 1 to index the deck arrays, so deck_no 1
	/// reads element 0.
	/// </summary>
	private int m_deck_no = 0;
	private System.Action<string> m_unitNameOkDel = null;
	/// <summary>
	/// OK sends DeckNameChange for the selected unit type and this deck with the typed name, or
	/// with the previous name if nothing was typed. The lambda passed to DeckNameChange closes the
	/// dialog, reports the name and stores it as the new previous name. Cancel only restores the
	/// typed name. Only a non-null okDel replaces the stored delegate.
	/// </summary>
	public void UnitEditNameDialogOpen(int deck_no , string unitName, System.Action<string> okDel = null)
	{
		m_deck_no = deck_no;
		if (m_unitNameDialog == null)
		{
			m_unitNameDialog = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Edit, m_unitNameTitle,
				"Prefab/UI/Member/DialogContS_InputUnit", UIDialog.Button.S_Ne_Po, m_cancelStr, (obj) =>
					{
						m_unitNameDialog.Out((obj_2) =>
						{
							m_inputUnitNameStr = m_rearUnitNameStr;	// キャンセル時は名前をはじく
						});
					},
				m_okStr, (obj) =>
					{
						if (m_inputUnitNameStr == null) { m_inputUnitNameStr = m_rearUnitNameStr; }	// nullの場合は以前入力した文字列を使う
						MonoSingleton<MemberAPIManager>.Instance.DeckNameChange(MonoSingleton<MemberManager>.Instance.selectUnit, m_deck_no, m_inputUnitNameStr,
							() =>
							{
								m_unitNameDialog.Out((obj_2) =>
								{
									if (m_unitNameOkDel != null)
									{
										m_unitNameOkDel(m_inputUnitNameStr);
									}
									m_rearUnitNameStr = m_inputUnitNameStr;	// OKボタン押下の名前を格納
								});
							},
							m_unitNameOkDel);
					},
				App.UI.Front, "Member");

			// OnStart runs once, when the dialog is built. OnSet below loads the current name on
			// every open.
			m_unitNameDialog.ui.GetComponent<MemberInputUnit>().OnStart();
		}
		if (okDel != null)
		{
			m_unitNameOkDel = okDel;
		}
		m_rearUnitNameStr = unitName;	//!< ダイアログオープン時に直前の名前をストック
		// If the given name equals the deck's stored name or is empty, the OK button starts
		// disabled.
		sameUnitNameCheck(unitName);
		m_unitNameDialog.ui.GetComponent<MemberInputUnit>().OnSet(unitName);
		m_unitNameDialog.In((obj) =>
		{
			return;
		});
	}
	/// <summary>
	/// Enables the right (OK) button only when the input is non-empty and differs from the stored
	/// name of deck m_deck_no for the selected unit type. Example: a Lesson deck named "A" disables
	/// OK for "A" or "", and enables it for "B". Other unit types leave the button unchanged.
	/// </summary>
	private void sameUnitNameCheck(string inputUnitName)
	{
		switch (MonoSingleton<MemberManager>.Instance.selectUnit)
		{
			case Sys.UnitType.Lesson:
				if (SysUser.Instance.u_deck_lesson[m_deck_no - 1].deck_name == inputUnitName || inputUnitName == string.Empty) { m_unitNameDialog.button.EnableRight(false); }
				else { m_unitNameDialog.button.EnableRight(true); }
				break;
			case Sys.UnitType.Performance:
				if (SysUser.Instance.u_deck_performance[m_deck_no - 1].deck_name == inputUnitName || inputUnitName == string.Empty) { m_unitNameDialog.button.EnableRight(false); }
				else { m_unitNameDialog.button.EnableRight(true); }
				break;
			case Sys.UnitType.Favorite:
				if (SysUser.Instance.u_deck_favorite[m_deck_no - 1].deck_name == inputUnitName || inputUnitName == string.Empty) { m_unitNameDialog.button.EnableRight(false); }
				else { m_unitNameDialog.button.EnableRight(true); }
				break;
		}
	}

	private UIDialog m_inputError = null;
	private System.Action m_inputErrorDel = null;
	/// <summary>
	/// The delegate is stored before the dialog is created, so the first open has it too. It is not
	/// cleared after firing.
	/// </summary>
	public void InputErrorDialogOpen(System.Action finishDel)
	{
		m_inputErrorDel = finishDel;
		if (m_inputError == null)
		{
			m_inputError = UIDialogManager.CreateError(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Error, 2527), inputErrorDialogCallBack, App.UI.Fore, "Member");
		}
		m_inputError.In();
	}
	private void inputErrorDialogCallBack()
	{
		if (m_inputErrorDel != null)
		{
			m_inputErrorDel();
		}
	}

	/// <summary>
	/// The two layouts share the OK and cancel delegate fields, so only one should be open at a
	/// time.
	/// </summary>
	private UIDialog m_unitSeasonRecommend = null;
	private UIDialog m_unitSeasonRecommendEvent = null;
	private System.Action<MemberUnitLesson.SelectBoost, MemberUnitLesson.SelectSeason> m_unitSeasonRecommendOkDel = null;
	private System.Action m_unitSeasonRecommendCancelDel = null;

	/// <summary>
	/// The event layout, with boost selection, is used when any boost entry remains after filtering
	/// for Lesson units. Otherwise the middle layout is used, where the boost is always reported as
	/// All.
	/// </summary>
	public void UnitSeasonRecommendDialogOpen(System.Action<MemberUnitLesson.SelectBoost, MemberUnitLesson.SelectSeason> okDel = null, System.Action cancelDel = null)
	{
		List<MEventBoostCardObject> boostCardList = null;
		boostCardList = new List<MEventBoostCardObject>();
		MEventBoostCardObject[] tmpBoostCard = SysMaster.Instance.m_event_boost_card;
		boostCardList.AddRange(tmpBoostCard);
		// 対象のユニットが種章しているイベントに絞る。
		boostCardList = SysMaster.GetUnitTypeBoostObjList(Sys.UnitType.Lesson, boostCardList);
		// Each layout keeps its own dialog field, so each is built once and reused on later
		// opens.
		if (boostCardList.Count != 0)
		{
			// Example: one matching boost entry gives the event layout; zero entries give the
			// normal one.
			unitSeasonRecommendEventDialogOpen(okDel, cancelDel);
		}
		else
		{
			unitSeasonRecommendNormalDialogOpen(okDel, cancelDel);
		}
	}
	/// <summary>
	/// OK commits the selection on MemberRecommendLessonL, then reports its current boost and
	/// season buttons. Each delegate fires once and is then cleared.
	/// </summary>
	private void unitSeasonRecommendEventDialogOpen(System.Action<MemberUnitLesson.SelectBoost, MemberUnitLesson.SelectSeason> okDel = null, System.Action cancelDel = null)
	{
		if (m_unitSeasonRecommendEvent == null)
		{
			m_unitSeasonRecommendEvent = UIDialogManager.Create(UIDialog.Window.Large, UIDialog.Icon.None, m_unitSeasonRecommendTitle,
				"Prefab/UI/Member/DialogContL_RecommendLesson", UIDialog.Button.S_Ne_Po, m_cancelStr, (obj) =>
				{
					m_unitSeasonRecommendEvent.Out((obj_2) =>
					{
						if (m_unitSeasonRecommendCancelDel != null)
						{
							m_unitSeasonRecommendCancelDel();
							m_unitSeasonRecommendCancelDel = null;
						}
					});
				},
				m_okStr, (obj) =>
				{
					m_unitSeasonRecommendEvent.Out((obj_2) =>
					{
						// Committed before the Current properties are read for the callback.
						m_unitSeasonRecommendEvent.ui.GetComponent<MemberRecommendLessonL>().SelectButtonCommit();
						if (m_unitSeasonRecommendOkDel != null)
						{
							m_unitSeasonRecommendOkDel(m_unitSeasonRecommendEvent.ui.GetComponent<MemberRecommendLessonL>().CurrentEventBoostButton, m_unitSeasonRecommendEvent.ui.GetComponent<MemberRecommendLessonL>().CurrentSeasonButton);
							m_unitSeasonRecommendOkDel = null;
						}
					});
				},
				App.UI.Front, "Member");
		}
		// Only non-null delegates replace the stored ones. A delegate stored by either layout and
		// not yet fired remains for the next open of either layout.
		if (okDel != null) { m_unitSeasonRecommendOkDel = okDel; }
		if (cancelDel != null) { m_unitSeasonRecommendCancelDel = cancelDel; }
		m_unitSeasonRecommendEvent.ui.GetComponent<MemberRecommendLessonL>().Init();
		m_unitSeasonRecommendEvent.In((obj) =>
		{
			return;
		});
	}
	/// <summary>
	/// In this layout the boost argument is always SelectBoost.All, and the season comes from
	/// MemberRecommendLesson.OnSet.
	/// </summary>
	private void unitSeasonRecommendNormalDialogOpen(System.Action<MemberUnitLesson.SelectBoost, MemberUnitLesson.SelectSeason> okDel = null, System.Action cancelDel = null)
	{
		if (m_unitSeasonRecommend == null)
		{
			m_unitSeasonRecommend = UIDialogManager.Create(UIDialog.Window.Middle, UIDialog.Icon.None, m_unitSeasonRecommendTitle,
				"Prefab/UI/Member/DialogContM_RecommendLesson", UIDialog.Button.S_Ne_Po, m_cancelStr, (obj) =>
				{
					m_unitSeasonRecommend.Out((obj_2) =>
					{
						if (m_unitSeasonRecommendCancelDel != null)
						{
							m_unitSeasonRecommendCancelDel();
							m_unitSeasonRecommendCancelDel = null;
						}
					});
				},
				m_okStr, (obj) =>
				{
					m_unitSeasonRecommend.Out((obj_2) =>
					{
						if (m_unitSeasonRecommendOkDel != null)
						{
							m_unitSeasonRecommendOkDel(MemberUnitLesson.SelectBoost.All, m_unitSeasonRecommend.ui.GetComponent<MemberRecommendLesson>().OnSet());
							m_unitSeasonRecommendOkDel = null;
						}
					});
				},
				App.UI.Front, "Member");
		}
		if (okDel != null) { m_unitSeasonRecommendOkDel = okDel; }
		if (cancelDel != null) { m_unitSeasonRecommendCancelDel = cancelDel; }
		m_unitSeasonRecommend.ui.GetComponent<MemberRecommendLesson>().OnStart();
		m_unitSeasonRecommend.In((obj) =>
		{
			return;
		});
	}
	UIDialog m_unitGenreRecommend = null;
	MemberRecommendDigest m_memberRecommendDigest = null;
	private System.Action<MemberRecommendDigest.SelectParam, MemberRecommendDigest.SelectAttribute> m_genreRecommendDel = null;
	private System.Action m_genreRecommendCancelDel = null;
	/// <summary>
	/// Delegates are replaced on every call and are not cleared after firing. The
	/// MemberRecommendDigest component is cached with OnInit once at creation, and OnStart resets
	/// it on each open. Cancel calls the delegate first and then notifies the component. OK hands
	/// the delegate to OnOkButton, which makes the call.
	/// </summary>
	public void UnitGenreRecommendDialogOpen(System.Action<MemberRecommendDigest.SelectParam, MemberRecommendDigest.SelectAttribute> okDel = null, System.Action cancelDel = null)
	{
		if (m_genreRecommendDel != null)
		{
			m_genreRecommendDel = null;
		}
		m_genreRecommendDel = okDel;
		m_genreRecommendCancelDel = cancelDel;
		if (m_unitGenreRecommend == null)
		{
			m_unitGenreRecommend = UIDialogManager.Create(UIDialog.Window.Large , UIDialog.Icon.None, m_unitGenreRecommendTitle,
				"Prefab/UI/Member/DialogContL_RecommendDigest", UIDialog.Button.S_Ne_Po, m_cancelStr, (obj) =>
				{
					m_unitGenreRecommend.Out((obj_2) =>
					{
						if (m_genreRecommendCancelDel != null)
						{
							m_genreRecommendCancelDel();
						}
						m_memberRecommendDigest.OnCancelButton();
					});
				},
				m_okStr, (obj) =>
				{
					m_unitGenreRecommend.Out((obj_2) =>
					{
						if(m_genreRecommendDel != null)
						{
							m_memberRecommendDigest.OnOkButton(m_genreRecommendDel);
						}
					});
				},
				App.UI.Front, "Member");
			m_memberRecommendDigest = m_unitGenreRecommend.ui.GetComponent<MemberRecommendDigest>();
			m_memberRecommendDigest.OnInit();
		}
		m_memberRecommendDigest.OnStart();
		m_unitGenreRecommend.In((obj) =>
		{
			return;
		});
	}

	/// <summary>
	/// Turns the selected cards into an id list and opens the shared confirm dialog with both
	/// buttons shown.
	/// </summary>
	public void LevelUpConfirmPartnerDialogOpen(List<SelectCardData> selectCardData_, System.Action okDel = null, System.Action cancelDel = null)
	{
		string dialogTitle = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title16);
		string uiText = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Text04);
		List<int> selectCardId = new List<int>();
		int count = selectCardData_.Count;
		for (int i = 0; i < count; i++)
		{
			selectCardId.Add(selectCardData_[i].cardId);
		}
		ConfirmPartnerDialogOpen(selectCardId, dialogTitle, uiText, UIDialog.Button.L_Ne_Po, okDel, cancelDel);
	}
	/// <summary>
	/// Same id extraction, but with L_Po, so the left button is hidden and no cancel delegate is
	/// stored.
	/// </summary>
	public void LevelUpRecommendListDialogOpen(List<SelectCardData> selectCardData_, System.Action okDel = null)
	{
		string dialogTitle = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title07);
		string uiText = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text11);
		List<int> selectCardId = new List<int>();
		int count = selectCardData_.Count;
		for (int i = 0; i < count; i++)
		{
			selectCardId.Add(selectCardData_[i].cardId);
		}
		ConfirmPartnerDialogOpen(selectCardId, dialogTitle, uiText, UIDialog.Button.L_Po, okDel, null);
	}

	UIDialog m_levelUpRecommended = null;
	MemberLevelUpRecommended m_memberLevleUpRecommended = null;
	private System.Action<List<MemberLevelUpRecommended.RarityButtonType>, MemberLevelUpRecommended.MemberButtonType> m_levelUpRecommendedFinishDel = null;
	/// <summary>
	/// The finish delegate is replaced on every open. Cancel closes without any callback. OK
	/// commits the component's selection, then passes the chosen rarity list and member button
	/// type. grayedOut_ goes to Init on each open.
	/// </summary>
	public void LevelUpRecommendedDialogOpen(System.Action<List<MemberLevelUpRecommended.RarityButtonType>,MemberLevelUpRecommended.MemberButtonType> finishDel_, bool grayedOut_)
	{
		m_levelUpRecommendedFinishDel = finishDel_;
		if (m_levelUpRecommended == null)
		{
			m_levelUpRecommended = UIDialogManager.Create(UIDialog.Window.Large, UIDialog.Icon.None, m_levelUpRecommendedTitle,
				"Prefab/UI/Member/DialogContL_RecommendLevelUp", UIDialog.Button.S_Ne_Po, m_cancelStr, (obj) =>
				{
					m_levelUpRecommended.Out((obj2) =>
					{
					});
				},
				m_okStr, (obj) =>
				{
					m_levelUpRecommended.Out((obj2) =>
					{
						m_memberLevleUpRecommended.SelectButtonCommit();
						m_levelUpRecommendedFinishDel(m_memberLevleUpRecommended.SelectRarityButtonTypeList, m_memberLevleUpRecommended.SelectMemberButtonType);
					});
				},
				App.UI.Front, "Member");
			// The content component is cached once, so later opens skip the GetComponent lookup.
			m_memberLevleUpRecommended = m_levelUpRecommended.ui.GetComponent<MemberLevelUpRecommended>();
		}
		m_memberLevleUpRecommended.Init(grayedOut_);
		m_levelUpRecommended.In((obj) =>
		{
		});
	}

	UIDialogContM_ItemInfo m_dialogContMItemInfo = null;
	/// <summary>
	/// Built on the first call. Each open passes the item id to In.
	/// </summary>
	public void ParamUpItemDialogOpen(int itemId)
	{
		if (m_dialogContMItemInfo == null)
		{
			m_dialogContMItemInfo = UIDialogManager.CreateDialogContM_ItemInfo(null, App.UI.Front, "Member");
		}
		m_dialogContMItemInfo.In(101, itemId);
	}

	UIDialog m_saleCheckDialog = null;
	private System.Action m_saleCheckOkDel = null;
	/// <summary>
	/// The title is fixed at creation. Cancel clears the pending OK delegate, so a later open
	/// without okDel cannot run an earlier sale. OK fires once and clears. The coin total and cards
	/// go to MemberConfirmSale on every open.
	/// </summary>
	public void SaleCheckDialogOpen(int addCoin, List<Comm.Core.Api.GenericObjects.User.UCard.UCardObject> selectUCardObjList_, System.Action okDel)
	{
		string dialogTitle = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title14);
		if (m_saleCheckDialog == null)
		{
			m_saleCheckDialog = UIDialogManager.Create(UIDialog.Window.Wide, UIDialog.Icon.Info, dialogTitle,
				"Prefab/UI/Member/DialogContW_ConfirmSale", UIDialog.Button.L_Ne_Po, m_cancelStr, (obj) =>
				{
					m_saleCheckDialog.Out((obj2) =>
					{
						// Dropping the delegate here is what keeps a cancelled sale from running
						// on a later open that omits okDel.
						m_saleCheckOkDel = null;
					});
				},
				m_okStr, (obj) =>
				{
					m_saleCheckDialog.Out((obj2) =>
					{
						if (m_saleCheckOkDel != null)
						{
							m_saleCheckOkDel();
							m_saleCheckOkDel = null;
						}
					});
				},
				App.UI.Front, "Member");
		}
		if (okDel != null)
		{
			m_saleCheckOkDel = okDel;
		}
		m_saleCheckDialog.ui.GetComponent<MemberConfirmSale>().OnStart(selectUCardObjList_, addCoin);
		m_saleCheckDialog.In();
	}

	private UIDialog m_confirmMoveDialog = null;
	private System.Action m_confirmMoveOkDel = null;
	private System.Action m_confirmMoveCancelDel = null;
	/// <summary>
	/// Both delegates are replaced on every call, and the title is reset on each open. Card ids are
	/// pulled from the user-card objects before they reach MemberConfirmMove.
	/// </summary>
	public void ListConfirmPartnerDialogOpen(List<UCardObject> selectUCardObjList_, MemberConfirmMove.DialogType dialogType_, System.Action okDel_ = null, System.Action cancelDel_ = null)
	{
		if (m_confirmMoveDialog == null)
		{
			m_confirmMoveDialog = UIDialogManager.Create(UIDialog.Window.Wide, UIDialog.Icon.Info, string.Empty,
				"Prefab/UI/Member/DialogContW_ConfirmMove.prefab", UIDialog.Button.L_Ne_Po, m_cancelStr, (obj) =>
				{
					m_confirmMoveDialog.Out((obj2) =>
					{
						confrimMoveCanselBtnCallBack();
					});
				},
				m_okStr, (obj) =>
				{
					m_confirmMoveDialog.Out((obj2) =>
					{
						confirmMoveokBtnCallBack();
					});
				},
				App.UI.Front, "Member");
		}
		m_confirmMoveOkDel = okDel_;
		m_confirmMoveCancelDel = cancelDel_;
		List<int> selectCardId = new List<int>();
		int count = selectUCardObjList_.Count; ;
		for (int i = 0; i < count; i++)
		{
			selectCardId.Add(selectUCardObjList_[i].card_id);
		}
		m_confirmMoveDialog.title.label.text = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title22);
		m_confirmMoveDialog.ui.GetComponent<MemberConfirmMove>().OnStart(selectCardId, dialogType_);
		m_confirmMoveDialog.In();
	}
	/// <summary>
	/// Clears the cancel delegate after calling it. The OK delegate waits for the next open.
	/// </summary>
	private void confrimMoveCanselBtnCallBack()
	{
		if (m_confirmMoveCancelDel != null)
		{
			m_confirmMoveCancelDel();
		}
		m_confirmMoveCancelDel = null;
	}
	/// <summary>
	/// Runs the stored OK delegate, if any, then clears it.
	/// </summary>
	private void confirmMoveokBtnCallBack()
	{
		if (m_confirmMoveOkDel != null)
		{
			m_confirmMoveOkDel();
		}
		m_confirmMoveOkDel = null;
	}

	private UIDialogSimple m_simpleStorageCardLimitDialog = null;

	private System.Action m_storageCardLimitLeftDel = null;
	private System.Action m_storageCardLimitCenterDel = null;
	private System.Action m_storageCardLimitRightDel = null;
	/// <summary>
	/// Three buttons: close on the left, the member screen in the centre, and extension on the
	/// right. Title and text are fixed at creation. The delegates are replaced on every call and
	/// are not cleared after firing.
	/// </summary>
	public void StorageCardLimitDialog(System.Action leftDel_, System.Action centerDel_, System.Action rightDel_)
	{
		if (m_simpleStorageCardLimitDialog == null)
		{
			m_simpleStorageCardLimitDialog = UIDialogManager.CreateSimple_Mi_Po_Po(UIDialog.Icon.Caution, SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Get_Title01) , SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Get_Text01), m_miStr,
				(obj) =>
				{
					m_simpleStorageCardLimitDialog.Out((obj2) =>
					{
						storageCardLimitLeftCallBack();
					});
				},
				SysString.GetCommon(FixedStringAppStringCmn.ID.ToMember),
				(obj) =>
				{
					m_simpleStorageCardLimitDialog.Out((obj2) =>
					{
						storageCardLimitCenterCallBack();
					});
				},
				SysString.GetCommon(FixedStringAppStringCmn.ID.ToExtend),
				(obj) =>
				{
					m_simpleStorageCardLimitDialog.Out((obj2) =>
					{
						storageCardLimitRightCallBack();
					});
				},
				App.UI.Front, "Member");
		}
		// When the possession cap already equals Sys.CardListCountMax, the extend button is
		// disabled. Otherwise it is re-enabled, so a disable from an earlier open does not
		// persist.
		if (MonoSingleton<MemberManager>.Instance.MaxPossessionMember == Sys.CardListCountMax)
		{
			m_simpleStorageCardLimitDialog.button.Enable(CommonDialogButton.Position.Right, false);
		}
		else
		{
			m_simpleStorageCardLimitDialog.button.Enable(CommonDialogButton.Position.Right, true);
		}

		m_storageCardLimitLeftDel = leftDel_;
		m_storageCardLimitCenterDel = centerDel_;
		m_storageCardLimitRightDel = rightDel_;
		m_simpleStorageCardLimitDialog.In();
	}
	/// <summary>
	/// Each of the three forwarders calls its stored delegate if one is set and leaves it stored
	/// for a later firing.
	/// </summary>
	private void storageCardLimitLeftCallBack()
	{
		if (m_storageCardLimitLeftDel != null)
		{
			m_storageCardLimitLeftDel();
		}
	}
	private void storageCardLimitCenterCallBack()
	{
		if (m_storageCardLimitCenterDel != null)
		{
			m_storageCardLimitCenterDel();
		}
	}
	private void storageCardLimitRightCallBack()
	{
		if (m_storageCardLimitRightDel != null)
		{
			m_storageCardLimitRightDel();
		}
	}
}
