/*
 * Drives the special-training screen of the member scene. It lists the user's cards and lets one
 * be picked as the base card, with its costs shown through MemberParamUpInfo. On confirmation it
 * sends the training request and moves to the Member_Game screen. Init sets the static menu texts
 * and navigation handlers, then CreateCard registers a profile handler and initialises the nested
 * scroll view controller, whose completion starts the in-animations. The controller keeps the
 * selected card in m_baseUCardObj, which the selection toggle, the confirm dialog and the
 * screen-change arguments all read. Each of the three menu exit handlers plays the out-animations
 * first, then releases the selection, card icons and profile handler and deactivates the object.
 */
using System.Collections.Generic;
using UnityEngine;

using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;

/// <summary>
/// Derives from MemberSortBtn, whose nested BtnSort and BtnOrder types the scroll view controller
/// uses for its sort and order buttons.
/// </summary>
public class MemberParamUp : MemberSortBtn
{
	//-------------------------------------------------------------------------
	// Expose
	//-------------------------------------------------------------------------
	[Header("アニメーショングループ"), SerializeField]
	AnimatorGroup			m_animatorGroup			= null;

	[Header("特訓スクロールビュー"), SerializeField]
	ParamUpScrollViewCtrl	m_paramUpScrollViewCtrl	= null;

	#region 特訓スロットボタン

	/// <summary>
	/// Bundles the decide button's object, label and background so MemberManager can grey them out
	/// as one unit.
	/// </summary>
	[System.Serializable]
	class BtnParamUp : MemberCommonBase.ButtonBase
	{
		[Header("特訓するボタン"), SerializeField]
		GameObject	m_btnDecide	    = null;

		[Header("「特訓する」文字色"), SerializeField]
		GameObject 	m_labelSBtn	    = null;

		[Header("「特訓する」背景色"), SerializeField]
		GameObject	m_btn	        = null;

        /// <summary>
        /// Passes the three objects with ON; GrayedOutRelease below passes the same three with OFF.
        /// </summary>
        public  void    GrayedOut()
        {
            MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(
                m_btnDecide,
                m_labelSBtn,
                m_btn,
                MemberManager.BtnGrayedOutType.ON
            );
        }

        public  void    GrayedOutRelease()
        {
            MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(
                m_btnDecide,
                m_labelSBtn,
                m_btn,
                MemberManager.BtnGrayedOutType.OFF
            );
        }
	}
	#endregion

	#region アニメーショングループ
	/// <summary>
	/// Only the list animator's completion calls back to the caller, so a caller continues once the
	/// list animation reports it has finished.
	/// </summary>
	[System.Serializable]
	class AnimatorGroup
	{
		[Header("アニメーション-SortBtn"), SerializeField]
		MemberCommonBase.AnimatorObject m_ctrlSortBtn	= new MemberCommonBase.AnimatorObject();
		[Header("アニメーション-Info"), SerializeField]
		MemberCommonBase.AnimatorObject m_ctrlInfo		= new MemberCommonBase.AnimatorObject();
		[Header("アニメーション-List"), SerializeField]
		MemberCommonBase.AnimatorObject m_ctrlList		= new MemberCommonBase.AnimatorObject();
		
        public	void    AnimInAll(System.Action finishDel_ = null)
		{
			// The sort-button and info animations get no callback; the caller's delegate is
			// chained to the list animation alone.
			m_ctrlSortBtn.In(null);
			m_ctrlInfo.In(null);
			m_ctrlList.In(
				()=>
				{
					// The null check lets callers omit the delegate.
					if(finishDel_ != null)
					{
						finishDel_();
					}
				}
			);
		}

        public  void    AnimOutAll(System.Action finishDel_ = null)
		{
			// The UI collider is switched on before the out-animations start and is switched off
			// again in InAnimFinishDel once the in-animations finish.
			AppUICollider.On();

			m_ctrlSortBtn.Out(null);
			m_ctrlInfo.Out(null);
			m_ctrlList.Out(
				()=>
				{
					if(finishDel_ != null)
					{
						finishDel_();
					}
				}
			);
		}
	}
	#endregion
		
