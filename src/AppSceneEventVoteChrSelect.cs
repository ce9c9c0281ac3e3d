/*
 * Runs the vote character-select scene. SceneNext passes an event id, and FromNext or FromBack
 * turns it into SceneData and a fresh EventVoteChrSelectData. DownloadResource waits until that
 * data has fetched the server response and its queued assets. Init then loads event strings, fills
 * the title bar and builds the main prefab. Init reads Data.Section, which is only filled once the
 * data update succeeds, so DownloadResource must finish first. UnloadResource frees the assets
 * loaded under TagName, removes the main view and unloads the string categories.
 */
using System.Collections;
using System.Collections.Generic;
using static Sys;
using Comm.Api;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using UnityEngine;

/// <summary>
/// アプリシーン投票：キャラセレクト
/// </summary>
public class AppSceneEventVoteChrSelect : AppScene<AppSceneEventVoteChrSelect>, IAppScene
{
	/// <summary>
	/// Holds the arguments parsed from navigation; eventId stays 0 when no "event_id" entry was
	/// passed.
	/// </summary>
	public class AppSceneData
	{
		public int eventId;
	}
	
	public EventVoteChrSelectData Data { get; private set; } 
	public AppSceneData SceneData { get; private set; }
	public EventString StringData { get; private set; }
	
	public const string TagName = "EventVoteChrSelect";

	private EventVoteChrSelectMain m_main=null;

	public EventVoteChrSelectTutorialSub TutorialSub { get; private set; }

	private UIDialogRewardList m_dialogRewardList;

	/// <summary>
	/// The same category list is loaded in Init and unloaded in UnloadResource, so both must change
	/// together.
	/// </summary>
	private static FixedStringAppCategory.ID[] StringCategory = 
	{
		FixedStringAppCategory.ID.Event,
		FixedStringAppCategory.ID.D_Event,
	};

    protected override void onAwake()
    {
		TutorialSub = new EventVoteChrSelectTutorialSub(TagName);
    }

	/// <summary>
	/// 次のシーンへ遷移する.
	/// </summary>
	public static void SceneNext(
	int eventId_
	)
	{
		AppSceneManager.Next(
			AppScreen.ScreenType.Mypage_EventVoteChrSelect, 
			new KeyValuePair<string, object>("event_id", eventId_)
		);
	}

	/// <summary>
	/// 初期化データを取得する.
	/// </summary>
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		SceneData = new AppSceneData();

		// Only the "event_id" key is read; its value must be a boxed int or the cast throws, and
		// other keys are ignored.
		foreach (var current in args)
		{
			switch( current.Key )
			{
			case "event_id":
				SceneData.eventId = (int)current.Value;
				break;
			}
		}

