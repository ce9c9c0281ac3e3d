/*
 * Runs the storage room screen, where up to twenty stored cards are picked and moved back into the
 * member list. Awake wires the buttons. Init sets up the static menu and requests the storage list
 * from the server. When that returns, createCard builds the scroll view, and the scroll view's
 * completion callback starts the entry animation. Inside StorageScrollViewCtrl, each change to the
 * selection goes through the SelectCount setter, which recomputes which icons are greyed out, the
 * button states and both count labels. The exits shown (back, the menu delegates and the three
 * jumps) play AnimOutAll and call outAnimFinishDel before changing scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UCardObject = Comm.Core.Api.GenericObjects.User.UCard.UCardObject;

/// <summary>
/// 劇団員控室
/// </summary>
public class MemberStorage : MemberSortBtn
{
	#region 定義

	/// <summary>
	/// アニメーショングループ
	/// </summary>
	[Serializable]
	class AnimatorGroup
	{
		/// <summary>
		/// ソートボタン.
		/// </summary>
		[Header("アニメーション-SortBtn")]
		[SerializeField]
		MemberCommonBase.AnimatorObject m_ctrlSortBtn;

		/// <summary>
		/// リスト.
		/// </summary>
		[Header("アニメーション-List")]
		[SerializeField]
		MemberCommonBase.AnimatorObject m_ctrlList;

		/// <summary>
		/// インフォメーション.
		/// </summary>
		[Header("アニメーション-Info")]
		[SerializeField]
		MemberCommonBase.AnimatorObject m_ctrlInfo;

		/// <summary>
		/// ナビ.
		/// </summary>
		[Header("アニメーション-Navi")]
		[SerializeField]
		MemberCommonBase.AnimatorObject m_ctrlNavi;

		/// <summary>
		/// 全体のアニメーションIN.
		/// </summary>
		/// <param name="finishDel_">終了通知デリゲート.</param>
		public void AnimInAll(Action finishDel_ = null)
		{
			// 各アニメーション
			m_ctrlSortBtn.In(null);
			m_ctrlList.In(null);
			m_ctrlInfo.In(null);
			// Only the navi animator's completion reports back to the caller, so finishDel_ fires
			// when the navi entry ends, whatever the state of the other three.
			m_ctrlNavi.In(()=>
			{
				if(finishDel_ != null)
				{
					finishDel_();
				}
			});
		}

		/// <summary>
		/// 全体のアニメーションOUT.
		/// </summary>
		/// <param name="finishDel_">終了通知デリゲート.</param>
		public void AnimOutAll(Action finishDel_ = null)
		{
			// The collider is switched on before the exit animations start. In this file it is
			// switched off again only by inAnimFinishDel, after an entry animation.
			AppUICollider.On();
			// 各アニメーション
			m_ctrlSortBtn.Out(null);
			m_ctrlList.Out(null);
			m_ctrlInfo.Out(null);
			m_ctrlNavi.Out(()=>
			{
				if(finishDel_ != null)
				{
					finishDel_();
				}
			});
		}
	}

	/// <summary>
	/// 劇団員一覧スクロールビュー.
	/// </summary>
	[Serializable]
	class StorageScrollViewCtrl : MemberCommonBase.ScrollViewCtrl
	{
		#region フィールド

		/// <summary>
		/// 最大選択枚数.
		/// </summary>
		private const int SelectMax = 20;

		/// <summary>
		/// 枚数表示フォーマット.
		/// </summary>
		private const string NumStr = "{0}/{1}";

		/// <summary>
		/// 選択枚数.
		/// </summary>
		int m_selectCount = 0;

		/// <summary>
		/// 選択カードリスト.
		/// </summary>
		List<UCardObject> m_selectUCardObjList = new List<UCardObject>(SelectMax);

		/// <summary>
		/// グレーアウトカードリスト.
		/// </summary>
		List<UCardObject> m_grayedOutList;

		/// <summary>
		/// クリアボタン.
		/// </summary>
		[Header("クリアボタン")]
		[SerializeField]
		MemberCommonBase.ButtonGrayedOut m_btnClear;

		/// <summary>
		/// 劇団員一覧へ移動ボタン.
		/// </summary>
		[Header("一覧へ移動ボタン")]
		[SerializeField]
		MemberCommonBase.ButtonGrayedOut m_btnMemberList;

		/// <summary>
		/// ソートフィルターボタン.
		/// </summary>
		[Header("ソートフィルターボタン")]
		[SerializeField]
		MemberSortBtn.BtnSort m_btnSort;

		/// <summary>
		/// 昇順降順ボタン.
		/// </summary>
		[Header("昇順降順ボタン")]
		[SerializeField]
		MemberSortBtn.BtnOrder m_btnOrder;

		/// <summary>
		/// 劇団員カード枚数.
		/// </summary>
		[Header("劇団員カード枚数")]
		[SerializeField]
		MemberCommonBase.LabelBase m_memberNum;

		/// <summary>
		/// 選択枚数.
		/// </summary>
		[Header("選択枚数")]
		[SerializeField]
		MemberCommonBase.LabelBase m_selectNum;

		/// <summary>
		/// ソート表示物.
		/// </summary>
		[Header("ソート表示物")]
		[SerializeField]
		MemberCommonBase.SortDisplay m_sortDisplay;

		/// <summary>
		/// 劇団員トップへジャンプするデリゲート.
		/// </summary>
		Action m_jumpMemberTop;

		/// <summary>
		/// 一覧へ移動するデリゲート.
		/// </summary>
		Action m_jumpMemberList;

		/// <summary>
		/// ショップへジャンプするデリゲート.
		/// </summary>
		Action m_jumpShop;

		SortFilterCommon.OrderType m_orderType;
		SortFilterCommon.SortType m_sortType;
		SortFilterCommon.FilterData m_filterData;

		#endregion

		#region プロパティ

		/// <summary>
		/// 劇団員カード（選択分も含めて）.
		/// </summary>
		/// <value>劇団員カード（選択分も含めて）.</value>
		int MemberCardCount { get { return MonoSingleton<MemberManager>.Instance.MemberCardCount + SelectCount;} }

		/// <summary>
		/// 選択枚数.
		/// </summary>
		/// <value>選択枚数.</value>
		int SelectCount
		{
			// Callers pass m_selectUCardObjList.Count, but the getter reads the list itself, so
			// the list must already be updated before assigning. The limit is reached at 20
			// selections or when owned plus selected cards reach MaxPossessionMember. For example,
			// with a maximum of 100, 95 owned cards and 5 selected, 100 <= 100 takes the limit
			// branch.
			set
			{
				m_selectCount = value;

				// 上限値に達しているかどうか
				if(SelectMax <= m_selectCount || MonoSingleton<MemberManager>.Instance.MaxPossessionMember <= MemberCardCount)
				{
					// グレーアウトしているカードリストを取得
					m_grayedOutList = MyMemberCardDataExtensions.GetUCardObjList(MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList);
					
					// 見た目反映.
					MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, false);
					
					// 選択された方を除外
					m_grayedOutList.RemoveAll(m_selectUCardObjList.Contains);
					
					// 見た目反映
					MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, true);

					// At the limit, every storage card except the selected ones is greyed out. The
					// grey is cleared on all of them first so that previously greyed icons do not
					// stay stale.
					if(0 != m_selectCount)
					{
						m_btnClear.GrayedOutRelease();
						m_btnMemberList.GrayedOutRelease();

						// 数値更新
						m_memberNum.Text = string.Format(NumStr, "[FF0099FF]" + MemberCardCount + "[ffffff]", MonoSingleton<MemberManager>.Instance.MaxPossessionMember);
						// The number is wrapped in a colour tag and then reset to white, so only
						// the count is tinted, giving for example "[FF0099FF]3[ffffff]/20".
						m_selectNum.Text = string.Format(NumStr, "[FF0099FF]" + m_selectCount + "[ffffff]", SelectMax);
					}
					else
					{
						// グレーアウト.
						m_btnClear.GrayedOut();
						m_btnMemberList.GrayedOut();
						
						// 数値更新
						m_memberNum.Text = string.Format(NumStr, "[ffffff]" + MemberCardCount, MonoSingleton<MemberManager>.Instance.MaxPossessionMember);
						m_selectNum.Text = string.Format(NumStr, "[ffffff]" + m_selectCount, SelectMax);
					}
				}
				// 上限値に達していない
				else
				{
					// Below the limit, the old grey-out list is un-greyed before being replaced by
					// GetGrayedOutList. Otherwise icons from the previous state would stay grey.
					if(0 != m_selectCount)
					{
						// 見た目反映
						MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, false);

						// グレーアウトしているカードリストを取得
						m_grayedOutList = MyMemberCardDataExtensions.GetGrayedOutList(MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList);

						// 見た目反映
						MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, true);
						
						m_btnClear.GrayedOutRelease();
						m_btnMemberList.GrayedOutRelease();

						// 数値更新
						m_memberNum.Text = string.Format(NumStr, "[FF0099FF]" + MemberCardCount + "[ffffff]", MonoSingleton<MemberManager>.Instance.MaxPossessionMember);
						m_selectNum.Text = string.Format(NumStr, "[FF0099FF]" + m_selectCount + "[ffffff]", SelectMax);
					}
					else
					{
						// 見た目反映
						MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, false);

						// グレーアウトしているカードリストを取得
						m_grayedOutList = MyMemberCardDataExtensions.GetGrayedOutList(MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList);

						// 見た目反映
						MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, true);

						// グレーアウト.
						m_btnClear.GrayedOut();
						m_btnMemberList.GrayedOut();

						// 数値更新
						m_memberNum.Text = string.Format(NumStr, "[ffffff]" + MemberCardCount, MonoSingleton<MemberManager>.Instance.MaxPossessionMember);
						m_selectNum.Text = string.Format(NumStr, "[ffffff]" + m_selectCount, SelectMax);
					}
				}
			}
			get
			{
				// Returns the list size, not m_selectCount, so the two stay equal only while
				// callers assign the list count.
				return m_selectUCardObjList.Count;
			}
		}

		#endregion

		/// <summary>
		/// Awake.
		/// </summary>
		public void Awake()
		{
			// イベント登録
			m_btnClear.Set(onClear);
			// Registering the button events in Awake keeps them in place before Init runs and
			// across repeated Init calls.
			m_btnMemberList.Set(onMemberList);
			m_btnSort.Awake();
			m_btnOrder.Awake();
		}

		/// <summary>
		/// 初期化.
		/// </summary>
		/// <param name="finishDel_">作成終了時コールバック.</param>
		/// <param name="jumpMemberTop_">劇団員トップへ移動.</param>
		/// <param name="jumpShop_">ショップへ移動.</param>
		/// <param name="jumpMemberList_">劇団員一覧へ移動.</param>
		public void Init(Action finishDel_, Action jumpMemberTop_, Action jumpShop_, Action jumpMemberList_)
		{
			// 表示位置をリセット.
			MonoSingleton<MemberCardDataManager>.Instance.refreshPos = true;
			
			// 選択リスト.
			m_selectUCardObjList = new List<UCardObject>();
			// グレーアウトリスト.
			m_grayedOutList = new List<UCardObject>();
			
			// クリアボタン
			m_btnClear.GrayedOut();
			m_btnMemberList.GrayedOut();
			
			m_jumpMemberTop = jumpMemberTop_;
			m_jumpMemberList = jumpMemberList_;
			m_jumpShop = jumpShop_;

			// Init has already replaced both lists at this point, so the scroll view receives the
			// fresh, empty selection and grey-out lists.
			ScrollViewInit(finishDel_);
		}

		/// <summary>
		/// スクロールビューの初期化.
		/// </summary>
		/// <param name="finishDel_">初期化完了時の通知デリゲート.</param>
		public void ScrollViewInit(Action finishDel_)
		{
			// 初期化
			Init(MyMemberCardDataExtensions.GetUCardObjList(MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList),
			     (ucard)=>
			     {
					// Clicking a card that is not greyed out toggles it in or out of the
					// selection.
					onClick(ucard);
				},
			    ()=>
				{
					// Assigning here runs the setter once, so the greying and labels match the
					// empty selection before sorting.
					SelectCount = m_selectUCardObjList.Count;

					// ソートフィルターボタンの設定
					m_btnSort.settingSortFilterDel = storageSettingSortFilter;
					// Both buttons share storageSettingSortFilter, so changing either the sort or
					// the order re-sorts the storage list.
					m_btnOrder.settingSortFilterDel = storageSettingSortFilter;

					// The count returned by Sort feeds both the sort button and the sort display.
					int num = m_btnSort.Sort();
					m_btnSort.Init(num);
					m_btnOrder.Init();
					m_sortDisplay.Init(num, MemberCommonBase.SortDisplay.CardType.Storage);

					// Called without a null check, so callers must pass a delegate. createCard
					// does.
					finishDel_();
				}, 
				m_btnSort.OrderType, m_btnSort.SortType, m_btnSort.FilterData, m_grayedOutList, m_selectUCardObjList, 
				(U)=>
				{
					// Clicks on greyed-out cards go to onGrayedOutClick instead of toggling
					// selection.
					onGrayedOutClick(U);
				});
		}

		#region 内部処理

		/// <summary>
		/// カード押下時処理.
		/// </summary>
		/// <param name="uCardObj_">カード情報.</param>
		void onClick(UCardObject uCardObj_)
		{
			// 選択済みなら選択解除
			for(int i = 0; i < SelectCount; i++)
			{
				// Matches by reference, and the loop is bounded by the list count through
				// SelectCount.
				if(m_selectUCardObjList[i] == uCardObj_)
				{
					removeSelectCard(uCardObj_);
					// Returning here keeps a deselected card from falling through to
					// addSelectCard.
					return;
				}
			}
			// 未選択なら選択
			addSelectCard(uCardObj_);
		}

		/// <summary>
		/// グレーアウトカード押下時処理.
		/// </summary>
		/// <param name="uCardObj_">カード情報.</param>
		void onGrayedOutClick(UCardObject uCardObj_)
		{
			// cardData is null when the card is not found in the storage list. That case is still
			// treated as eligible for the dialog.
			MemberCardDataManager.MemberCardData cardData = MyMemberCardDataExtensions.GetCardData(MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList, uCardObj_);

			// 選択上限に達しておらず、控室側のグレーアウトでもない
			if(SelectCount < SelectMax && (cardData == null || !cardData.grayedOutData.listStorage))
			{
				// The sound and the limit dialog appear only when the selection is under 20 and
				// the card is not greyed by the storage flag. The dialog offers jumps to the
				// member top or the shop.
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				
				MonoSingleton<MemberDialogManager>.Instance.StorageCardLimitDialog(null, m_jumpMemberTop, m_jumpShop);
			}
		}

		/// <summary>
		/// クリア処理.
		/// </summary>
		void onClear()
		{
			// カードを削除.
			MonoSingleton<CardIconManager>.Instance.SetSelectFrame(m_selectUCardObjList, false);
			// Frames and badges are cleared while the list still holds the cards. After Clear
			// there would be nothing left to clear them on.
			MonoSingleton<CardIconManager>.Instance.SetBadgeCount(m_selectUCardObjList, -1);
			
			// 全て選択解除
			m_selectUCardObjList.Clear();
			// With a count of zero, the setter greys out the clear and move buttons and draws
			// white labels.
			SelectCount = m_selectUCardObjList.Count;
			
			selectCard();
		}

		/// <summary>
		/// 劇団員一覧メイン処理ダイアログ.
		/// </summary>
		void onMemberList()
		{
			// ダイアログ
			MonoSingleton<MemberDialogManager>.Instance.ListConfirmPartnerDialogOpen(m_selectUCardObjList, MemberConfirmMove.DialogType.StorageList, moveMemberAPI, null);
		}

		/// <summary>
		/// 劇団員一覧へ移動する通信.
		/// </summary>
		void moveMemberAPI()
		{
			// API通信
			MonoSingleton<MemberAPIManager>.Instance.CardStorageMoveTakeOut(MyMemberCardDataExtensions.GetCardNoList(m_selectUCardObjList), ()=>
			{
				// After the server move succeeds, a dialog shows. Its confirm button applies the
				// move locally and jumps to the list, while the other path runs cardReset.
				MonoSingleton<MemberDialogManager>.Instance.SimpleMiYesDialogOpen(SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title23), SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text15), SysString.GetMember(FixedStringAppStringMember.ID.Mb_ToCardList), UIDialog.Icon.Info, ()=>
				{
					// 劇団員一覧
					MyMemberCardDataExtensions.Add(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList, m_selectUCardObjList);
					// Mirrors the server-side move in the local lists, because the storage screen
					// is not re-fetched before jumping.
					MyMemberCardDataExtensions.Remove(MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList, m_selectUCardObjList);
					m_jumpMemberList();
				}, cardReset);
			});
		}
		
		/// <summary>
		/// カード位置をリセット.
		/// </summary>
		private void cardReset()
		{
			// 劇団員一覧
			MyMemberCardDataExtensions.Add(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList, m_selectUCardObjList);
			// Applies the same local move as the confirm path but stays on this screen.
			MyMemberCardDataExtensions.Remove(MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList, m_selectUCardObjList);
			
			// Must follow Add and Remove, because onClear empties m_selectUCardObjList, which
			// those calls read.
			onClear();
			
			//カード表示一回リセット.
			MonoSingleton<MemberCardDataManager>.Instance.refreshPos = true;
			
			// Re-sorting with refreshPos set rebuilds the storage icons, so the moved cards drop
			// out of view.
			int num = m_btnSort.Sort();
			m_btnSort.Init(num);
		}

		/// <summary>
		/// 選択されたカードの追加.
		/// </summary>
		/// <param name="uCardObj_">カード情報.</param>
		void addSelectCard(UCardObject uCardObj_)
		{
			// The card is added before SelectCount is set, so the setter leaves it out of the
			// grey-out list.
			m_selectUCardObjList.Add(uCardObj_);
			SelectCount = m_selectUCardObjList.Count;
			
			selectCard();
		}

		/// <summary>
		/// 選択されたカードの削除.
		/// </summary>
		/// <param name="uCardObj_">カード情報.</param>
		void removeSelectCard(UCardObject uCardObj_)
		{
			m_selectUCardObjList.Remove(uCardObj_);
			// The count is updated before the frame and badge are cleared, so the greying is
			// recomputed first.
			SelectCount = m_selectUCardObjList.Count;
			
			// カードを削除.
			List<UCardObject> list = new List<UCardObject>{uCardObj_};
			// Only the removed card's frame and badge are cleared here. The rest are redrawn in
			// selectCard.
			MonoSingleton<CardIconManager>.Instance.SetSelectFrame(list, false);
			MonoSingleton<CardIconManager>.Instance.SetBadgeCount(list, -1);
			
			selectCard();
		}
		
		/// <summary>
		/// カードの選択.
		/// </summary>
		private void selectCard()
		{
			// Clears the badges, turns on the frames, then sets the badges again across the whole
			// current selection, so every selected icon is refreshed, not only the clicked one.
			MonoSingleton<CardIconManager>.Instance.SetBadgeCount(m_selectUCardObjList, -1);
			MonoSingleton<CardIconManager>.Instance.SetSelectFrame(m_selectUCardObjList, true);
			MonoSingleton<CardIconManager>.Instance.SetBadgeCount(m_selectUCardObjList, null);
		}

		/// <summary>
		/// ソートとフィルタリング.
		/// </summary>
		/// <returns>The sort filter.</returns>
		/// <param name="selectOrderType_">昇順降順.</param>
		/// <param name="selectSortType_">ソート内容.</param>
		/// <param name="selectFilterData_">絞込み項目.</param>
		int storageSettingSortFilter(SortFilterCommon.OrderType selectOrderType_, SortFilterCommon.SortType selectSortType_, SortFilterCommon.FilterData selectFilterData_)
		{
			List<UCardObject> memberCardDatGetUCardObjList = new List<UCardObject>();
			// Sorts and filters the storage data with the chosen order, sort and filter, then
			// converts the result into the card object list that the icon manager expects.
			memberCardDatGetUCardObjList = MyMemberCardDataExtensions.GetUCardObjList(MyMemberCardDataExtensions.Sort(MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList, selectOrderType_, selectSortType_, selectFilterData_));
			int count = memberCardDatGetUCardObjList.Count;
			// refreshPos is passed so that the icon manager can decide whether to reset the
			// display position.
			MonoSingleton<CardIconManager>.Instance.OnSort(memberCardDatGetUCardObjList, selectSortType_, selectFilterData_, MonoSingleton<MemberCardDataManager>.Instance.refreshPos);
			m_sortDisplay.Init(count, MemberCommonBase.SortDisplay.CardType.Storage);

			// The returned filtered count is what callers hand to the sort button's Init.
			return count;
		}
		#endregion
	}
	#endregion

	#region フィールド

	/// <summary>
	/// アニメーショングループ.
	/// </summary>
	[Header("アニメーショングループ")]
	[SerializeField]
	AnimatorGroup m_animatorGroup;

	/// <summary>
	/// 控室スクロールビュー.
	/// </summary>
	[Header("控室スクロールビュー")]
	[SerializeField]
	StorageScrollViewCtrl m_storageScrollViewCtrl;
	
	#endregion

	#region 内部処理

	/// <summary>
	/// Awake.
	/// </summary>
	void Awake()
	{
		// Forwards Awake so the nested control registers its button events.
		m_storageScrollViewCtrl.Awake();
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public void Init()
	{
		// Title and navigation delegates are installed before the server request, so the menu
		// works while the list loads.
		staticMenuSet(MonoSingleton<StaticMenu>.Instance);
		
		// APIでデータを取得して、初期化
		MonoSingleton<MemberAPIManager>.Instance.CardStorageList(()=>
		          {
			// Cards are built only after the storage list has been received.
			createCard();
		          });
	}

	/// <summary>
	/// 戻る処理.
	/// </summary>
	void back()
	{
		// Releases the icons and deactivates this object before jumping to the member top.
		m_animatorGroup.AnimOutAll(()=>
		                           {
			outAnimFinishDel();
			AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Top);
		});
	}

	/// <summary>
	/// 静的なメニュー部分のセッティング.
	/// </summary>
	/// <param name="staticMenu_">Static menu_.</param>
	void staticMenuSet(StaticMenu staticMenu_)
	{
		staticMenu_.SetTitleBarText(SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title10), SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title10_FlowText01), SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title10_FlowText02), SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title08_FlowText02));
		// Back uses the back method, which animates out and then jumps to the member top.
		staticMenu_.AddDelegate(back);

		// Begin
		staticMenu_.SetBeginDelegate(()=>
		                   {
			// For the Begin action, the screen animates out and releases before the static menu
			// finishes.
			m_animatorGroup.AnimOutAll(()=>
			                           {
				outAnimFinishDel();
				staticMenu_.Finish(); // 最優先
			});
		});
		// TopPage
		staticMenu_.SetPageTop(()=>
		                       {
			// The top-page action behaves the same as back.
			m_animatorGroup.AnimOutAll(()=>
			                           {
				outAnimFinishDel();
				AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Top);
			});
		});
	}

	#region アニメーションイベント

	/// <summary>
	/// 入場演出完了通知.
	/// </summary>
	void inAnimFinishDel()
	{
		// Turns off the collider that AnimOutAll turned on.
		AppUICollider.Off();
	}

	/// <summary>
	/// 退場演出完了通知.
	/// </summary>
	void outAnimFinishDel()
	{
		// CardIconManager.OnEnd runs before deactivation, while this object is still active.
		release();
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// 解放処理.
	/// </summary>
	void release()
	{
		// CardIconManager削除.
		MonoSingleton<CardIconManager>.Instance.OnEnd();
	}
	#endregion

	/// <summary>
	/// カードデータも同時に取る.
	/// </summary>
	void createCard()
	{
		// The entry animation waits for the scroll view to finish sorting, so the icons are ready
		// when the screen slides in.
		m_storageScrollViewCtrl.Init(()=>
                             {
                                m_animatorGroup.AnimInAll(inAnimFinishDel);
                             }, 
                             jumpMemberTop,
		                     jumpShop,
		                     jumpMemberList);
	}

	/// <summary>
	/// 劇団員一覧へ移動する.
	/// </summary>
	void jumpMemberList()
	{
		// Goes to the tabbed member list, where the moved cards have just been added.
		m_animatorGroup.AnimOutAll(()=>
		                           {
			outAnimFinishDel();
			AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.TabList);
		});
	}
	
	/// <summary>
	/// 劇団員トップへ移動.
	/// </summary>
	void jumpMemberTop()
	{
		m_animatorGroup.AnimOutAll(()=>
		                           {
			outAnimFinishDel();
			AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Top);
		});
	}
	
	/// <summary>
	/// ショップへ移動.
	/// </summary>
	void jumpShop()
	{
		// The shop is reached through AppSceneManager rather than a member-scene jump.
		m_animatorGroup.AnimOutAll(()=>
		                           {
			outAnimFinishDel();
			AppSceneManager.Next(AppScreen.ScreenType.Menu_Shop_Top);
		});
	}
	#endregion
}