	#region スクロールビューコントローラ
	/// <summary>
	/// Extends the shared scroll view controller with sort, order and training-button handling, and
	/// tracks a single selected base card.
	/// </summary>
	[System.Serializable]
	class ParamUpScrollViewCtrl : MemberCommonBase.ScrollViewCtrl
	{
		[Header("ソートフィルターボタン"), SerializeField]
		MemberSortBtn.BtnSort                  m_btnSort            = new MemberSortBtn.BtnSort();
        [Header("昇順降順ボタン"), SerializeField]
		MemberSortBtn.BtnOrder                 m_btnOrder           = new MemberSortBtn.BtnOrder();

		[Header("ソート表示物"), SerializeField]
		MemberCommonBase.SortDisplay           m_sortDisplay        = new MemberCommonBase.SortDisplay();

		[Header("特訓するボタン"), SerializeField]
		MemberCommonBase.ButtonGrayedOut       m_btnParamUp         = new MemberCommonBase.ButtonGrayedOut();

        [Header("選択カード情報"), SerializeField]
		GameObject 						       m_paramInfoObj	    = null;
		/// <summary>
		/// Resolved from m_paramInfoObj in Init, so it stays null until Init runs; OnClick and the
		/// list-ready callback both depend on it.
		/// </summary>
		MemberParamUpInfo 				       m_paramInfo			= null;

		/// <summary>
		/// Selected base card, or null when nothing is selected; OnParamUpButton and ProductionPlay
		/// read its card_no.
		/// </summary>
		UCardObject 					       m_baseUCardObj		= null;

        /// <summary>
        /// Must run before Init: it hands OnParamUpButton to the training button and prepares the
        /// sort and order buttons.
        /// </summary>
        public  void    Awake()
        {
            m_btnSort.Awake();
            m_btnOrder.Awake();
            m_btnParamUp.Set(OnParamUpButton);
        }

        public  void    Init(System.Action finishDel_)
        {
			// The refreshPos flag set here is later passed to CardIconManager.OnSort by
			// ParamupSettingSortFilter.
			MonoSingleton<MemberCardDataManager>.Instance.refreshPos = true;
			m_baseUCardObj = null;

            m_paramInfo = m_paramInfoObj.GetComponent<MemberParamUpInfo>();
            // The info panel calls the first delegate when the chosen card lacks items or coins
            // and the second when both suffice, so the button state follows each SetInfo.
            m_paramInfo.Init(
                ()=>{m_btnParamUp.GrayedOut();},        // ボタン非活性
                ()=>{m_btnParamUp.GrayedOutRelease();}  // ボタン活性
            );
            // The button starts greyed out until a card with enough items and coins is chosen.
            m_btnParamUp.GrayedOut();
            ScrollViewInit(finishDel_);
        }

        public  void    Release()
        {
            // OnClick(null) clears the current card's frame, shows the empty info panel and leaves
            // m_baseUCardObj null.
            OnClick(null);
        }

        public  void    ScrollViewInit(System.Action finishDel_)
        {
			// The base Init receives the card list, OnClick as the tap handler, a ready callback,
			// the current order, sort and filter settings and the greyed-out list.
			Init(
				MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetUCardObjList(),
				OnClick,
				
				() => {
					// A base card preset on the scene is selected on open and then cleared so it
					// applies only once; otherwise the panel shows its empty state.
					UCardObject ucardObj      = AppScene<AppSceneMember>.Instance.GetBaseUcardObj;
					if(ucardObj == null)
					{
						m_paramInfo.SetInfo(null);
					}
					else
					{
						OnClick(ucardObj);
						AppScene<AppSceneMember>.Instance.GetBaseUcardObj   = null;
					}

					// Both buttons re-sort through ParamupSettingSortFilter, so greyed-out cards
					// are moved to the end after every change.
					m_btnSort.settingSortFilterDel   = this.ParamupSettingSortFilter;
					m_btnOrder.settingSortFilterDel  = this.ParamupSettingSortFilter;

					// The number returned by Sort() seeds the sort button and the count display,
					// as ParamupSettingSortFilter does with its own count.
					int num     = m_btnSort.Sort();
					m_btnSort.Init(num);
					m_btnOrder.Init();
					m_sortDisplay.Init(num, MemberCommonBase.SortDisplay.CardType.Member);
					
                    // Called without a null check, so Init needs a delegate; CreateCard passes the
                    // in-animation starter.
                    finishDel_();
				},
				
				m_btnSort.OrderType,
				m_btnSort.SortType,
				m_btnSort.FilterData,
                MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetGrayedOutList(),
                null,
                null
			);
		}