		Data = new EventVoteChrSelectData(
			this,
			SceneData.eventId,
			AppSceneEventVoteChrSelect.TagName
		);
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
	}

	/// <summary>
	/// Rebuilds the same state as FromNext, using enumId as the event id; addBack in Init registers
	/// the event id under this screen type.
	/// </summary>
	public void FromBack(int enumId)
	{
		SceneData = new AppSceneData();
		SceneData.eventId = enumId;

		Data = new EventVoteChrSelectData(
			this,
			SceneData.eventId,
			AppSceneEventVoteChrSelect.TagName
		);
	}
	
	/// <summary>
	/// リソースをダウンロードする.
	/// </summary>
	public IEnumerator DownloadResource()
	{
		TutorialSub.DownloadResource();

		MonoSingleton<AppBgmManager>.Instance.MusicDownload();
		
		// Set by the success callback; the loop below yields once per frame until it flips, so
		// scene setup does not continue before the data and its downloads are done.
		bool downloaded = false;
		
		Data.Update(
			()=>{
				downloaded = true;
			},
			(code_)=>{
				error(code_);
			}
		);
		
		while( !downloaded )
		{
			yield return false;
		}
	}
	
	/// <summary>
	/// エラー時の処理.
	/// </summary>
	/// <param name="code_">code.</param>
	void error( int code_ )
	{
	}
	
	
	/// <summary>
	///　アンロードを開始する.
	/// </summary>
	public void UnloadResource()
	{
		AppTagManager.ReleaseTags( AppSceneEventVoteChrSelect.TagName );
		
		if( m_main != null )
		{
			m_main.Remove();
		}

		SysString.UnloadCategory(StringCategory);
	}
	
	/// <summary>
	/// 初期化する.
	/// </summary>
	public IEnumerator Init()
	{
		AppUICollider.On();

		addBack( SceneData.eventId );

		//文言
		var stringLoad = SysString.LoadCategory(StringCategory);
		// Strings are loaded before initMenu because it reads event strings through
		// SysString.GetEvent.
		while( stringLoad.MoveNext() )
		{
			yield return stringLoad.Current;
		}

		initMenu();

		initMain();
		
		// One frame passes after the prefab is created before the BGM starts.
		yield return null;		
		MonoSingleton<AppBgmManager>.Instance.PlayStart(
			AppBgmManager.BgmType.Cue11,
			false
		);
	}

	private void initMenu()
	{
		StaticMenu instance = MonoSingleton<StaticMenu>.Instance;

		// Built with the section computed by the data update, so the flow texts match whether the
		// vote has ended.
		StringData = new EventString(
			1,
			Data.Section
		);

		instance.SetTitleBarText(
			SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title05),
			StringData.FlowText01,
			StringData.FlowText02,
			StringData.FlowText03
		);

		// Both menu actions run the main view's Out animation before leaving; see prevEnd and
		// pageTop.
		instance.SetBeginDelegate( prevEnd );
		instance.SetPageTop( pageTop );
	}
	
	private void initMain()
	{
		GameObject o = AppUIManager.CreateInstance(
			"Prefab/UI/Event/Event_Vote_ChrSelect.prefab",
			App.UI.Main,
			AppSceneEventVoteChrSelect.TagName
		);

		m_main = o.GetComponent<EventVoteChrSelectMain>();
		m_main.onAwake();
	}

	/// <summary>
	/// Requires initMain to have run, since m_main is assigned there.
	/// </summary>
	public void UpdateStart()
	{
		m_main.onStart();
	}

	private void addBack(int eventId_)
	{
		if( MonoSingleton<StaticMenu>.Instance != null )
		{
			MonoSingleton<StaticMenu>.Instance.AddBack(
				eventId_,
				AppScreen.ScreenType.Mypage_EventVoteChrSelect
			);
		}
	}
	
	private void prevEnd()
	{
		m_main.Out(
			()=>{
				MonoSingleton<StaticMenu>.Instance.Finish();
			}
		);
	}
	
	private void pageTop()
	{
		m_main.Out(
			()=>{
				AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top);
			}
		);
	}
	
	/// <summary>
	/// 文言運用
	/// </summary>
	public class EventString
	{
		private int m_eventId;
		private VoteSection m_section;

		private MEventObject m_data;
		
		public EventString(
		int eventId_, 
		Sys.VoteSection section_)
		{
			Change(
				eventId_,
				section_
			);
		}

		public string FlowText01 { get; private set; }
		public string FlowText02 { get; private set; }
		public string FlowText03 { get; private set; }
		
		public void Change(int eventId_, Sys.VoteSection section_)
		{
			m_eventId = eventId_; 
			m_section = section_;
			
			m_data = getEventData(m_eventId);
			
			setFlowText();
		}
		
		private void setFlowText()
		{
			// None, Normal and BeforeEnd share one set of three texts; End uses two other texts
			// and clears the third. Sections not listed keep whatever was set before.
			switch(m_section)
			{
			case Sys.VoteSection.None:
			case Sys.VoteSection.Normal:
			case Sys.VoteSection.BeforeEnd:
				FlowText01 = SysString.GetEvent(
					FixedStringAppStringEvent.ID.Ev_Title09_FlowText01
				);
				FlowText02 = SysString.GetEvent(
					FixedStringAppStringEvent.ID.Ev_Title09_FlowText02
				);
				FlowText03 = SysString.GetEvent(
					FixedStringAppStringEvent.ID.Ev_Title09_FlowText03
				);
				break;
			case Sys.VoteSection.End:
				FlowText01 = SysString.GetEvent(
					FixedStringAppStringEvent.ID.Ev_Title03_FlowText02
				);
				FlowText02 = SysString.GetEvent(
					FixedStringAppStringEvent.ID.Ev_Title03_FlowText04
				);
				FlowText03 = null;
				break;
			}
		}
		
		private string getFlowText01()
		{
			if( m_data == null ){ return string.Empty; }
			if( m_data.program_id == null ){ return string.Empty; }
			
			var program = SysMaster.GetProgramObject( m_data.program_id.Value ); 
			return string.Format( 
				SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title03_FlowText01),
				SysString.GetD_Program(program.program_name_id)
			);
		}
		
		/// <summary>
		/// Ids of 0 or below keep the current m_data, which is null on the first call from the
		/// constructor.
		/// </summary>
		private MEventObject getEventData(int eventId_)
		{
			if( eventId_ > 0 )
			{
				return SysMaster.GetEventObjectPassEventId(eventId_);
			}
			
			return m_data;
		}
	}
}
