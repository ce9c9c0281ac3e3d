/*
 * Holds the ranking screen's data. When a ranking response arrives, ResponseInfoSearch rebuilds
 * the row list from the data store and records the player's rank, point and fetch time. It then
 * runs a coroutine that waits for every row's icon downloads before calling the finish callback.
 * SetEvent must be called first, because the point lookup uses the stored event id, while the
 * ranking response itself is read live from the API data store.
 */
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.Mypage.Eventranking.Response;
using Comm.Core.Api.GenericObjects.User;

/// <summary>
/// ランキング情報の管理
/// </summary>
public class EventRankingDataManager : MonoSingleton<EventRankingDataManager>
{
	// ランキング情報
	private List<EventRankingData> m_searchs;
	public List<EventRankingData> Searchs { get { return m_searchs; } }

	// 自分のランキング情報
	private MyRankData m_myRank;
	public MyRankData MyRank { get { return m_myRank; } }
	public class MyRankData
	{
		public uint ranking;
		public long point;
	}

	// 情報更新日
	private UpdateTimeData m_updateTime;
	public UpdateTimeData UpdateTime { get { return m_updateTime; } }
	public class UpdateTimeData
	{
		public System.DateTime time;
	}

	// ダウンロード
	private DownloadManager m_download;
	public class DownloadManager
	{
		private List<AppResourceManager.Request> m_requestList;
		private bool isError;
		public DownloadManager()
		{
			m_requestList = new List<AppResourceManager.Request>();
			isError = false;
		}
		public bool IsError { get { return isError;}}
		public void Add( AppResourceManager.Request request_)
		{
			m_requestList.Add( request_);
		}
		public void Add( AppResourceManager.Request[] requests_)
		{
			if( requests_ == null)
				return;
			if( requests_.Length < 1)
				return;
			m_requestList.AddRange( requests_);
		}
		public void Clear()
		{
			isError = false;
			m_requestList.Clear();
		}
		public IEnumerator Start( System.Action finish_)
		{
			// Checks the requests in a busy loop and yields one frame only every 15 passes.
			int rest = 15;
			int cnt = 0;
			while( true){
				int reqLen = m_requestList.Count;
				// Each pass removes at most one request: the first that is done without error, or
				// a null entry, while unfinished ones are skipped. For example, with three
				// finished requests, three passes empty the list.
				for( int j = 0; j < reqLen; j++){
					var request = m_requestList[ j];
					if( request != null){
						if(!request.IsDone)
							continue;
						// A failed request sets the error flag and ends the coroutine at once, so
						// finish_ is not called and the list keeps its remaining requests.
						if( request.IsError){
							isError = true;
							yield break;
						}
					}
					m_requestList.Remove( request);
					request = null;
					break;
				}
				if( m_requestList.Count < 1)
					break;
				cnt++;
				if( rest == cnt){
					cnt = 0;
					yield return null;
				}
			}
			if( finish_ != null)
				finish_();
			yield return null;
		}
	}

	// ローディング
	public LoadingRequestObject LoadingRequestObj { get; private set;}

	// レスポンスデータ
	public Main RankingData { get { return Comm.ApiCommManager.Instance.DataStoreReader.MypageEventranking.body;}}

	/// <summary>
	/// 初期化
	/// </summary>
	protected override void onAwake()
	{
		m_download = new DownloadManager();

		LoadingRequestObj = gameObject.AddComponent<LoadingRequestObject>();
	}

	/// <summary>
	/// 全作成
	/// </summary>
	public void ReCreateAll()
	{
		ReCreateSearchs();
	}

	/// <summary>
	/// 検索データを作成
	/// </summary>
	public void ReCreateSearchs()
	{
		m_searchs = EventRankingData.CreateSearchs();
	}
	/// <summary>
	/// レスポンス受取時の処理
	/// </summary>
	public void ResponseInfoSearch( System.Action finish_)
	{
		// Order matters: the rows must exist before DownloadSearch walks m_searchs.
		ReCreateSearchs();
		SetMyRank();
		SetUpdateTIme();

		StartCoroutine( DownloadSearch( finish_));
	}
	public IEnumerator DownloadSearch( System.Action finish_ = null)
	{
		// Clearing also resets the error flag left by an earlier failed run.
		m_download.Clear();
		int cnt = m_searchs.Count;
		for( int i = 0; i < cnt; i++){
			m_download.Add( m_searchs[i].Download());
		}

		// The request list is cleared on success; after an error the old requests and the error
		// flag remain until the next DownloadSearch clears them.
		var load = m_download.Start( () => {
			if(finish_ != null)
				finish_();
			m_download.Clear();
		});
		while( load.MoveNext())
			yield return load.Current;
	}

	public void SetMyRank()
	{
		if( m_myRank == null)
			m_myRank = new MyRankData();

		// 自分のランキングの順位
		m_myRank.ranking = RankingData.self_ranking;
		// 対象イベントのユーザー情報を取得
		var lifelineEvent = getUserEvent( m_eventId);
		// When the user has no record for this event, the previous point value is kept, which is 0
		// on the first call.
		if( lifelineEvent != null){
			// 自分のイベントのポイント
			m_myRank.point = lifelineEvent.event_point;
		}
	}

	public int GetMyRankIdx()
	{
		// Returns the index of the first row flagged myself, or -1 when the player is not in the
		// list.
		int idx = -1;
		var cnt = m_searchs.Count;
		for( int i = 0; i < cnt; i++){
			var d = m_searchs[i];
			if( d.myself == true){
				idx = d.index;
				break;
			}
		}
		return idx;
	}

	private UEvent.UEventObject getUserEvent( int eventId_)
	{
		if( SysUser.Instance.u_event == null)
			return null;
		var eventCnt = SysUser.Instance.u_event.Length;
		if( eventCnt < 1)
			return null;
		for( int i = 0; i < eventCnt; i++){
			var d = SysUser.Instance.u_event[i];
			if( d.event_id == eventId_){
				return d;
			}
		}
		return null;
	}

	public void SetUpdateTIme()
	{
		if( m_updateTime == null)
			m_updateTime = new UpdateTimeData();
		// 取得した時間を格納
		m_updateTime.time = AppUser.Date;
	}

	/// <summary>
	/// Event id that SetMyRank uses to find the user's event record; it is 0 until SetEvent is
	/// called.
	/// </summary>
	private int m_eventId;
	public void SetEvent( int eventId_)
	{
		m_eventId = eventId_;
	}

	public void LoadingRequest( IEnumerator enumerator)
	{
		// Wraps the coroutine in a LoadingRequest on the object added in onAwake.
		MonoSingleton<EventRankingDataManager>.Instance.LoadingRequestObj.LoadRequest( new LoadingRequest( enumerator));
	}
}