        /// <summary>
        /// Toggles selection by card_no. Example: with card 5 selected, tapping 5 clears its frame,
        /// shows the empty panel and nulls the selection; tapping 8 clears 5's frame, frames 8 and
        /// shows 8's info.
        /// </summary>
        void    OnClick(UCardObject uCardObj_)
        {
            // Any previous frame is cleared first, which keeps at most one card framed by this
            // method.
            if(m_baseUCardObj != null)
            {
                List<UCardObject> uList = new List<UCardObject>(){m_baseUCardObj};
                MonoSingleton<CardIconManager>.Instance.SetSelectFrame(uList, false);
            }

            if(m_baseUCardObj != null && uCardObj_ != null &&  m_baseUCardObj.card_no == uCardObj_.card_no)
            {
                List<UCardObject> uList = new List<UCardObject>(){uCardObj_};
                MonoSingleton<CardIconManager>.Instance.SetSelectFrame(uList, false);
                // nullで覆ってる、次回のポジションリフレッシュの為	
                m_paramInfo.SetInfo(null);
                m_baseUCardObj = null;
            }
            else
            {
                List<UCardObject> uList = new List<UCardObject>(){uCardObj_};
                MonoSingleton<CardIconManager>.Instance.SetSelectFrame(uList, true);
                m_paramInfo.SetInfo(uCardObj_);
                m_baseUCardObj = uCardObj_;
            }
        }

		/// <summary>
		/// Only the Yes branch sends CardSpecialTraining for the selected card, with ProductionPlay
		/// as its completion callback; the No handler is null.
		/// </summary>
		void    OnParamUpButton()
		{
			string title = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title08);
			string text  = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text05);

