/*
 * Drives a three-tab card list screen (Member, Warehouse, Storage) built on MemberSortBtn. Init
 * sets the title bar, fetches the storage card list through MemberAPIManager, and only then builds
 * the member scroll view, sorts it and plays the in-animations. Tab presses go through
 * onTabActiveCommon, which switches the view only when the tab reports State.Off. On the Storage
 * tab the player picks up to 20 member cards, and every change to the pick runs through the
 * SelectCount setter, which redraws grey-out, buttons and counters. Every exit path plays
 * AnimOutAll for the current tab, then release, then hides the object. The views share the
 * MemberCardDataManager singleton's card lists and its refreshPos flag.
 */
using Comm.Core.Api.GenericObjects.User.UCard;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MemberTabList : MemberSortBtn
{
	/// <summary>
	/// Tab indices 0, 1 and 2 are wired to the Member, Warehouse and Storage handlers in
	/// ScrollViewCtrlGroup.Awake, in the same order as these values.
	/// </summary>
	public enum TabType
	{
		Member,
		Warehouse,
		Storage
	}

	/// <summary>
	/// Plays the screen's enter and exit animations as one group; only the list animator's
	/// completion reports back to the caller.
	/// </summary>
	[Serializable]
	private class AnimatorGroup
	{
		[Header("アニメーション-SortBtn")]
		[SerializeField]
		private MemberCommonBase.AnimatorObject m_ctrlSortBtn;

		[Header("アニメーション-TabR")]
		[SerializeField]
		private MemberCommonBase.AnimatorObject m_ctrlTabR;

		[Header("アニメーション-List")]
		[SerializeField]
		private MemberCommonBase.AnimatorObject m_ctrlList;

		[Header("アニメーション-CardNum")]
		[SerializeField]
		private MemberCommonBase.AnimatorObject m_ctrlCardNum;

		[Header("アニメーション-Info03")]
		[SerializeField]
		private MemberCommonBase.AnimatorObject m_ctrlInfo03;

		/// <summary>
		/// The four In animations start together and are not awaited, apart from the list. Info03
		/// is not animated in here; the tab handlers show or hide it.
		/// </summary>
		public void AnimInAll(Action finishDel_ = null)
		{
			m_ctrlSortBtn.In(null);
			m_ctrlTabR.In(null);
			m_ctrlCardNum.In(null);
			m_ctrlList.In(delegate
			{
				finishDel_?.Invoke();
			});
		}

		/// <summary>
		/// The tab decides what leaves. Storage plays out Info03 instead of CardNum, and Warehouse
		/// skips the sort button animator. For example, on the Storage tab the Info03, SortBtn,
		/// TabR and List animators play out.
		/// </summary>
		public void AnimOutAll(TabType tabType_, Action finishDel_ = null)
		{
			// Counterpart of AppUICollider.Off in inAnimFinishDel; it is switched on before any
			// out animation starts.
			AppUICollider.On();
			if (tabType_ == TabType.Storage)
			{
				m_ctrlInfo03.Out(null);
			}
			else
			{
				m_ctrlCardNum.Out(null);
			}
			if (tabType_ != TabType.Warehouse)
			{
				m_ctrlSortBtn.Out(null);
			}
			m_ctrlTabR.Out(null);
			m_ctrlList.Out(delegate
			{
				finishDel_?.Invoke();
			});
		}
	}

	/// <summary>
	/// List of the player's member cards; tapping a card opens its profile dialog.
	/// </summary>
	[Serializable]
	private class MemberScrollViewCtrl : MemberCommonBase.ScrollViewCtrl
	{
		[Header("ソート表示物")]
		[SerializeField]
		private MemberCommonBase.SortDisplay m_sortDisplay;

		public void ScrollViewInit(Action finishDel_, SortFilterCommon.OrderType orderType_, SortFilterCommon.SortType sortType_, SortFilterCommon.FilterData filterData_)
		{
			// The displayed cards and the grayed-out set both come from the same
			// memberCardDataList, so the view reflects the manager's data at the moment of the
			// call.
			Init(MyMemberCardDataExtensions.GetUCardObjList(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList), onClick, finishDel_, orderType_, sortType_, filterData_, MyMemberCardDataExtensions.GetGrayedOutList(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList));
		}

		public void SetCardCount(int cardNumCount_)
		{
			m_sortDisplay.Init(cardNumCount_, MemberCommonBase.SortDisplay.CardType.Member);
		}

		public void EnableBrankText(bool enable_)
		{
			m_sortDisplay.Enable(enable_);
		}

		private void onClick(UCardObject uCardObj_)
		{
			MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen(uCardObj_);
		}
	}

	[Serializable]
	private class WarehouseScrollViewCtrl : MemberCommonBase.ScrollViewCtrl
	{
		[Header("リンクアイコン")]
		[SerializeField]
		private GameObject m_linkIcon;

		[Header("アイテム")]
		[SerializeField]
		private GameObject m_item;

		[Header("ソート表示物")]
		[SerializeField]
		private MemberCommonBase.SortDisplay m_sortDisplay;

		/// <summary>
		/// Set on the first Init so the icon prefab and the scroll items are created only once;
		/// later calls only refresh the count display.
		/// </summary>
		private bool isCreateWarehouseList;

		private const string PathCardIcon = "Prefab/UI/CardIcon/CardIcon.prefab";

		public void Init(Action finishDel_ = null)
		{
			if (!isCreateWarehouseList)
			{
				isCreateWarehouseList = true;
				AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", m_linkIcon, "Member");
				// The item count is taken from materialCardDataList at this moment. finishDel_ is
				// handed only to this first build, so it is not invoked on later calls.
				UIScrollViewCamera.OnStartAsync(m_item, MonoSingleton<MemberCardDataManager>.Instance.materialCardDataList.Count, "Member", insideCallBack, outsideCallBack, finishDel_);
			}
			m_sortDisplay.Init(MonoSingleton<MemberCardDataManager>.Instance.materialCardDataList.Count, MemberCommonBase.SortDisplay.CardType.Member);
		}

		private void insideCallBack(int index_, GameObject prefab_)
		{
			// index_ is used directly on materialCardDataList, so it must stay below the count
			// given to OnStartAsync.
			prefab_.GetComponent<MemberTabListItem>().OnInit(MonoSingleton<MemberCardDataManager>.Instance.materialCardDataList[index_]);
		}

		private void outsideCallBack(int index_, GameObject prefab_)
		{
		}

		public void EnableBrankText(bool enable_)
		{
			m_sortDisplay.Enable(enable_);
		}
	}

	/// <summary>
	/// Selection list for moving member cards into storage, with a cap of 20 picks and the storage
	/// capacity from MemberManager.
	/// </summary>
	[Serializable]
	private class StorageScrollViewCtrl : MemberCommonBase.ScrollViewCtrl
	{
		[Header("アニメーション-Info03")]
		[SerializeField]
		private MemberCommonBase.AnimatorObject m_ctrlInfo03;

		[Header("クリアボタン")]
		[SerializeField]
		private MemberCommonBase.ButtonGrayedOut m_btnClear;

		[Header("控室へボタン")]
		[SerializeField]
		private MemberCommonBase.ButtonGrayedOut m_btnStorage;

		[Header("ソート表示物")]
		[SerializeField]
		private MemberCommonBase.SortDisplay m_sortDisplay;

		[Header("控室カード枚数")]
		[SerializeField]
		private MemberCommonBase.LabelBase m_memberNum;

		[Header("選択枚数")]
		[SerializeField]
		private MemberCommonBase.LabelBase m_selectNum;

		/// <summary>
		/// The checks in SelectCount and onGrayedOutClick and the counter labels all compare
		/// against this same value, 20.
		/// </summary>
		private const int SelectMax = 20;

		private const string NumStr = "{0}/{1}";

		private Action m_putAwayFinishDel;

		/// <summary>
		/// Holds the last value written through SelectCount; the getter returns the live list count
		/// instead.
		/// </summary>
		private int m_selectCount;

		/// <summary>
		/// Cards the player has picked, in pick order; Init replaces it with a new empty list.
		/// </summary>
		private List<UCardObject> m_selectUCardObjList = new List<UCardObject>(20);

		private Action m_jumpStorage;

		/// <summary>
		/// Cards currently greyed through CardIconManager. Each setter branch un-greys this list or
		/// rebuilds it before it greys the new set.
		/// </summary>
		private List<UCardObject> m_grayedOutList = new List<UCardObject>();

		/// <summary>
		/// Projected storage count if the current pick were moved. For example, 95 stored plus 3
		/// picked gives 98.
		/// </summary>
		private int StorageCardCount => MonoSingleton<MemberManager>.Instance.StorageCardCount + SelectCount;

		/// <summary>
		/// Callers always assign m_selectUCardObjList.Count. The setter recomputes the grey-out and
		/// updates the Clear and Move buttons and both counter labels.
		/// </summary>
		private int SelectCount
		{
			set
			{
				m_selectCount = value;
				// Full case: 20 picks, or the projected count has reached capacity. With a
				// capacity of 100 and 98 stored, picking a second card gives 98 + 2 = 100, which
				// lands here.
				if (m_selectCount >= 20 || StorageCardCount >= MonoSingleton<MemberManager>.Instance.MaxPossessionStorage)
				{
					// Starts from every member card so that, once the pick is full, nothing can be
					// added and only picked cards stay active.
					m_grayedOutList = MyMemberCardDataExtensions.GetUCardObjList(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList);
					MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, false);
					int count = m_selectUCardObjList.Count;
					List<UCardObject> list = new List<UCardObject>();
					for (int i = 0; i < count; i++)
					{
						// Matches on card number rather than object reference, and skips null
						// entries on either side.
						MemberCardDataManager.MemberCardData memberCardData = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Find((MemberCardDataManager.MemberCardData x) => x != null && m_selectUCardObjList[i] != null && x.CardNo == m_selectUCardObjList[i].card_no);
						if (memberCardData != null)
						{
							list.Add(memberCardData.uCardObj);
						}
					}
					// Un-greys the picked cards so they can still be tapped to deselect.
					m_grayedOutList.RemoveAll(list.Contains);
					MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, true);
					// The full case can be reached with zero picks when storage is already at
					// capacity. The buttons then stay greyed.
					if (m_selectCount != 0)
					{
						m_btnClear.GrayedOutRelease();
						m_btnStorage.GrayedOutRelease();
						// The count is wrapped in the two bracketed tag strings only while
						// something is picked; the zero case uses the plain tag.
						m_memberNum.Text = string.Format("{0}/{1}", "[FF0099FF]" + StorageCardCount + "[ffffff]", MonoSingleton<MemberManager>.Instance.MaxPossessionStorage);
						m_selectNum.Text = string.Format("{0}/{1}", "[FF0099FF]" + m_selectCount + "[ffffff]", 20);
					}
					else
					{
						m_btnClear.GrayedOut();
						m_btnStorage.GrayedOut();
						m_memberNum.Text = string.Format("{0}/{1}", "[ffffff]" + StorageCardCount, MonoSingleton<MemberManager>.Instance.MaxPossessionStorage);
						m_selectNum.Text = string.Format("{0}/{1}", "[ffffff]" + m_selectCount, 20);
					}
				}
				else if (m_selectCount != 0)
				{
					MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, false);
					m_grayedOutList = MyMemberCardDataExtensions.GetGrayedOutList(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList);
					MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, true);
					m_btnClear.GrayedOutRelease();
					m_btnStorage.GrayedOutRelease();
					m_memberNum.Text = string.Format("{0}/{1}", "[FF0099FF]" + StorageCardCount + "[ffffff]", MonoSingleton<MemberManager>.Instance.MaxPossessionStorage);
					m_selectNum.Text = string.Format("{0}/{1}", "[FF0099FF]" + m_selectCount + "[ffffff]", 20);
				}
				else
				{
					MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, false);
					m_grayedOutList = MyMemberCardDataExtensions.GetGrayedOutList(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList);
					MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, true);
					m_btnClear.GrayedOut();
					m_btnStorage.GrayedOut();
					m_memberNum.Text = string.Format("{0}/{1}", "[ffffff]" + StorageCardCount, MonoSingleton<MemberManager>.Instance.MaxPossessionStorage);
					m_selectNum.Text = string.Format("{0}/{1}", "[ffffff]" + m_selectCount, 20);
				}
			}
			get
			{
				return m_selectUCardObjList.Count;
			}
		}

		/// <summary>
		/// Must run before the buttons are used; ScrollViewCtrlGroup.Awake calls it.
		/// </summary>
		public void Awake()
		{
			m_btnClear.Set(onClear);
			m_btnStorage.Set(onMoveStorage);
		}

		/// <summary>
		/// Resets the labels and buttons to the zero-pick state and stores the callbacks. It does
		/// not touch the icons or m_grayedOutList.
		/// </summary>
		public void Init(Action jumpStorage_, Action putAwayFinishDel_)
		{
			m_memberNum.Text = string.Format("{0}/{1}", "[ffffff]" + StorageCardCount, MonoSingleton<MemberManager>.Instance.MaxPossessionStorage);
			m_selectNum.Text = string.Format("{0}/{1}", "[ffffff]" + 0, 20);
			m_selectUCardObjList = new List<UCardObject>();
			m_btnClear.GrayedOut();
			m_btnStorage.GrayedOut();
			m_jumpStorage = jumpStorage_;
			m_putAwayFinishDel = putAwayFinishDel_;
		}

		public void ScrollViewInit(Action finishDel_, SortFilterCommon.OrderType orderType_, SortFilterCommon.SortType sortType_, SortFilterCommon.FilterData filterData_)
		{
			// The current grey-out and pick lists are passed in, so a pick made earlier is shown
			// again. The completion reassigns SelectCount so grey-out and labels match it before
			// finishDel_ runs.
			Init(MyMemberCardDataExtensions.GetUCardObjList(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList), onClick, delegate
			{
				SelectCount = m_selectUCardObjList.Count;
				finishDel_();
			}, orderType_, sortType_, filterData_, m_grayedOutList, m_selectUCardObjList, onGrayedOutClick);
		}

		/// <summary>
		/// Shows and hides the Info03 area together with the list.
		/// </summary>
		public void Enable(bool enable_)
		{
			base.Enable(enable_);
			m_ctrlInfo03.Obj.SetActive(enable_);
			if (enable_)
			{
				m_ctrlInfo03.On();
			}
			else
			{
				m_ctrlInfo03.Off();
			}
		}

		public void SetCardCount(int cardNumCount_)
		{
			m_sortDisplay.Init(cardNumCount_, MemberCommonBase.SortDisplay.CardType.Member);
		}

		public void EnableBrankText(bool enable_)
		{
			m_sortDisplay.Enable(enable_);
		}

		/// <summary>
		/// Toggles a card: a card-number match in the pick removes it, and anything else is
		/// appended.
		/// </summary>
		private void onClick(UCardObject uCardObj_)
		{
			for (int i = 0; i < SelectCount; i++)
			{
				if (m_selectUCardObjList[i] != null && uCardObj_ != null && m_selectUCardObjList[i].card_no == uCardObj_.card_no)
				{
					removeSelectCard(uCardObj_);
					return;
				}
			}
			addSelectCard(uCardObj_);
		}

		/// <summary>
		/// Does nothing when the pick is full or the card's listStorage flag is set. Otherwise it
		/// plays the click sound and opens a dialog whose confirm action is m_jumpStorage.
		/// </summary>
		private void onGrayedOutClick(UCardObject uCardObj_)
		{
			MemberCardDataManager.MemberCardData cardData = MyMemberCardDataExtensions.GetCardData(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList, uCardObj_);
			if (SelectCount >= 20 || (cardData != null && cardData.grayedOutData.listStorage))
			{
				return;
			}
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			MonoSingleton<MemberDialogManager>.Instance.SimpleMiYesDialogOpen(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Get_Title01), SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Get_Text02), SysString.GetMember(FixedStringAppStringMember.ID.Mb_ToWaitingRoom), UIDialog.Icon.Caution, m_jumpStorage, null);
		}

		/// <summary>
		/// Frames and badges are cleared for every picked card before the list is emptied; after
		/// that the icons can no longer be reached through the list.
		/// </summary>
		private void onClear()
		{
			MonoSingleton<CardIconManager>.Instance.SetSelectFrame(m_selectUCardObjList, false);
			MonoSingleton<CardIconManager>.Instance.SetBadgeCount(m_selectUCardObjList, -1);
			m_selectUCardObjList.Clear();
			SelectCount = m_selectUCardObjList.Count;
			selectCard();
		}

		/// <summary>
		/// When CheckMinCardCout returns true for the full member list and the pick, only an info
		/// dialog appears. Otherwise a confirmation dialog leads to moveStorageAPI.
		/// </summary>
		private void onMoveStorage()
		{
			if (MonoSingleton<MemberManager>.Instance.CheckMinCardCout(MyMemberCardDataExtensions.GetUCardObjList(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList), m_selectUCardObjList))
			{
				minCheck();
			}
			else
			{
				MonoSingleton<MemberDialogManager>.Instance.ListConfirmPartnerDialogOpen(m_selectUCardObjList, MemberConfirmMove.DialogType.MemberList, moveStorageAPI);
			}
		}

		private void moveStorageAPI()
		{
			// Sends the picked card numbers. On success, both dialog callbacks move the same cards
			// from the member list to the storage list locally.
			MonoSingleton<MemberAPIManager>.Instance.CardStorageMovePutAway(MyMemberCardDataExtensions.GetCardNoList(m_selectUCardObjList), delegate
			{
				MonoSingleton<MemberDialogManager>.Instance.SimpleMiYesDialogOpen(SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title23), SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text16), SysString.GetMember(FixedStringAppStringMember.ID.Mb_ToWaitingRoom), UIDialog.Icon.Info, delegate
				{
					// The confirm path moves the data and jumps to the storage scene without
					// clearing the pick.
					MyMemberCardDataExtensions.Remove(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList, m_selectUCardObjList);
					MyMemberCardDataExtensions.Add(MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList, m_selectUCardObjList);
					m_jumpStorage();
				}, cardReset);
			});
		}

		private void minCheck()
		{
			string title_ = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title17);
			string text_ = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text09);
			MonoSingleton<MemberDialogManager>.Instance.SimpleMiDialogOpen(title_, text_, UIDialog.Icon.Info);
		}

		/// <summary>
		/// The local move has to happen before onClear, because onClear empties the list it reads.
		/// refreshPos is set before the callback that re-sorts.
		/// </summary>
		private void cardReset()
		{
			MyMemberCardDataExtensions.Remove(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList, m_selectUCardObjList);
			MyMemberCardDataExtensions.Add(MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList, m_selectUCardObjList);
			onClear();
			MonoSingleton<MemberCardDataManager>.Instance.refreshPos = true;
			m_putAwayFinishDel();
		}

		/// <summary>
		/// Updates the counters and grey-out before selectCard redraws frames and badges.
		/// </summary>
		private void addSelectCard(UCardObject uCardObj_)
		{
			m_selectUCardObjList.Add(uCardObj_);
			SelectCount = m_selectUCardObjList.Count;
			selectCard();
		}

		private void removeSelectCard(UCardObject uCardObj_)
		{
			// Looks up the stored instance by card number, so a different object for the same card
			// still removes the right entry.
			UCardObject uCardObject = m_selectUCardObjList.Find((UCardObject x) => x != null && uCardObj_ != null && x.card_no == uCardObj_.card_no);
			m_selectUCardObjList.Remove(uCardObject);
			SelectCount = m_selectUCardObjList.Count;
			List<UCardObject> list = new List<UCardObject>
			{
				uCardObject
			};
			// The removed card's frame and badge are cleared on its own, because selectCard only
			// touches cards still in the pick.
			MonoSingleton<CardIconManager>.Instance.SetSelectFrame(list, false);
			MonoSingleton<CardIconManager>.Instance.SetBadgeCount(list, -1);
			selectCard();
		}

		/// <summary>
		/// Badges are reset with -1 first and then reassigned in the current pick order, so
		/// removing a middle card gives the remaining cards fresh badges.
		/// </summary>
		private void selectCard()
		{
			MonoSingleton<CardIconManager>.Instance.SetBadgeCount(m_selectUCardObjList, -1);
			MonoSingleton<CardIconManager>.Instance.SetSelectFrame(m_selectUCardObjList, true);
			MonoSingleton<CardIconManager>.Instance.SetBadgeCount(m_selectUCardObjList);
		}
	}

	/// <summary>
	/// Owns the tab bar, the three views and the sort and order buttons. It tracks the current tab
	/// and the last sorted card count.
	/// </summary>
	[Serializable]
	private class ScrollViewCtrlGroup
	{
		[Header("タブ")]
		[SerializeField]
		private CommonTab m_tabR;

		[Header("劇団員スクロールビュー")]
		[SerializeField]
		private MemberScrollViewCtrl m_memberScrollViewCtrl;

		[Header("自主練専用スクロールビュー")]
		[SerializeField]
		private WarehouseScrollViewCtrl m_warehouseScrollViewCtrl;

		[Header("控室スクロールビュー")]
		[SerializeField]
		private StorageScrollViewCtrl m_storageScrollViewCtrl;

		[Header("劇団員・自主練専用-AnchorB")]
		[SerializeField]
		private MemberCommonBase.AnimatorObject m_ctrlCardNum;

		[Header("控室-AnchorB")]
		[SerializeField]
		private MemberCommonBase.AnimatorObject m_ctrlInfo03;

		[Header("ソートフィルターボタン")]
		[SerializeField]
		private BtnSort m_btnSort;

		[Header("昇順降順ボタン")]
		[SerializeField]
		private BtnOrder m_btnOrder;

		/// <summary>
		/// Set true by Init and cleared the first time the member list finishes building; copied
		/// into the manager's refreshPos for that sort.
		/// </summary>
		private bool m_memberRefreshPos;

		/// <summary>
		/// Same idea for the Storage tab: true from Init until the Storage tab first finishes
		/// building.
		/// </summary>
		private bool m_memberMoveRefreshPos;

		/// <summary>
		/// Last sorted count, shared by the Member and Storage views. The Storage tab shows it
		/// before its own sort replaces it.
		/// </summary>
		private int m_memberCardCount;

		/// <summary>
		/// True while the title bar shows the storage texts; changeStaticMenu uses it to skip
		/// redundant updates.
		/// </summary>
		private bool isStorageChange;

		public TabType CurrentTabType { get; private set; }

		private List<MemberCardDataManager.MemberCardData> MemberCardData => MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList;

		public void Awake()
		{
			m_btnSort.Awake();
			m_btnOrder.Awake();
			m_storageScrollViewCtrl.Awake();
			m_tabR.SetDelegate(0, onMemberTab);
			m_tabR.SetDelegate(1, onWarehouseTab);
			m_tabR.SetDelegate(2, onStorageTab);
		}

		public void Init(Action finishDel_, Action jumpStorage_)
		{
			// Chained assignment: the manager flag and both local flags all become true.
			MonoSingleton<MemberCardDataManager>.Instance.refreshPos = (m_memberRefreshPos = (m_memberMoveRefreshPos = true));
			isStorageChange = false;
			m_tabR.EnableColor(0, true);
			m_tabR.EnableColor(1, false);
			m_tabR.EnableColor(2, false);
			m_ctrlCardNum.Obj.SetActive(value: true);
			m_ctrlInfo03.Obj.SetActive(value: false);
			AppScene<AppSceneMember>.Instance.CurrentTabListType = AppSceneMember.TabListType.Member;
			CurrentTabType = TabType.Member;
			m_memberScrollViewCtrl.Enable(true);
			m_warehouseScrollViewCtrl.Enable(false);
			m_storageScrollViewCtrl.Enable(enable_: false);
			// listSettingSortFilter is attached to both buttons only inside this completion, so
			// sorting before the first build has no callback. finishDel_ runs last.
			m_memberScrollViewCtrl.ScrollViewInit(delegate
			{
				m_memberRefreshPos = false;
				m_btnSort.settingSortFilterDel = listSettingSortFilter;
				m_btnOrder.settingSortFilterDel = listSettingSortFilter;
				m_memberCardCount = m_btnSort.Sort();
				m_btnSort.Init(m_memberCardCount);
				MonoSingleton<MemberCardDataManager>.Instance.refreshPos = false;
				m_memberScrollViewCtrl.SetCardCount(m_memberCardCount);
				m_btnOrder.Init();
				finishDel_();
			}, m_btnSort.OrderType, m_btnSort.SortType, m_btnSort.FilterData);
			// Runs right after the member build starts and does not wait for its completion.
			m_storageScrollViewCtrl.Init(jumpStorage_, putAwayFinishDel);
		}

		private void onMemberTab(CommonTabButton.State state_)
		{
			// The title bar is updated for any tab state, but the view changes only when the state
			// is Off.
			changeStaticMenu(TabType.Member);
			onTabActiveCommon(state_, memberTabActive);
		}

		private void memberTabActive()
		{
			AppScene<AppSceneMember>.Instance.CurrentTabListType = AppSceneMember.TabListType.Member;
			m_btnSort.On();
			m_ctrlCardNum.Obj.SetActive(value: true);
			m_ctrlCardNum.On();
			m_ctrlInfo03.Obj.SetActive(value: false);
			m_ctrlInfo03.Off();
			CurrentTabType = TabType.Member;
			m_memberScrollViewCtrl.Enable(true);
			m_warehouseScrollViewCtrl.Enable(false);
			m_storageScrollViewCtrl.Enable(enable_: false);
			// Ends the icon manager's current session before the member list is rebuilt.
			MonoSingleton<CardIconManager>.Instance.OnEnd();
			m_memberScrollViewCtrl.ScrollViewInit(delegate
			{
				MonoSingleton<MemberCardDataManager>.Instance.refreshPos = m_memberRefreshPos;
				m_memberRefreshPos = false;
				m_memberCardCount = m_btnSort.Sort();
				m_memberScrollViewCtrl.SetCardCount(m_memberCardCount);
				MonoSingleton<MemberCardDataManager>.Instance.refreshPos = false;
				m_storageScrollViewCtrl.EnableBrankText(enable_: false);
			}, m_btnSort.OrderType, m_btnSort.SortType, m_btnSort.FilterData);
		}

		private void onWarehouseTab(CommonTabButton.State state_)
		{
			changeStaticMenu(TabType.Warehouse);
			onTabActiveCommon(state_, warehouseTabActive);
		}

		private void warehouseTabActive()
		{
			// Warehouse has no sort. listSettingSortFilter also returns 0 for this tab, and
			// CurrentTabListType is left unchanged.
			m_btnSort.Off();
			m_ctrlCardNum.Obj.SetActive(value: false);
			m_ctrlCardNum.Off();
			m_ctrlInfo03.Obj.SetActive(value: false);
			m_ctrlInfo03.Off();
			CurrentTabType = TabType.Warehouse;
			m_memberScrollViewCtrl.Enable(false);
			m_warehouseScrollViewCtrl.Enable(true);
			m_storageScrollViewCtrl.Enable(enable_: false);
			m_memberScrollViewCtrl.EnableBrankText(enable_: false);
			m_storageScrollViewCtrl.EnableBrankText(enable_: false);
			m_warehouseScrollViewCtrl.Init();
		}

		private void onStorageTab(CommonTabButton.State state_)
		{
			changeStaticMenu(TabType.Storage);
			onTabActiveCommon(state_, storageTabActive);
		}

		private void storageTabActive()
		{
			AppScene<AppSceneMember>.Instance.CurrentTabListType = AppSceneMember.TabListType.Storage;
			m_btnSort.On();
			m_ctrlCardNum.Obj.SetActive(value: false);
			m_ctrlCardNum.Off();
			m_ctrlInfo03.Obj.SetActive(value: true);
			m_ctrlInfo03.On();
			CurrentTabType = TabType.Storage;
			m_memberScrollViewCtrl.Enable(false);
			m_warehouseScrollViewCtrl.Enable(false);
			m_storageScrollViewCtrl.Enable(true);
			m_memberScrollViewCtrl.EnableBrankText(enable_: false);
			// Shows the previous count right away; the completion below replaces it with the
			// storage sort result.
			m_storageScrollViewCtrl.SetCardCount(m_memberCardCount);
			MonoSingleton<CardIconManager>.Instance.OnEnd();
			m_storageScrollViewCtrl.ScrollViewInit(delegate
			{
				MonoSingleton<MemberCardDataManager>.Instance.refreshPos = m_memberMoveRefreshPos;
				m_memberMoveRefreshPos = false;
				m_memberCardCount = m_btnSort.Sort();
				m_storageScrollViewCtrl.SetCardCount(m_memberCardCount);
				MonoSingleton<MemberCardDataManager>.Instance.refreshPos = false;
			}, m_btnSort.OrderType, m_btnSort.SortType, m_btnSort.FilterData);
		}

		/// <summary>
		/// Only State.Off runs the activation; On and GreyedOut return without any effect.
		/// </summary>
		private void onTabActiveCommon(CommonTabButton.State state_, Action offDel_)
		{
			switch (state_)
			{
			case CommonTabButton.State.Off:
				offDel_();
				break;
			case CommonTabButton.State.GreyedOut:
			case CommonTabButton.State.On:
				break;
			}
		}

		/// <summary>
		/// Called after a storage move: re-sorts the reduced member list and gives the sort button
		/// the new count.
		/// </summary>
		private void putAwayFinishDel()
		{
			int num = m_btnSort.Sort();
			m_btnSort.Init(num);
		}

		/// <summary>
		/// Sorts and filters the whole member list with the chosen settings, then updates the icons
		/// and the current view's count. For example, 120 members filtered down to 45 returns 45
		/// and shows 45.
		/// </summary>
		private int listSettingSortFilter(SortFilterCommon.OrderType selectOrderType_, SortFilterCommon.SortType selectSortType_, SortFilterCommon.FilterData selectFilterData_)
		{
			List<UCardObject> uCardObj = new List<UCardObject>();
			List<MemberCardDataManager.MemberCardData> memberCardData = MemberCardData;
			Action<int> action = null;
			uCardObj = MyMemberCardDataExtensions.GetUCardObjList(MyMemberCardDataExtensions.Sort(memberCardData, selectOrderType_, selectSortType_, selectFilterData_));
			switch (CurrentTabType)
			{
			case TabType.Member:
				action = m_memberScrollViewCtrl.SetCardCount;
				break;
			case TabType.Storage:
				action = m_storageScrollViewCtrl.SetCardCount;
				break;
			case TabType.Warehouse:
				return 0;
			}
			m_memberCardCount = uCardObj.Count;
			// The manager's refreshPos decides here whether icon positions refresh, which is why
			// callers set it around sorts.
			MonoSingleton<CardIconManager>.Instance.OnSort(uCardObj, selectSortType_, selectFilterData_, MonoSingleton<MemberCardDataManager>.Instance.refreshPos);
			action(m_memberCardCount);
			return m_memberCardCount;
		}

		/// <summary>
		/// Calls SetTitleBarText only when moving between Storage and a non-storage tab. Member to
		/// Warehouse makes no call, and Warehouse to Storage switches to the Title11 flow texts.
		/// The title and last text stay the same.
		/// </summary>
		private void changeStaticMenu(TabType tabType_)
		{
			string sysmes_ = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title08);
			string sysmes_2 = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title08_FlowText03);
			switch (tabType_)
			{
			case TabType.Member:
			case TabType.Warehouse:
				if (isStorageChange)
				{
					isStorageChange = false;
					MonoSingleton<StaticMenu>.Instance.SetTitleBarText(sysmes_, SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title08_FlowText01), SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title08_FlowText02), sysmes_2);
				}
				break;
			case TabType.Storage:
				if (!isStorageChange)
				{
					isStorageChange = true;
					MonoSingleton<StaticMenu>.Instance.SetTitleBarText(sysmes_, SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title11_FlowText01), SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title11_FlowText02), sysmes_2);
				}
				break;
			}
		}
	}

	[Header("アニメーショングループ")]
	[SerializeField]
	private AnimatorGroup m_animatorGroup;

	[Header("スクロールビュー制御グループ")]
	[SerializeField]
	private ScrollViewCtrlGroup m_scrollViewGroup;

	private static Action<UCardObject> ctl;

	/// <summary>
	/// Must precede Init, so the tab delegates and storage buttons are wired first.
	/// </summary>
	private void Awake()
	{
		m_scrollViewGroup.Awake();
	}

	/// <summary>
	/// The storage list request completes before any view is built.
	/// </summary>
	public void Init()
	{
		staticMenuSet(MonoSingleton<StaticMenu>.Instance);
		MonoSingleton<MemberAPIManager>.Instance.CardStorageList(delegate
		{
			createCard();
		});
	}

	/// <summary>
	/// Registered as the title bar's back action in staticMenuSet.
	/// </summary>
	private void back()
	{
		m_animatorGroup.AnimOutAll(m_scrollViewGroup.CurrentTabType, delegate
		{
			outAnimFinishDel();
			AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Top);
		});
	}

	/// <summary>
	/// Sets the default member texts and registers three exit routes. Each route plays the out
	/// animations for the current tab, then calls outAnimFinishDel. Only the begin route ends by
	/// calling staticMenu_.Finish.
	/// </summary>
	private void staticMenuSet(StaticMenu staticMenu_)
	{
		staticMenu_.SetTitleBarText(SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title08), SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title08_FlowText01), SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title08_FlowText02), SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title08_FlowText03));
		staticMenu_.AddDelegate(back);
		staticMenu_.SetBeginDelegate(delegate
		{
			m_animatorGroup.AnimOutAll(m_scrollViewGroup.CurrentTabType, delegate
			{
				outAnimFinishDel();
				staticMenu_.Finish();
			});
		});
		staticMenu_.SetPageTop(delegate
		{
			m_animatorGroup.AnimOutAll(m_scrollViewGroup.CurrentTabType, delegate
			{
				outAnimFinishDel();
				AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Top);
			});
		});
	}

	/// <summary>
	/// Passed down to the storage view, which runs it from the grayed-out card dialog and after a
	/// confirmed move.
	/// </summary>
	private void jumpStorage()
	{
		m_animatorGroup.AnimOutAll(m_scrollViewGroup.CurrentTabType, delegate
		{
			outAnimFinishDel();
			AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Storage);
		});
	}

	/// <summary>
	/// Turns the collider off after the in-animations; AnimOutAll turns it back on at exit.
	/// </summary>
	private void inAnimFinishDel()
	{
		AppUICollider.Off();
	}

	/// <summary>
	/// Releases the dialog and icon state before the object is deactivated and the next scene is
	/// requested.
	/// </summary>
	private void outAnimFinishDel()
	{
		release();
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// The in-animations start only after the member list has been built and sorted.
	/// </summary>
	private void createCard()
	{
		profileSetDel();
		m_scrollViewGroup.Init(delegate
		{
			m_animatorGroup.AnimInAll(inAnimFinishDel);
		}, jumpStorage);
	}

	private void profileSetDel()
	{
		// Registers an empty profile-update callback; release removes it with
		// ProfileUpdateDelRemove.
		MonoSingleton<MemberDialogManager>.Instance.ProfileUpdateDelSet(delegate
		{
		});
	}

	/// <summary>
	/// Undoes profileSetDel and ends the icon manager session; each exit route runs it through
	/// outAnimFinishDel.
	/// </summary>
	private void release()
	{
		MonoSingleton<MemberDialogManager>.Instance.ProfileUpdateDelRemove();
		MonoSingleton<CardIconManager>.Instance.OnEnd();
	}
}
