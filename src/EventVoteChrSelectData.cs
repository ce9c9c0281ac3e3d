/*
 * Builds the model for the vote character-select screen. Update sends the event cheer request. On
 * success, create fills the favourite pick, one CharaData per registered vote character with
 * rank-up and title flags, and the time-based fields. It then queues icons, the favourite card,
 * the event asset and the prefabs into a DownloadManager, and calls the success callback when
 * every request is done. The event asset's callback picks the favourite's text and voice by
 * section and queues the voice files. Views read GetChara, GetIcon, Section and Favorite; all
 * assets go under TagName.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MEventCheerPlace;
using Comm.Core.Api.GenericObjects.User.UEventCheerPlace;
using Comm.Core.Api.Mypage.Eventcheer.Response;
using Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo;
using static Sys;
using UnityEngine;
using Comm.Api;

public class EventVoteChrSelectData
{
	//パス系-----------------------
	public static string[] Paths = new string[]
	{
		PathMain,
		PathListItem,
	};
	
	/// <summary>
	/// PathMain and PathListItem make up Paths, which is downloaded on every update; PathMain is
	/// the same prefab the scene instantiates in initMain.
	/// </summary>
	public const string PathMain = "Prefab/UI/Event/Event_Vote_ChrSelect.prefab";
	public const string PathListItem = "Prefab/UI/Event/Event_Vote_ChrSelect_Item.prefab";
	/// <summary>
	/// {0:000} pads the id to three digits, so chara 7 gives VoteIcon_007.png.
	/// </summary>
	public const string PathIcon = "Img/VoteIcon/VoteIcon_{0:000}.png";
	public const string PathAsset = "ScriptableObject/EventVoteChrSelect/select_{0:000}.asset";
	public const string PathAcb = "Sound/{0}/{1}.acb";
	public const string PathAwb = "Sound/{0}/{1}.awb";
	//-----------------------------
	
	private int m_eventId;
	public string TagName 
	{
		get; private set;
	}

	public int EventId
	{
		get { return m_eventId; }
	}

	// ランキング、カード、画像
	private CharaData[] m_charas;

	/// <summary>
	/// 現在日
	/// </summary>
	public VoteSection Section { get; private set; }

	/// <summary>
	/// 更新日
	/// </summary>
	public string UpDateTime { get; private set; }
	
	/// <summary>
	/// 中間結果が公開中
	/// </summary>
	public bool ResultInterval { get; private set; }
	
	/// <summary>
	/// 最終結果が公開中
	/// </summary>
	public bool ResultFinal { get; private set; }

	/// <summary>
	/// 私のイチオシ
	/// </summary>
	public FavoriteData Favorite { get; private set; 	}

	public string MiddleResultDate { get; private set; }

    /// <summary>
    /// 総キャラ数規定
    /// </summary>
    public int CharaLength
    {
        get { return m_charas != null ? m_charas.Length : 0; }
    }

	/// <summary>
	/// 自分が担当かどうか
	/// </summary>
	public bool IsMember
	{
		// True whenever the chosen character differs from ISUKE_CHARA, which setFavorite keeps
		// when GetEventVoteFavorite returns null.
		get { return m_fcharaId != ISUKE_CHARA; }
	}

	/// <summary>
	/// Read from the shared data store on every access, after connect's request has succeeded.
	/// </summary>
	private Comm.Core.Api.Mypage.Eventcheer.Response.Main m_response
	{
		get{ return Comm.ApiCommManager.Instance.DataStoreReader.MypageEventcheer.body; }
	}

	// 公式押し用画像
	public class FavoriteData
	{
		public readonly int cardId;
		public readonly int charaId;
		public readonly string text;
		public readonly string voiceType;
		public readonly string voiceCueSheet;
		public readonly string voiceCueName;

		public FavoriteData(
			int cardId_,
			int charaId_,
			string text_,
			string voiceType_,
			string voiceCueSheet_,
			string voiceCueName_
		)
		{
			cardId = cardId_;
			charaId = charaId_;
			text = text_;
			voiceType = voiceType_;
			voiceCueSheet = voiceCueSheet_;
			voiceCueName = voiceCueName_;
		}
	}

	private FavoriteData m_favorite;
	private DownloadManager m_download;
	private MonoBehaviour m_mono;
	private int m_fcardId;
	private int m_fcharaId;
	private const int ISUKE_CARD = 361;
	private const int ISUKE_CHARA = 41;

	/// <summary>
	/// ランキング情報
	/// </summary>
	public class RankingInfo
	{
		public int charaId;
		public bool upFlg;
		public int ranking;

		public RankingInfo(int charaId_, bool upFlg_, int ranking_)
		{
			charaId = charaId_;
			upFlg = upFlg_;
			ranking = ranking_;
		}
	}
	
	/// <summary>
	/// キャラ別のデータ
	/// </summary>
	public class CharaData
	{
		public readonly int charaId;
		public readonly int cardId;
		public readonly int rankUp;
		public readonly bool getTitle;
		
		public CharaData(
			int charaId_,
			int cardId_,
			int rankUp_,
			bool getTitle_
		)
		{
			charaId = charaId_;
			cardId = cardId_;
			rankUp = rankUp_;
			getTitle = getTitle_;
		}
	}
	
	public EventVoteChrSelectData(
	MonoBehaviour mono_,
	int eventId_,
	string tagName_
	)
	{
		m_mono = mono_;
		m_eventId = eventId_;
		TagName = tagName_;

		m_download = new DownloadManager();
	}
	
	public void Update(System.Action success_, System.Action<int> error_)
	{
		update( success_, error_ );
	}
	
	/// <summary>
	/// 計算済みキャラ組みを主席
	/// </summary>
	public CharaData GetChara(int idx_)
	{
		// Returns null before the list is built or when idx_ is at or past the end of it.
		if( m_charas == null ){ return null; }
		if( m_charas.Length <= idx_ ){ return null; }
		
		return m_charas[idx_];
	}

	/// <summary>
	/// アイコン取得
	/// </summary>
	public Texture GetIconForIdx(int idx_)
	{
		CharaData chara = GetChara(idx_);
		if( chara == null ){ return null; }
		
		return GetIcon(chara.charaId);
	}
	
	public Texture GetIcon(int charaId_)
	{
		return AppResourceManager.Load<Texture>(
			string.Format(PathIcon, charaId_),
			TagName
		);
	}
	
	/// <summary>
	/// 初期化
	/// </summary>
	private void update(Action success_, Action<int> error_)
	{
		connect( success_, error_ );
	}
	
	private void create(Action finish_)
	{
		//キャラデータ作成
		createChara();
		
		createTime();
		
		// Section is set in createTime before the downloads start because downloadCharaFavorite
		// matches asset entries against it.
		m_mono.StartCoroutine( downloads(
			finish_,
			null
		));
	}

	private void createChara()
	{
		setFavorite();
		
		setCharaList();
	}

	/// <summary>
	/// Starts from the ISUKE card and chara and only overrides them when a favourite is stored for
	/// this event, taking its chara_id and card_id2.
	/// </summary>
	private void setFavorite()
	{
		//選ばれた投票キャラ、カード
		m_fcardId = ISUKE_CARD;
		m_fcharaId = ISUKE_CHARA;
		var favorite = SysUser.GetEventVoteFavorite(m_eventId);
		if( favorite == null ){ return; }
		m_fcharaId = favorite.chara_id;
		m_fcardId = favorite.card_id2;
	}

	private void setCharaList()
	{
		//マスター
		var masterEvent = SysMaster.GetEventObjectPassEventId(m_eventId);
		
		//登録されている投票キャラ
		var characters = SysMaster.GetEventVoteCharaList(m_eventId);
		
		int len = characters.Count;
		// The array is sized before the master check, so with no master event every slot stays
		// null and GetChara returns null for each index.
		m_charas = new CharaData[ len ];
		if( masterEvent == null ){ return; }
		
		for( int i = 0; i < len; i++ )
		{
			var carrcter = characters[i];
			
			var octber = getApiRankInfo(carrcter.chara_id);
			// Stays 0 when the ranking response has no entry for this character; item views show
			// the UP mark only for values above 0.
			int upFlag = 0;
			if( octber != null ){ upFlag = octber.up_flag; }
			
			//称号GET
			var infomation = SysUser.GetEventVoteChara( m_eventId, carrcter.chara_id );
			
			bool getTitle = false;
			
			if( infomation != null )
			{
				// The title counts as earned when the user's cheer points reach the border: with a
				// border of 1000, 1000 points sets getTitle and 999 does not. A null border or no
				// user record leaves it false.
				var border = masterEvent.title_border_point;
				
				if( border != null )
				{
					long punch = (long)border;
					
					if( infomation.cheer_point >= punch )
					{
						getTitle = true;
					}
				}
			}
			
			var chara = new CharaData(
				carrcter.chara_id,
				carrcter.card_id2,
				upFlag,
				getTitle
			);
			m_charas[ i ] = chara;
		}
	}

	private void createTime()
	{
		UpDateTime = upDate();
		
		MiddleResultDate = middleResultDate();
		
		Section = SysMaster.GetEventVoteSection( m_eventId );

		ResultInterval = resultInterval();
		
		ResultFinal = resultFinal();
	}
	
	private string upDate()
	{
		// Formats the server ranking timestamp as month/day hour:minute, or returns empty when the
		// response has none.
		string dt = m_response.vote_ranking_date;
		if( dt == null ){ return string.Empty; }
		return System.DateTime.Parse( dt ).ToString("MM/dd HH:mm");
	}

	private string middleResultDate()
	{
		DateTime? get = middleDate();
		if( get == null ){ return string.Empty; }
		return ((DateTime)get).ToString("MM/dd HH:mm");
	}

	private DateTime? middleDate()
	{
		var masterEvent = SysMaster.GetEventObjectPassEventId(m_eventId);
		if( masterEvent == null ){ return null; }
		if( masterEvent.middle_report_date == null ){ return null; }
		return System.DateTime.Parse( masterEvent.middle_report_date );
	}
	
	private DateTime? finalDate()
	{
		var masterEvent = SysMaster.GetEventObjectPassEventId(m_eventId);
		if( masterEvent == null ){ return null; }
		if( masterEvent.final_report_date == null ){ return null; }
		return System.DateTime.Parse( masterEvent.final_report_date );
	}

	private bool resultInterval()
	{
		return checkResultDate(middleDate());
	}
	
	private bool resultFinal()
	{
		return checkResultDate(finalDate());
	}
	
	/// <summary>
	/// True only once AppUser.Date has reached the given date; a null date, such as a missing
	/// report date in master, counts as not yet published.
	/// </summary>
	private bool checkResultDate( DateTime? date_ )
	{
		if( date_ == null ){ return false; }
		
		//サーバーから取れる今日日付が今より遅かったらfalse
		if( AppUser.Date < (DateTime)date_ ){ return false; }
		
		return true;
	}
	
	//ダウンロード-------------------
	private IEnumerator downloads( Action finish_, Action error_ )
	{
		// Resets the error flag and drops requests left from an earlier update before queuing the
		// new ones.
		m_download.Clear();

		downloadChara();
		
		download( Paths );

		// Start re-reads the request count on each pass, so requests queued while it runs, such as
		// the voice files from downloadCharaFavorite, are waited for if added before the list
		// empties.
		var load = m_download.Start( finish_ );
		
		while( load.MoveNext() )
		{
			yield return load.Current;
		}
		
		// Start ends without calling finish_ when a request fails, so only error_ is signalled
		// here, and create passes null for it.
		if( m_download.IsError )
		{
			if( error_ != null ){ error_(); }
		}
	}

	private void downloadChara()
	{
		int len = m_charas.Length;
		
		for( int i = 0; i < len; i++ )
		{
			var chara = m_charas[ i ];
			
			download( string.Format( PathIcon, chara.charaId ) );
		}
		
		download(
			SysPath.GetCard20( m_fcardId )
		);
		
		// The callback receives the asset path once downloaded, or at once when Download returns
		// no request.
		download(
			string.Format( PathAsset, EventId ),
			( assetPath_ ) => downloadCharaFavorite( assetPath_ )
		);
	}
	
	private void downloadCharaFavorite( string assetPath_ )
	{
		// The favourite is resolved only once per instance; later updates keep the first result
		// and queue no voice files.
		if( Favorite != null ){ return; }
		
		EventVoteChrSelectScriptableObject asset = AppResourceManager.Load<EventVoteChrSelectScriptableObject>(
			assetPath_,
			TagName
		);
		
		//文言&ボイスキュー
		var assetChara = getAssetChara(asset);
		
		//とりまDL
		download( 
			string.Format(
				PathAcb,
				assetChara.voiceType,
				assetChara.voiceCueSheet
			)
		);
		// The .awb file is only fetched for streaming voices; the .acb is always queued.
		if( assetChara.voiceStreaming )
		{
			download( 
				string.Format(
					PathAwb,
					assetChara.voiceType,
					assetChara.voiceCueSheet
				)
			);
		}

		Favorite = new FavoriteData(
			m_fcardId,
			m_fcharaId,
			assetChara.text,
			assetChara.voiceType,
			assetChara.voiceCueSheet,
			assetChara.voiceCueName
		);
	}

	/// <summary>
	/// Finds the sheet for the favourite chara and then the entry for the current Section. When
	/// there is no asset, no sheet or no matching section, an entry with empty strings is returned,
	/// so Favorite is still built.
	/// </summary>
	private EventVoteChrSelectCharaData getAssetChara(EventVoteChrSelectScriptableObject asset_)
	{
		if( asset_ != null && asset_.sheetList != null )
		{
			int len = asset_.sheetList.Length;
			for( int i = 0; i < len; i++ )
			{
				var all = asset_.sheetList[ i ];
				
				if( all.charaId == m_fcharaId )
				{
					var sheetChara = getAssetCharaForSheet( all );
					if( sheetChara != null ){ return sheetChara; }
				}
			}
		}
		
		return new EventVoteChrSelectCharaData()
		{
			voiceType = string.Empty,
			voiceCueSheet = string.Empty,
			voiceCueName = string.Empty,
			text = string.Empty,
		};
	}

	private EventVoteChrSelectCharaData getAssetCharaForSheet(
	EventVoteChrSelectSheetData sheet_
	)
	{
		if( sheet_ == null ){ return null; }
		
		int len = sheet_.charaData.Length;
		for( int i = 0; i < len; i++ )
		{
			var data = sheet_.charaData[ i ];
			
			if( data.section == Section )
			{
				return data;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// API：ランキング情報取得
	/// </summary>
	private RankingInfoObject getApiRankInfo(int charaId_)
	{
		var rankInfo = m_response.ranking_info;
		if( rankInfo == null ){ return null; }
		
		int len = rankInfo.Length;
		for( int i = 0; i < len; i++ )
		{
			var ranking = rankInfo[ i ];

			if( ranking.chara_id == charaId_ )
			{
				return ranking;
			}
		}
		
		return null;
	}

	/// <summary>
	/// DLキューに積む
	/// </summary>
	private void download(string path_, Action<string> finish_ = null)
	{
		if( m_download == null )
		{
			m_download = new DownloadManager();
		}

		AppResourceManager.Request request =
			AppResourceManager.Download( path_, TagName, finish_ );
		
		// A null request means there is nothing to wait for, so the callback runs immediately with
		// the path.
		if( request != null )
		{
			m_download.Add( request );
		}
		else
		{
			if( finish_ != null )
			{
				finish_( path_ );
			}
		}
	}
	
	private void download(string[] paths_)
	{
		if( paths_ == null ){ return; }
		
		if( m_download == null )
		{
			m_download = new DownloadManager();
		}
	
		int len = paths_.Length;
		
		for( int i = 0; i < len; i++ )
		{
			// Null requests are added as they are; Start treats a null entry as finished and
			// removes it.
			m_download.Add( AppResourceManager.Download( paths_[ i ], TagName ) );
		}
	}
	
	private void connect(System.Action success_, Action<int> error_)
	{
		SysRequestEventCheer.EventCheer( 
			m_eventId,
			( Comm.Api.enStatusCode statusCode_ )=>
			{
				// On any non-OK status the network error dialog opens and neither success_ nor
				// error_ is called.
				if( statusCode_ != Comm.Api.enStatusCode.OK )
				{
					DialogNetworkError.OpenTop( statusCode_ );
					return;
				}
				
				create( success_ );
			}
		);
	}

	public class DownloadManager
	{
		private List<AppResourceManager.Request> m_requestList;
		bool isError;

		public DownloadManager()
		{
			m_requestList = new List<AppResourceManager.Request>();
			
			isError = false;
		}

		/// <summary>
		/// エラーがあったらtrue
		/// </summary>
		/// <value><c>true</c> if this {@link instance} is error; otherwise, <c>false</c>.</value>
		public bool IsError
		{ 
			get { return isError; }
		}
		
		public void Add(
			AppResourceManager.Request request_ )
		{
			m_requestList.Add( request_ );
		}
		
		public void Add(
			AppResourceManager.Request[] requests_ )
		{
			if( requests_ == null ){ return; }
			if( requests_.Length < 1 ){ return; }
			
			m_requestList.AddRange( requests_ );
		}

		public void Clear()
		{
			isError = false;
			
			m_requestList.Clear();
		}

		/// <summary>
		/// Each pass scans for the first finished request, removes it and starts over; unfinished
		/// ones are skipped. A finished request with an error sets IsError and ends the coroutine
		/// without calling finish_. Once the list is empty, finish_ runs. The loop yields one frame
		/// only after every 15 passes, so with three pending requests it scans 15 times per frame
		/// until one completes.
		/// </summary>
		public IEnumerator Start(
			Action finish_ )
		{
			int rest = 15;
			int cnt = 0;
			
			while( true )
			{
				int reqLen = m_requestList.Count;

				for( int i = 0; i < reqLen; i++ )
				{
					AppResourceManager.Request request = m_requestList[ i ];
					
					if( request != null )
					{
						if( request.IsDone == false ){ continue; }
						
						if( request.IsError )
						{
							isError = true;
							
							yield break;
						}
					}

					m_requestList.Remove( request );
					request = null;
					break;
				}

				if( m_requestList.Count < 1 )
				{
					break;
				}

				cnt++;
				if( rest == cnt )
				{
					cnt = 0;
					yield return null;
				}
			}
			
			if( finish_ != null ){ finish_(); }
			
			yield return null;
		}
	}
}
