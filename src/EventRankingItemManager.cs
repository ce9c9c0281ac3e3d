/*
 * Feeds ranking rows into a scroll view. CreateItemList records the event, sets the event name and
 * starts the camera with one item per row in EventRankingDataManager. The camera's callback then
 * fills each item with the row at its index, and the scroll camera is stored per event id.
 */
using Comm.Core.Api.Mypage.Eventranking.Response;
using Comm.Core.Api.GenericObjects.Others;
using System.Collections.Generic;

public class EventRankingItemManager : MonoSingleton<EventRankingItemManager>
{
	/// <summary>
	/// リスト作成用クラス
	/// </summary>
	public class EventList
	{
		public UIScrollViewCamera camera;
	}

	/// <summary>
	/// リスト作成用ディクショナリー
	/// キー : イベントID
	/// </summary>
	private Dictionary<int, EventList> m_eventList;

	/// <summary>
	/// イベントID
	/// </summary>
	private int m_eventId;

	private EventList ListData {
		get {
			EventList d = null;
			// Creates an empty entry on first access for the current event id, so reading ListData
			// never returns null.
			if( !m_eventList.TryGetValue( m_eventId, out d)){
				m_eventList.Add( m_eventId, new EventList());
				d = m_eventList[ m_eventId];
			}
			return d;
		}
	}
	public int CurrentEventId { get { return m_eventId;}}

	protected override void onAwake()
	{
		m_eventList = new Dictionary<int, EventList>();
	}

	public void SetEvent( int eventId_)
	{
		m_eventId = eventId_;
	}

	public int GetListCount()
	{
		var list = MonoSingleton<EventRankingDataManager>.Instance.Searchs;
		if( list == null)
			return 0;
		return MonoSingleton<EventRankingDataManager>.Instance.Searchs.Count;
	}

	public void CreateItemList( int eventId_, string path_, UIScrollViewCamera camera_, string tagName_)
	{
		SetEvent( eventId_);

		// イベント名
		EventRankingItemMain.SetEventName( eventId_);

		// With no rows nothing is stored and the scroll view is not started.
		if( GetListCount() < 1)
			return;
		
		ListData.camera = camera_;

		ListData.camera.OnStart( path_, GetListCount(), tagName_, ( idx_,obj_) => {
			setItem( idx_, obj_, tagName_);
		}, null);
	}

	private void setItem( int idx_, UnityEngine.GameObject obj_, string tagName_)
	{
		// The camera index maps straight onto Searchs, whose count was passed to OnStart.
		EventRankingData data = MonoSingleton<EventRankingDataManager>.Instance.Searchs[ idx_];
		var item = obj_.GetComponent<EventRankingItemMain>();

		// 表示設定
		item.Set( data, tagName_);
	}
}
