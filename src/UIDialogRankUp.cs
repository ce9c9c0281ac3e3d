/*
 * Runs the rank-up presentation. In or InLimit stores the data, tracks rank milestones, prepares
 * the child panels and builds a queue of follow-up steps. It then plays the filter, rank-up and
 * list animations in turn. When the list animation ends, or the player taps the filter to skip,
 * next() shows the step at the head of the queue, and each dialog's close callback calls next()
 * again. The final TouchScreen step routes the filter tap to a handler that plays the out
 * animations, deactivates the object and invokes the finish callback.
 */
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Others;
using Comm.Core.Api.Shop.Exp.Response;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIDialogRankUp : MonoAutoHierarchy {

	/// <summary>
	/// These are the steps the queue can hold. In adds them in declaration order, InLimit adds a
	/// subset in the same order, and TouchScreen is always last.
	/// </summary>
	public enum State {
		StoryOpen,
		ProgramOpen,
		SpotOpen,
		FrientOpen,
		RankUpReward,
		PetitEventResult,
		TouchScreen,
	}

	[SerializeField]
	private UIDialogRankUp_Filter m_filter = null;

	[SerializeField]
	private UIDialogRankUp_RankUp m_rankUp = null;

	[SerializeField]
	private UIDialogRankUp_UpList m_upList = null;

	private string m_tagName = string.Empty;
	/// <summary>
	/// These are the rewards still to show: In fills the list, and each RankUpReward step uses up
	/// the first entry.
	/// </summary>
	private List<ItemEventInfo.ItemEventInfoObject> m_itemEventInfoObject = new List<ItemEventInfo.ItemEventInfoObject>();
	/// <summary>
	/// This is the pending step queue: next() reads index 0 and removes it only after dispatching.
	/// </summary>
	private List<State> m_nextStates = new List<State>();

	private long m_event_point_before;
	private long m_event_point_after;
	private Action m_finishDel = null;
	private Main m_Expbody = null;

	/// <summary>
	/// True only when an exp body was passed and its story flag is 1. It both queues StoryOpen and
	/// selects the alternate story text in next().
	/// </summary>
	private bool isStory2Open { 
		get { return m_Expbody != null && m_Expbody.rank_exp_story_open_flag == 1; }
	}
	private bool isEventResult { 
		get { return m_event_point_before < m_event_point_after; }
	}

	private TouchScreen m_touchScreen;

	private UIDialogSimple	m_uiDialogSimple;
	private UIDialogSimple	m_uiDialogSimpleIcon;
	private UIDialogResult_Petit m_dialogResult_Petit;

	#region Monoオーバーライド
	protected override void Reset() {
		base.Reset();
		this.setHierarchy(out m_filter);
		this.setHierarchy(out m_rankUp);
		this.setHierarchy(out m_upList);
	}

	#endregion Monoオーバーライド


	public void Init(string tagName){
		m_tagName = tagName;
		MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SysSound.GetRankUpSe().cueSheetName , false , SysSound.GetRankUpSe().cueSheetPath , null );
	}


	/// <summary>
	/// m_isRankUp records whether the rank-up animation was played, so a skip tap knows to turn it
	/// off. m_isSkipped stops the list's end callback from advancing the queue a second time after
	/// a skip.
	/// </summary>
	private bool m_isRankUp;
	private bool m_isSkipped;


	/// <summary>
	/// Entry point for a real rank change; each open flag counts only when it equals 1.
	/// </summary>
	public void In(
		Action finishDel ,
		int beforeRank ,
		int afterRank ,
		int story_open_flag ,
		int program_open_flag ,
		int spot_open_flag ,
		int friend_open_flag ,
		ItemEventInfo.ItemEventInfoObject[] itemEventInfoObject = null ,
		Main body = null ,
		long event_point_before = 0,
		long event_point_after = 0
	)
	{
		m_finishDel = finishDel;

		// The rewards are copied, so the RemoveAt calls in next() never change the caller's array.
		m_itemEventInfoObject.Clear();
		if (itemEventInfoObject != null)
		{
			m_itemEventInfoObject.AddRange(itemEventInfoObject);
		}

		m_Expbody = body;
		m_event_point_before = event_point_before;
		m_event_point_after = event_point_after;

		sendFox (beforeRank, afterRank);
		sendAppsFlyer (beforeRank, afterRank);

		MonoSingleton<StaticMenu>.Instance.FooterBadgeCheckStory(false);
		MonoSingleton<StaticMenu>.Instance.FooterBadgeCheckActing();

		gameObject.SetActive(true);

		m_rankUp.Init();
		MPlayerRank.MPlayerRankObject beforeData = SysMaster.GetPlayerRankObject (beforeRank);
		MPlayerRank.MPlayerRankObject afterData = SysMaster.GetPlayerRankObject( afterRank );
		m_upList.InitRankUp (beforeRank, afterRank, beforeData.lp_max, afterData.lp_max);

		m_filter.Init();

		m_nextStates.Clear();
		// The queue follows the order of these checks. For example, a story flag of 1, one reward
		// and more event points afterwards give StoryOpen, RankUpReward, PetitEventResult,
		// TouchScreen.
		if (story_open_flag == 1 || isStory2Open) 
		{
			m_nextStates.Add(State.StoryOpen);
		}
		if (program_open_flag == 1)
		{
			m_nextStates.Add(State.ProgramOpen);
		}
		if (spot_open_flag == 1)
		{
			m_nextStates.Add(State.SpotOpen);
		}
		if (friend_open_flag == 1)
		{
			m_nextStates.Add(State.FrientOpen);
		}
		if (itemEventInfoObject != null && itemEventInfoObject.Length > 0)
		{
			m_nextStates.Add(State.RankUpReward);
		}
		if (m_event_point_before < m_event_point_after) 
		{
			m_nextStates.Add(State.PetitEventResult);
		}
		m_nextStates.Add(State.TouchScreen);


		// A player already at max rank before this call gets the limit animation, even though
		// rank-up data was prepared above.
		if (beforeRank == AppUser.RankMax)
		{
			m_isRankUp = false;
			play_rankLimit ();
		}
		else{
			m_isRankUp = true;
			play_rankUp();
		}
	}

	/// <summary>
	/// Variant for a player already at max rank: there are no rewards, and only StoryOpen and
	/// PetitEventResult can come before TouchScreen.
	/// </summary>
	public void InLimit(
		Action finishDel,
		Main body = null,
		long event_point_before = 0,
		long event_point_after = 0
	) {
		m_finishDel = finishDel;

		m_itemEventInfoObject.Clear();

		m_Expbody = body;
		m_event_point_before = event_point_before;
		m_event_point_after = event_point_after;

		sendFox (AppUser.RankMax, AppUser.RankMax);
		sendAppsFlyer (AppUser.RankMax, AppUser.RankMax);

		MonoSingleton<StaticMenu>.Instance.FooterBadgeCheckStory(false);
		MonoSingleton<StaticMenu>.Instance.FooterBadgeCheckActing();

		gameObject.SetActive(true);

		m_upList.InitLimit();
		m_filter.Init();

		m_nextStates.Clear();
		if (isStory2Open) 
		{
			m_nextStates.Add(State.StoryOpen);
		}
		if (m_event_point_before < m_event_point_after) 
		{
			m_nextStates.Add(State.PetitEventResult);
		}
		m_nextStates.Add(State.TouchScreen);

		m_isRankUp = false;
		play_rankLimit ();
	}

	private void play_rankUp()
	{
		// Reset on every run, so a skip from an earlier showing cannot block this run from
		// advancing.
		m_isSkipped = false;
		AppUICollider.On ();
		m_filter.In (((UnityEngine.GameObject go_01) => {

			AppUICollider.Off ();

			// From here on, a tap on the filter skips the rest of the animation through
			// onTouchFilter_rankup.
			m_filter.SetDelegate(onTouchFilter_rankup);

			m_rankUp.In(((UnityEngine.GameObject go_02) =>{
				m_rankUp.Off();

				m_upList.In(((UnityEngine.GameObject go_03)=>{


					// If the player skipped with a tap, next() has already run once from the touch
					// handler, so the queue is not advanced again here.
					if (!m_isSkipped) {
						next();
					}

				}));

			}));

		}));
	}

	private void play_rankLimit()
	{
		m_isSkipped = false;
		AppUICollider.On ();
		m_filter.In (((UnityEngine.GameObject go_01) => {

			AppUICollider.Off ();

			m_filter.SetDelegate(onTouchFilter_rankup);

			m_upList.In(((UnityEngine.GameObject go_03)=>{

				if (!m_isSkipped) {
					next();
				}
			}));
		}));
	}

	private void next( UnityEngine.GameObject go )
	{
		next ();
	}

	private void next()
	{
		// An empty queue makes extra calls do nothing.
		if (m_nextStates == null || m_nextStates.Count == 0)
		{
			return;
		}

		switch (m_nextStates[0])
		{
		case State.StoryOpen:
			{
				string title = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Title01);
				string uiText = isStory2Open ? SysString.GetNeedEXPForAct2() : SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Text01);
				inSimple( title , uiText , next );
			}
			break;
		case State.ProgramOpen:
			{
				string title = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Title02);
				string uiText = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Text02);
				inSimple( title , uiText , next );
			}
			break;
		case State.SpotOpen:
			{
				string title = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Title03);
				string uiText = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Text03);
				inSimple( title , uiText , next );
			}
			break;
		case State.FrientOpen:
			{
				string title = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Title04);
				string uiText = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Text04);
				inSimple( title , uiText , next );
			}
			break;
		case State.RankUpReward:
			{
				string title = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Title05);
				string uiText = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Text05);

				ItemEventInfo.ItemEventInfoObject itemEventInfoObject = m_itemEventInfoObject[0];
				string itemName = SysString.GetRewardItem(itemEventInfoObject.type, itemEventInfoObject.option_id, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine);
				string num = SysString.GetRewardNum( itemEventInfoObject.type , itemEventInfoObject.num , itemEventInfoObject.option_id);
				string unit = SysString.GetRewardUnit(itemEventInfoObject.type, itemEventInfoObject.option_id);

				uiText = string.Format(uiText , itemName , num , unit);
				m_itemEventInfoObject.RemoveAt(0);

				// One reward is shown and removed. If more remain, RankUpReward is inserted at the
				// head, so it survives the RemoveAt(0) below. For example, with two rewards,
				// [Reward, Touch] becomes [Reward, Reward, Touch] and then [Reward, Touch].
				if (m_itemEventInfoObject.Count > 0)
				{
					m_nextStates.Insert(0, State.RankUpReward);
				}

				inSimpleIcon(UIDialog.Icon.Reward, title , uiText , next );
			}
			break;
		case State.PetitEventResult:
			{
				// The result dialog is created once and reused. This step reads m_Expbody, so it
				// needs a non-null body.
				if (m_dialogResult_Petit == null) {
					m_dialogResult_Petit = UIDialogManagerEvent.CreateDialogResult_Petit (App.UI.Front , m_tagName);
				}
				m_dialogResult_Petit.In (m_event_point_before, m_event_point_after, null, m_Expbody.event_point_achievement, next);
			}
			break;
		case State.TouchScreen:
			// The filter tap is cleared while the touch screen opens, then routed to the closing
			// handler.
			m_filter.SetDelegate (null);

			if (m_touchScreen == null) {
				m_touchScreen = UIDialogManager.CreateTouchScreen( App.UI.Front , m_tagName);
			}
			m_touchScreen.In( next , null );
			m_filter.SetDelegate (onTouchFilter_touchScreen);
			break;
		}

		// Removal comes last, so an Insert(0) from the reward case keeps a step queued.
		m_nextStates.RemoveAt(0);
	}

	#region TouchFilter
	private void onTouchFilter_rankup()
	{
		// Clearing the handler first means further taps do nothing until another handler is
		// installed.
		m_filter.SetDelegate(null);
		MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay ();

		if(m_isRankUp){
			m_rankUp.Off();
		}

		m_upList.On();

		m_isSkipped = true;
		next();
	}

	private void onTouchFilter_touchScreen()
	{
		m_filter.SetDelegate(null);
		// Closing order: touch screen off, list out, filter out, then the object is deactivated
		// and the caller is notified.
		m_touchScreen.Off(null , null);

		m_upList.Out(((UnityEngine.GameObject go_01)=>{

			m_filter.Out (((UnityEngine.GameObject go_02) => {



				gameObject.SetActive(false);

				if (m_finishDel != null) {
					m_finishDel.Invoke ();
				}


			}));
		}));
	}
	#endregion TouchFilter

	#region 	//! シンプルダイアログ結果受け取り用
	/// <summary>
	/// This callback belongs to whichever simple dialog was opened last. Both dialogs share it, so
	/// opening one replaces the other's pending callback.
	/// </summary>
	private Action	OnSimpleDialogOut = null;
	private void onOutSimple(GameObject go)
	{
		if (OnSimpleDialogOut != null)
		{
			OnSimpleDialogOut();
		}
	}
	#endregion
	#region	//! シンプルダイアログ

	private void inSimple( string title , string uiText , Action OnOut )
	{
		string btnText = SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close);

		// The dialog is created once with empty texts and reused. Its button plays the out
		// animation, and onOutSimple then runs the stored callback.
		if (m_uiDialogSimple == null) {
			m_uiDialogSimple = UIDialogManager.CreateSimple_Mi(
				UIDialog.Icon.None,
				string.Empty,
				string.Empty,
				btnText,
				(GameObject) => {
					m_uiDialogSimple.Out( onOutSimple , null );
				},
				App.UI.Overlay
				, m_tagName
			);		
		}
		m_uiDialogSimple.SetTitleText(title);
		m_uiDialogSimple.Text = uiText;

		OnSimpleDialogOut = OnOut;
		m_uiDialogSimple.In( null , null );
	}
	private void inSimpleIcon( UIDialog.Icon icon , string title , string uiText , Action OnOut )
	{
		string btnText = SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close);

		if (m_uiDialogSimpleIcon == null)
		{
			m_uiDialogSimpleIcon = UIDialogManager.CreateSimple_Mi(
				UIDialog.Icon.Reward,
				string.Empty,
				string.Empty,
				btnText,
				(GameObject) => {
					m_uiDialogSimpleIcon.Out( onOutSimple , null );
				},
				App.UI.Overlay
				, m_tagName
			);		
		}
		m_uiDialogSimpleIcon.SetTitleIcon(icon);
		m_uiDialogSimpleIcon.SetTitleText(title);
		m_uiDialogSimpleIcon.Text = uiText;

		OnSimpleDialogOut = OnOut;
		m_uiDialogSimpleIcon.In( null , null );
	}
	#endregion

	private void sendFox( int beforeRank , int afterRank )
	{
		// A milestone with value v is tracked only when before < v <= after. An unchanged rank,
		// such as the equal ranks InLimit passes, sends nothing.
		Action< FoxManager.ltvPointId > eventFunc = ( FoxManager.ltvPointId id ) => {
			bool isRankUp = beforeRank < (int)id;
			bool isEventRank = (int)id <= afterRank;
			if (isRankUp && isEventRank) {
				MonoSingleton<FoxManager>.Instance.FoxTrackEvent( (int)id , 0);
			}
		};

		eventFunc (FoxManager.ltvPointId.RANK10);
		eventFunc (FoxManager.ltvPointId.RANK50);
		eventFunc (FoxManager.ltvPointId.RANK100);
		eventFunc (FoxManager.ltvPointId.RANK200);
	}

	private void sendAppsFlyer( int beforeRank , int afterRank )
	{
		// Uses the same milestone rule as sendFox, sent to AppsFlyer instead.
		Action<AppsFlyerManager.EventType> eventFunc = ( AppsFlyerManager.EventType id ) => {
			bool isRankUp = beforeRank < (int)id;
			bool isEventRank = (int)id <= afterRank;
			if (isRankUp && isEventRank) {
				MonoSingleton<AppsFlyerManager>.Instance.TrackEvent( id , 0 );
			}
		};

		eventFunc (AppsFlyerManager.EventType.RANK10);
		eventFunc (AppsFlyerManager.EventType.RANK50);
		eventFunc (AppsFlyerManager.EventType.RANK100);
		eventFunc (AppsFlyerManager.EventType.RANK200);
	}
}