			MonoSingleton<MemberDialogManager>.Instance.SimpleNoYesDialogOpen(
				title,
				text,
				UIDialog.Icon.Info,
				()=>{
					// Reads m_baseUCardObj when Yes is pressed; with no card SetInfo greys the
					// button out, because SetCoin reports false for a null card.
					MonoSingleton<MemberAPIManager>.Instance.CardSpecialTraining(
						m_baseUCardObj.card_no,
						ProductionPlay
					);
				},
				null
			);
		}

		/// <summary>
		/// Passes the ParamUp staging category and the base card number as named arguments to the
		/// Member_Game screen.
		/// </summary>
		void	ProductionPlay()
		{
			KeyValuePair<string, object>[] args = 
			{
				new KeyValuePair<string, object>("stagingCategory", (int)AppSceneMemberStaging.StagingCategory.ParamUp),
				new KeyValuePair<string, object>("baseCardNum",		m_baseUCardObj.card_no)
			};

			AppSceneManager.Next(AppScreen.ScreenType.Member_Game, args);
		}

        /// <summary>
        /// Sorts and filters the member list, moves every greyed-out card to the end while keeping
        /// both groups in sorted order, hands the list to CardIconManager and returns the count.
        /// Example: sorted [A,B,C,D] with B and D greyed out becomes [A,C,B,D] and returns 4.
        /// </summary>
        int ParamupSettingSortFilter(SortFilterCommon.OrderType selectOrderType_, SortFilterCommon.SortType selectSortType_, SortFilterCommon.FilterData selectFilterData_)
        {
            List<UCardObject>  uCardObjList    = new List<UCardObject>();
            List<UCardObject>  negativeList    = new List<UCardObject>();

            // 通常ソート
            uCardObjList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Sort(selectOrderType_, selectSortType_, selectFilterData_).GetUCardObjList();

            // Taken before reordering; moving cards to the end does not change the count.
            int sortCount       = uCardObjList.Count;
            // The icon sort is always told SpecialTrainingLevel, whatever sort type the user
            // picked.
            SortFilterCommon.SortType specificSort      = SortFilterCommon.SortType.SpecialTrainingLevel;
            List<UCardObject> grayedList                = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetGrayedOutList();

            // ①比較しながら目的の項目を格納
            for (int i=0; i < sortCount; i++)
            {
                // Each sorted card that also appears in the greyed-out list is collected in sorted
                // order.
                UCardObject tf  = grayedList.Find(x => x == uCardObjList[i]);
                if(tf != null){negativeList.Add(tf);}
            }
            // ②目的の項目を除外
            uCardObjList.RemoveAll(negativeList.Contains);
            // ③目的の項目を末尾へ
            uCardObjList.AddRange(negativeList);

            // ソート
            MonoSingleton<CardIconManager>.Instance.OnSort (
                uCardObjList,
                specificSort,
                selectFilterData_,
                MonoSingleton<MemberCardDataManager>.Instance.refreshPos
            );

            // Refreshes the displayed card count after every re-sort.
            m_sortDisplay.Init(sortCount, MemberCommonBase.SortDisplay.CardType.Member);
            return sortCount;
        }
    }

	#endregion
    #region インターフェイス
    void     Awake()
    {
        m_paramUpScrollViewCtrl.Awake();
    }

    /// <summary>
    /// Opens the screen: the menu is set first, then the list is built, and its completion plays
    /// the in-animations.
    /// </summary>
    public   void    Init()
	{
		// スタティックメニュー情報設定
		StaticMenuSet(MonoSingleton<StaticMenu>.Instance);

		// スクロールビュー情報設定
		CreateCard();
	}
    #endregion

    #region ローカルメソッド

	// 戻るボタンの挙動
	void	Back()
	{
		// Returns to the member top only after the panels have animated out and this screen has
		// been released.
		m_animatorGroup.AnimOutAll(
			()=>
			{
				OutAnimFinishDel();
				AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Top);
			}
		);
	}
    /// <summary>
    /// Registers the title texts and three handlers; each one plays the out-animations and releases
    /// this screen before navigating or finishing the menu.
    /// </summary>
    void	StaticMenuSet(StaticMenu staticMenu_)
	{
		staticMenu_.SetTitleBarText(
            SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title05),
            SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title05_FlowText01),
            SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title05_FlowText02),
            SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title05_FlowText03)
        );

		staticMenu_.AddDelegate(Back);
		
        // staticMenu_.Finish runs only after this screen has animated out and been released.
        staticMenu_.SetBeginDelegate(()=>
		{
			m_animatorGroup.AnimOutAll(
				()=>
				{
					OutAnimFinishDel();
					staticMenu_.Finish();
				}
			);
		});

		staticMenu_.SetPageTop(()=>
		{
			m_animatorGroup.AnimOutAll(
				()=>
				{
					OutAnimFinishDel();
					AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Top);
				}
			);
		});
	}
    
    /// <summary>
    /// Registers the profile handler, then builds the list; the in-animations start only when the
    /// list reports ready.
    /// </summary>
    void	CreateCard()
	{
		profileSetDel();
		m_paramUpScrollViewCtrl.Init(()=>
		{
			m_animatorGroup.AnimInAll(InAnimFinishDel);
		});
    }

    /// <summary>
    /// Registers a profile update handler with an empty body, so profile changes from the dialog
    /// trigger nothing here; release removes it.
    /// </summary>
    void    profileSetDel()
    {
        MonoSingleton<MemberDialogManager>.Instance.ProfileUpdateDelSet((uCardObj_)=>
        {
        });
    }

    /// <summary>
    /// Switches off the collider raised in AnimOutAll, then starts the training sub-tutorial only
    /// when SysRequestTutorial.IsSub reports it for the Training screen.
    /// </summary>
    void    InAnimFinishDel()
	{
		AppUICollider.Off();
	
        if(!SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Training))
        {
            return;
        }
        AppScene<AppSceneMember>.Instance.m_tutorialSubTraining.In(()=>{}, true);
	}
	
    /// <summary>
    /// Releases first, while the object is still active, and only then deactivates it.
    /// </summary>
    void    OutAnimFinishDel()
	{
		release();
        gameObject.SetActive(false);
	}

    /// <summary>
    /// Removes the profile handler, clears the selection through the controller, then ends the card
    /// icons in CardIconManager.
    /// </summary>
    void    release()
    {
        MonoSingleton<MemberDialogManager>.Instance.ProfileUpdateDelRemove();
        m_paramUpScrollViewCtrl.Release();
        MonoSingleton<CardIconManager>.Instance.OnEnd();
    }

    #endregion
}
