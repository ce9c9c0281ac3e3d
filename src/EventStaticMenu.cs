/*
 * Keeps the vote event's deadline panel and points panel alive as one footer overlay across the
 * event's vote screens. Init builds the singleton only for an event whose master type is Vote. It
 * stores the event id and fills both panels. ChangeScene is then called on each screen change and
 * plays the panels in or out according to the next screen type. Each panel's In/Out pair shares a
 * flag, so a second In plays the held On state instead of replaying the entry, and a second Out
 * plays Off. Leaving the event screens runs the exit animations, then releases the tagged
 * resources and destroys the object once the points panel finishes.
 */
using System;
using Comm.Core.Api.GenericObjects.Master;
using UnityEngine;

/// <summary>
/// イベントスタティックメニュー
/// このシングルトンを入れたいからイベント用でクラス作って継承させてる
/// 他にもシングルトンを入れるのであればこの文字列を変えて使ってほしい
/// </summary>
public class EventStaticMenu : MonoSingleton<EventStaticMenu>
{
	/// <summary>
	/// Tag shared by the created GameObject, both downloads and both prefab instances, so that
	/// ReleaseTags in UnloadResource frees them together.
	/// </summary>
	private const string TagName = "EventStaticMenu";
	private const string PathEventVoteInfoData = "Prefab/UI/Event/Event_Vote_InfoDate.prefab";
	private const string PathEventVoteInfoPt = "Prefab/UI/Event/Event_Vote_InfoPt.prefab";

	private EventVoteInfoDateManager m_infoDate = null;
	private EventVoteInfoPtManager m_infoPt = null;

	/// <summary>
	/// True while the date panel is shown; VoteInfoDateIn and VoteInfoDateOut read it to choose In
	/// versus On and Out versus Off.
	/// </summary>
	private bool m_isInfoDateInAnim = false;
	private bool m_isInfoPtInAnim = false;
	/// <summary>
	/// Set on first reaching a vote character screen. Before that, moving to the event top matches
	/// no branch in ChangeScene and nothing plays.
	/// </summary>
	private bool m_isInit = false;
	private int m_eventId = 0;

	/// <summary>
	/// リソースのアンロード
	/// </summary>
	public static void UnloadResource()
	{
		AppTagManager.ReleaseTags(TagName);

		Destroy(EventStaticMenu.Instance.gameObject);
	}

	/// <summary>
	/// ダウンロード
	/// </summary>
	public static void Download()
	{
		AppResourceManager.Download(EventStaticMenu.PathEventVoteInfoData, EventStaticMenu.TagName);
		AppResourceManager.Download(EventStaticMenu.PathEventVoteInfoPt, EventStaticMenu.TagName);
	}

	/// <summary>
	/// チェンジシーン
	/// </summary>
	public void ChangeScene()
	{
		// 各イベントスタティックメニューに遷移した時の動作
		if (m_isInit && AppSceneManager.NextScreen == AppScreen.ScreenType.Mypage_EventTop)
		{
			// Going back to the event top hides only the points panel; the date panel keeps its
			// state.
			VoteInfoPtOut();
		}
		else if (AppSceneManager.NextScreen == AppScreen.ScreenType.Mypage_EventVoteChrSelect
			|| AppSceneManager.NextScreen == AppScreen.ScreenType.Mypage_EventVoteChrMain)
		{
			// Points are refreshed before the In animation so the panel enters showing current
			// values.
			m_isInit = true;
			VoteInfoDateIn();
			VoteInfoPtUpdate();
			VoteInfoPtIn();
		}
		// スタティックメニュー以外に遷移した時
		else if (AppSceneManager.NextScreen != AppScreen.ScreenType.Mypage_EventTop
			&& AppSceneManager.NextScreen != AppScreen.ScreenType.Mypage_EventVoteChrSelect
			&& AppSceneManager.NextScreen != AppScreen.ScreenType.Mypage_EventVoteChrMain)
		{
			VoteInfoDateOut();
			// Unloading waits for the points panel's exit callback, and the Instance check skips
			// it if the object is already gone by then.
			VoteInfoPtOut(() => {
				if (MonoSingleton<EventStaticMenu>.Instance != null)
				{
					UnloadResource();
				}
			});
		}
	}

