/*
 * Drives the event ranking screen. The scene manager hands in an event id through FromNext, and
 * DownloadResource fetches the prefabs under the shared Ranking tag. Init then loads the string
 * categories, builds the title bar from EventString and creates the main view. EventString picks
 * its labels and flow texts by the master event type. The scene also opens the reward dialog and
 * checks whether the event has ended, and EventRankingCommonButton adds a second label to the
 * common button.
 */
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Others;
using Comm.Core.Api.GenericObjects.User;
using EventType = Sys.EventType;

public class AppSceneEventRanking : AppScene<AppSceneEventRanking>, IAppScene
{
	public const string TagName = "Ranking";
	/// <summary>
	/// Every prefab the screen needs is downloaded together under TagName in DownloadResource, so
	/// UnloadResource can release them all through that one tag.
	/// </summary>
	public static string[] Path =
	{
		"Prefab/UI/Event/Event_Ranking.prefab",
		"Prefab/UI/Event/Event_Ranking_Item.prefab",
		"Prefab/UI/CardIcon/CardIcon.prefab",
		"Prefab/3D/Event/Event_Bg.prefab",
	};
	public const string MainPath = "Prefab/UI/Event/Event_Ranking.prefab";
	public const string RankingItemPath = "Prefab/UI/Event/Event_Ranking_Item.prefab";
	public const string PathBg = "Prefab/3D/Event/Event_Bg.prefab";
	public const int MaxRanking = 9999999;
	/// <summary>
	/// String categories loaded in Init and unloaded in UnloadResource; both use this same array,
	/// so loading and unloading stay paired.
	/// </summary>
	private static FixedStringAppCategory.ID[] StringCategory =
		{
			FixedStringAppCategory.ID.Event,
			FixedStringAppCategory.ID.D_Event,
			FixedStringAppCategory.ID.D_Program,
			FixedStringAppCategory.ID.D_EventPointName,
		};
	// scene data
	public class RankingSceneData
	{
		public int eventId;
	}
	public RankingSceneData SceneData {
		get; private set;
	}
	public EventString StringData {
		get; private set;
	}
	// string
	public class EventString
	{
		private int m_eventId;
		/// <summary>
		/// Master event row for m_eventId. It is null until a positive id has been passed, and
		/// every is* check returns false while it is null.
		/// </summary>
		private MEvent.MEventObject m_data;
		public EventString( int eventId_)
		{
			Change( eventId_);
		}
		public void Change( int eventId_)
		{
			m_eventId = eventId_;
			m_data = getEventData( m_eventId);
		}
		/// <summary>
		/// Season events show the get-count label instead of the unit name; GetUnitName skips that
		/// season check.
		/// </summary>
		public string GetUnit()
		{
			if( m_data == null)
				return string.Empty;
			if( isEventSeason())
				return SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_GetNum);
			return SysString.GetEventUnitName( m_data.unit_name_id);
		}
		public string GetUnitName()
		{
			if( m_data == null)
				return string.Empty;
			return SysString.GetEventUnitName( m_data.unit_name_id);
		}
		/// <summary>
		/// The checks run in the order season, camp, outing; any other type, or no event data,
		/// gives the generic event point label.
		/// </summary>
		public string GetUnitTitle()
		{
			if( isEventSeason())
				return SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_GetNum);
			if( isEventCamp())
				return SysString.GetCommon( FixedStringAppStringCmn.ID.CampPt);
			if( isEventOuting())
				return SysString.GetCommon( FixedStringAppStringCmn.ID.OutingPt);
			return SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_EventPt);
		}
		/// <summary>
		/// Outing is tested before the null check, which still works because isEventOuting is false
		/// without data. Other events format the program name into the text, and an event without a
		/// program id gives an empty string.
		/// </summary>
		public string GetFlowText01()
		{
			if( isEventOuting())
				return SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title02_FlowText02);

			if( m_data == null)
				return string.Empty;
			if( !m_data.program_id.HasValue)
				return string.Empty;
			var d = SysMaster.GetProgramObject( m_data.program_id.Value);
			return string.Format( SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title02_FlowText01)
				, SysString.GetD_Program( d.program_name_id));
		}
		public string GetFlowText02()
		{
			if( isEventOuting())
				return SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title01_FlowText08);
			return string.Format( SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title05_FlowText02)
				, GetUnit());
		}
		/// <summary>
		/// Season, camp and vote share one format string with a different point name filled in; for
		/// example, a camp event yields the Title05 FlowText03 text with the camp point name
		/// inserted.
		/// </summary>
		public string GetFlowText03()
		{
			if( isEventSeason())
				return string.Format( SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title05_FlowText03)
					, SysString.GetEventPointName( m_data.event_point_name_id));
			if( isEventCamp())
				return string.Format( SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title05_FlowText03)
					, SysString.GetCommon( FixedStringAppStringCmn.ID.CampPt));
			if( isEventVote())
				return string.Format( SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title05_FlowText03)
					, SysString.GetCommon( FixedStringAppStringCmn.ID.EventPt));
			if( isEventOuting())
				return SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title01_FlowText09);
			return SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title02_FlowText03);
		}

		/// <summary>
		/// A positive id looks up the master row. Zero or a negative id keeps the current m_data,
		/// which is null on first construction, so every getter then falls back to its default text
		/// or an empty string.
		/// </summary>
		private MEvent.MEventObject getEventData( int eventId_)
		{
			if( eventId_ > 0)
				return SysMaster.GetEventObjectPassEventId( eventId_);
			return m_data;
		}
		private bool isEventSeason()
		{
			if( m_data == null)
				return false;
			return m_data.event_type == (int)EventType.Season;
		}
		private bool isEventCamp()
		{
			if( m_data == null)
				return false;
			return m_data.event_type == (int)EventType.Camp;
		}
		private bool isEventVote()
		{
			if( m_data == null)
				return false;
			return m_data.event_type == (int)EventType.Vote;
		}
		private bool isEventOuting()
		{
			if( m_data == null)
				return false;
			return m_data.event_type == (int)EventType.Outing;
		}
	}
	/// <summary>
	/// Adds the three managers to the scene object; the rest of the scene reaches them through
	/// MonoSingleton Instance.
	/// </summary>
	protected override void onAwake()
	{
		gameObject.AddComponent<EventRankingManager>();
		gameObject.AddComponent<EventRankingDataManager>();
		gameObject.AddComponent<EventRankingItemManager>();
	}
	/// <summary>
	/// Passes the id boxed as an int under the key event_id, which FromNext unboxes.
	/// </summary>
	public static void SceneNext( int eventId_)
	{
		AppSceneManager.Next( AppScreen.ScreenType.Mypage_EventRanking
			, new KeyValuePair<string, object>( "event_id", eventId_)
		);
	}
	public void FromNext( AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		// A fresh scene data object is made on each entry. Keys other than event_id are ignored,
		// and eventId stays 0 when the key is missing. The unboxing cast needs a boxed int, which
		// SceneNext supplies.
		SceneData = new RankingSceneData();
		foreach( var d in args){
			switch( d.Key){
			case "event_id":
				SceneData.eventId = ( int)d.Value;
				break;
			}
		}
	}
	public void FromJump( AppScreen.ScreenType screen)
	{
	}
	public void FromBack( int enumId)
	{
	}
	public IEnumerator DownloadResource()
	{
		// 共通のタグで管理
		SysDownload.Download( Path, TagName);
		// The download is only started here; the single yield hands control back to the caller.
		yield return null;
	}
	public void UnloadResource()
	{
		// 共通のタグで管理
		AppTagManager.ReleaseTags( TagName);
		// 解放
		SysString.UnloadCategory( StringCategory);
	}

	// 初期化
	private EventRankingMain m_main;
	private UIDialogRewardList m_dialogRewardList;
	public IEnumerator Init()
	{
		AppUICollider.On();

		MonoSingleton<StaticMenu>.Instance.AddBack();

		// 文字
		var stringLoad = SysString.LoadCategory( StringCategory);
		// Runs the string-loading enumerator inside this coroutine and yields each step, so the
		// strings are loaded before initMenu reads them.
		while( stringLoad.MoveNext()){
			yield return stringLoad.Current;
		}

		// メニュー
		initMenu();

		// メイン
		var mainObj = AppUIManager.CreateInstance( MainPath, App.UI.Main, TagName);
		// m_main is assigned after initMenu, but the menu callbacks read it only when they are
		// invoked.
		m_main = mainObj.GetComponent<EventRankingMain>();
		m_main.onAwake();

		yield return null;
	}

	// メニュー
	private void initMenu()
	{
		// Needs SceneData from FromNext, because EventString is built from its eventId.
		var menu = MonoSingleton<StaticMenu>.Instance;
		// 文字データ
		StringData = new EventString( SceneData.eventId);
		menu.SetTitleBarText( SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title02)
			, StringData.GetFlowText01()
			, StringData.GetFlowText02()
			, StringData.GetFlowText03()
		);
		// １つ前の画面に戻る
		menu.SetBeginDelegate( () => {
			// Plays the main view's exit first and ends the screen only from its completion
			// callback.
			m_main.Out( () => {
				// この画面を終わること
				MonoSingleton<StaticMenu>.Instance.Finish();
			});
		});
		// ページトップに戻る
		menu.SetPageTop( () => {
			m_main.Out( () => {
				AppSceneManager.Next( AppScreen.ScreenType.Mypage_Top);
			});
		});
	}

	// データの取得
	public void UpdateStart()
	{
		// Forwards to the main view; m_main must already exist from Init.
		m_main.onStart();
	}

	public void DialogRewardPointIn()
	{
		dialogRewardIn( UIDialogRewardListScrollMain.RewardTab.Point);
	}
	public void DialogRewardRankingIn()
	{
		dialogRewardIn( UIDialogRewardListScrollMain.RewardTab.Ranking);
	}
	private void dialogRewardIn( UIDialogRewardListScrollMain.RewardTab tab_)
	{
		// Border info from the last ranking response held in the API data store.
		var ranking = MonoSingleton<EventRankingDataManager>.Instance.RankingData.ranking_border_info;

		// 外出用のダイアログ
		if(SysMaster.GetEventObjectPassEventId(SceneData.eventId).event_type == (int)EventType.Outing)
		{
			// For an outing event the Point and Ranking tabs are mapped to their outing variants;
			// other tabs pass through unchanged.
			if(tab_ == UIDialogRewardListScrollMain.RewardTab.Point)tab_ = UIDialogRewardListScrollMain.RewardTab.PointOutingTop;
			if(tab_ == UIDialogRewardListScrollMain.RewardTab.Ranking)tab_ = UIDialogRewardListScrollMain.RewardTab.RankingOutingTop;
		}
		
		dialogReward().In( tab_, ranking);
	}
	private UIDialogRewardList dialogReward()
	{
		// The dialog is created once and reused, so it keeps the event id from its first creation.
		if( m_dialogRewardList == null){
			m_dialogRewardList = UIDialogManagerEvent.CreateGetEventRewardList( SceneData.eventId, null, App.UI.Front, TagName);
		}
		return m_dialogRewardList;
	}

	// 開催されているイベントかどうか
	public bool IsEventEnd()
	{
		// Returns true when the master event list is missing, when the event id is not in it, or
		// when the first matching row has event_ed_flag 1. Only a found row with another flag
		// value counts as running.
		var meventdata = SysMaster.Instance.m_event;
		if( meventdata == null)
			return true;
		var len = meventdata.Length;
		for( int i = 0; i < len; i++){
			if( meventdata[i].event_id != SceneData.eventId)
				continue;
			if( meventdata[i].event_ed_flag == 1)
				return true;
			else
				return false;
		}
		return true;
	}
}

public class EventRankingCommonButton : CommonButton
{
	[UnityEngine.SerializeField][UnityEngine.Serialization.FormerlySerializedAs("m_label2")]
	protected UILabel m_label2;

	override protected void Reset()
	{
		base.Reset();
		// After the base reset, binds m_label2 to the child named Label_Btn02.
		this.setHierarchy( out m_label2, "Label_Btn02");
	}

	public void SetLabel2( string text_)
	{
		if( m_label2 != null){
			Sys.GetFixedString( m_label2);
			m_label2.text = text_;
		}
	}
}