	/// <summary>
	/// 初期化 コンポーネント追加
	/// </summary>
	/// <param name="eventId">イベントId</param>
	public static void Init(int eventId_)
	{
		// A second Init while the singleton exists does nothing, even with a different event id.
		if (MonoSingleton<EventStaticMenu>.Instance == null)
		{
			// 指定のイベント情報取得
			var eventObj_ = SysMaster.GetEventObjectPassEventId(eventId_);

			// イベント情報がnullでない
			// 投票イベントのとき
			if (eventObj_ != null && eventObj_.event_type == (int)Sys.EventType.Vote)
			{
				//生成
				GameObject parent = MonoSingleton<AppUIManager>.Instance.gameObject;
				GameObject obj = new GameObject(TagName);
				obj.AddComponent<AppTag>().Tag = TagName;
				obj.transform.parent = parent.transform;

				// The two Init calls below need m_infoDate and m_infoPt to have already been
				// filled by create().
				EventStaticMenu comp = obj.AddComponent<EventStaticMenu>();

				// イベントの情報をセット
				MonoSingleton<EventStaticMenu>.Instance.m_eventId = eventId_;

				// 各要素の初期化
				MonoSingleton<EventStaticMenu>.Instance.VoteInfoDateInit();
				MonoSingleton<EventStaticMenu>.Instance.VoteInfoPtInit();
			}
		}
	}

	/// <summary>
	/// 初期化 日時設定
	/// </summary>
	public void VoteInfoDateInit()
	{
		var eventObj_ = SysMaster.GetEventObjectPassEventId(this.m_eventId);
		// event_ed_date goes through DateTime.Parse, so a string it cannot read throws here and
		// the date label is left unset.
		var evEdDate = DateTime.Parse(eventObj_.event_ed_date);
		m_infoDate.Set<DateTime>(evEdDate);
	}

	/// <summary>
	/// 信条・日時をしまっているオブジェクトをのフレームイン
	/// </summary>
	/// <param name="finishDel_"></param>
	public void VoteInfoDateIn(Action finishDel_ = null)
	{
		// When the panel is already shown, playing On keeps it in place instead of sliding it in
		// again.
		if (m_isInfoDateInAnim)
		{
			m_infoDate.AnimCtrl(EventVoteInfoDateManager.AnimState.On, finishDel_);
		}
		else
		{
			m_isInfoDateInAnim = true;
			m_infoDate.AnimCtrl(EventVoteInfoDateManager.AnimState.In, finishDel_);
		}
	}

	/// <summary>
	/// 信条・日時をしまっているオブジェクトをのフレームアウト
	/// </summary>
	/// <param name="finishDel_"></param>
	public void VoteInfoDateOut(Action finishDel_ = null)
	{
		// Only a shown panel plays Out; a hidden one plays Off, and the finish callback is passed
		// on in both cases.
		if (m_isInfoDateInAnim)
		{
			m_isInfoDateInAnim = false;
			m_infoDate.AnimCtrl(EventVoteInfoDateManager.AnimState.Out, finishDel_);
		}
		else
		{
			m_infoDate.AnimCtrl(EventVoteInfoDateManager.AnimState.Off, finishDel_);
		}
	}

	/// <summary>
	/// ポイント情報の初期化
	/// </summary>
	public void VoteInfoPtInit()
	{
		// 初期化
		m_infoPt.Init(this.m_eventId);
	}

	/// <summary>
	/// ポイント情報の更新
	/// </summary>
	public void VoteInfoPtUpdate()
	{
		// 更新
		m_infoPt.VoteEventPointUpdate();
	}

	/// <summary>
	/// ポイント情報のインアニメーション
	/// </summary>
	/// <param name="finishDel_"></param>
	public void VoteInfoPtIn(Action finishDel_ = null)
	{
		// Same In/On choice as the date panel, tracked with its own flag.
		if (m_isInfoPtInAnim)
		{
			m_infoPt.AnimCtrl(EventVoteInfoPtManager.AnimState.On, finishDel_);
		}
		else
		{
			m_isInfoPtInAnim = true;
			m_infoPt.AnimCtrl(EventVoteInfoPtManager.AnimState.In, finishDel_);
		}
	}

	/// <summary>
	/// ポイント情報のアウトアニメーション
	/// </summary>
	/// <param name="finishDel_"></param>
	public void VoteInfoPtOut(Action finishDel_ = null)
	{
		if (m_isInfoPtInAnim)
		{
			m_isInfoPtInAnim = false;
			m_infoPt.AnimCtrl(EventVoteInfoPtManager.AnimState.Out, finishDel_);
		}
		else
		{
			m_infoPt.AnimCtrl(EventVoteInfoPtManager.AnimState.Off, finishDel_);
		}
	}

	/// <summary>
	/// 起動時
	/// </summary>
	protected override void onAwake()
	{
		this.create();
	}

	/// <summary>
	/// 作る
	/// </summary>
	private void create()
	{
		// Both prefabs are instanced into the footer layer under TagName, and each must carry its
		// manager component, which the fields then hold.
		GameObject infoDateObj = AppUIManager.CreateInstance(PathEventVoteInfoData, App.UI.Footer, TagName);
		m_infoDate = infoDateObj.GetComponent<EventVoteInfoDateManager>();
		GameObject infoPtObj = AppUIManager.CreateInstance(PathEventVoteInfoPt, App.UI.Footer, TagName);
		m_infoPt = infoPtObj.GetComponent<EventVoteInfoPtManager>();
	}
}
