/*
 * Builds the present box and present history lists from the cached API responses, and downloads
 * the prefabs and item icons they need before reporting success. UpdateBox and UpdateHistory ask
 * PresentManager to connect. On success the loading indicator is turned on and the response array
 * becomes an ItemData dictionary plus an ordered id list. Each item's icon is queued on the shared
 * DownloadManager, and a coroutine on the supplied MonoBehaviour waits for every request. The
 * shared prefabs in Paths are queued only on the first build, tracked by m_first, and DateData
 * turns a limit date string into a remaining count in days, hours or minutes, computed on first
 * query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PresentData {
	public const string PathMain     = "Prefab/UI/Present/Present.prefab";
	public const string PathItem     = "Prefab/UI/Present/Present_Item.prefab";
	public const string PathFilterPresent = "Prefab/UI/Present/DialogContL_PresentFilter.prefab";
	public const string PathFilterHistory = "Prefab/UI/Present/DialogContM_PresentFilter.prefab";
	private const int   IsukeCard     = 361;
	private const int   IsukeChara    = 41;

	/// <summary>
	/// Tracks a batch of resource requests and, as a coroutine, polls them until each finishes or
	/// one fails. Clear resets the error flag along with the list, so it must run before the
	/// manager is reused.
	/// </summary>
	public class DownloadManager {
		private List<AppResourceManager.Request> m_requestList;
		private bool isError;


		public bool IsError { 
			get { 
				return isError; 
			} 
		}


		public DownloadManager() {
			m_requestList = new List <AppResourceManager.Request>();
			isError = false;
		}

		public void Add( AppResourceManager.Request request_ ) {
			m_requestList.Add( request_ );
		}

		public void Add( AppResourceManager.Request[] requests_ ) {
			// Null and empty arrays are ignored, so callers can pass results straight through.
			if ( requests_ == null ) {
				return;
			}
			
			if ( requests_.Length < 1 ) {
				return;
			}

			m_requestList.AddRange( requests_ );
		}

		public void Clear() {
			isError = false;
			m_requestList.Clear();
		}

		/// <summary>
		/// Each pass of the outer loop removes at most one finished or null request, then scans
		/// again from the start, because removing inside the for loop would shift the indices. A
		/// request still in progress is skipped. The first finished request that reports an error
		/// sets IsError and ends the coroutine without calling finish_, leaving the rest in the
		/// list. Every 15 passes, counted by cnt against rest, it yields one frame, so 30 passes
		/// yield twice. An empty list calls finish_ at once.
		/// </summary>
		public IEnumerator Start( Action finish_ ) {
			int rest = 15;
			int cnt = 0;
			while( true ) {
				int reqLen = m_requestList.Count;
				for ( int i = 0; i < reqLen; i++ ) {
					var request = m_requestList[ i ];
					if( request != null ) {
						if ( !request.IsDone ) {
							continue;
						}

						if ( request.IsError ) {
							isError = true;
							yield break;
						}
					}

					m_requestList.Remove( request );
					request = null;
					break;
				}

				// Leaving the loop here is the only path that reaches finish_.
				if ( m_requestList.Count < 1 ) {
					break;
				}
				
				cnt ++;
				if ( rest == cnt ) {
					cnt = 0;
					yield return null;
				}
			}

			if ( finish_ != null ) {
				finish_ ();
			}
			yield return null;
		}
	}

	public class ItemData {
		public long                presentId;
		public Texture             texture;
		public bool                newFlg;
		public Sys.ItemType        itemType;
		public int?                optionId;
		public int                 num;
		public DateData            remainDate;
		public string              getDateString;
		public string              message;
		public bool                btnDisp;
		private DateTime?          m_getDate;

		public ItemData() { }

		/// <summary>
		/// Parses getDateString with SysRequest.StringToDate on first read and caches the result in
		/// m_getDate, so later reads skip the parse; changing getDateString afterwards does not
		/// refresh it.
		/// </summary>
		public DateTime getDate {
			get {
				if ( !m_getDate.HasValue ) {
					m_getDate = SysRequest.StringToDate( getDateString );
				}
				return m_getDate.Value;
			}
		}
	}

	/// <summary>
	/// Time remaining until a limit date. The three fields hold State.None (-999) when there is no
	/// usable limit and State.Default (-1) when nothing has been computed yet; setRemainDate
	/// replaces Default with real values on the first query.
	/// </summary>
	public class DateData {
		public enum Unit {
			None,
			Day,
			Hour,
			Min,
			Sec,
		}
		public enum State {
			None = -999,
			Default = -1,
		}
		private int                m_day;
		private int                m_hour;
		private int                m_min;
		private DateTime           m_nowDate;
		private string             m_remainDate;

		public DateData() {
			m_day = (int)State.None;
			m_hour = (int)State.None;
			m_min = (int)State.None;
		}

		/// <summary>
		/// Stores the inputs and marks the fields Default; parsing waits until IsNone or a
		/// GetMaxUnit call.
		/// </summary>
		public DateData( DateTime nowDate_, string remainDate_ ) {
			m_nowDate = nowDate_;
			m_remainDate = remainDate_;
			stateDefault ();
		}

		public bool IsNone() {
			setRemainDate ();
			return isNone ();
		}

		/// <summary>
		/// Returns the count in the largest non-zero unit. With 1 day 3 hours 20 minutes left,
		/// m_day is 1, so the result is 1. With 40 seconds left all components are 0, the unit is
		/// Sec and the result is 1. With no usable limit it returns -999.
		/// </summary>
		public int GetMaxUnitNum() {
			Unit unit = getMaxUnitType ();

			if ( unit == Unit.Day ) {
				return m_day;
			}

			if ( unit == Unit.Hour ) {
				return m_hour;
			}

			if ( unit == Unit.Min ) {
				return m_min;
			}

			if ( unit == Unit.Sec ) {
				return 1;
			}
			
			return (int)State.None;
		}

		/// <summary>
		/// Maps the largest unit to the string id that PresentItemMain passes to
		/// SysString.GetCommon as the unit label; Min and Sec share 323, and None yields -999.
		/// </summary>
		public int GetMaxUnitFixedId() {
			Unit unit = getMaxUnitType ();
			if ( unit == Unit.Day ) {
				return 321;
			}

			if ( unit == Unit.Hour ) {
				return 322;
			}

			if ( unit == Unit.Min ) {
				return 323;
			}

			if ( unit == Unit.Sec ) {
				return 323;
			}
			
			return (int)State.None;
		}

		/// <summary>
		/// Checks the components from largest to smallest. A minute count of zero still counts as
		/// Sec, so less than a minute left is shown rather than dropped. A negative minute
		/// component, as with a limit already passed, falls through to None.
		/// </summary>
		private Unit getMaxUnitType() {
			setRemainDate ();

			if ( m_day > 0 ) {
				return Unit.Day;
			}
			
			if ( m_hour > 0 ) {
				return Unit.Hour;
			}

			if ( m_min > 0 ) {
				return Unit.Min;
			}

			if ( m_min >= 0 ) {
				return Unit.Sec;
			}

			return Unit.None;
		}

		private bool isNone() {
			if ( m_day != (int)State.None 
			     || m_hour != (int)State.None 
			     || m_min != (int)State.None ) {
				return false;
			}
			return true;
		}

		private bool isDefault() {
			if ( m_day != (int)State.Default 
			     || m_hour != (int)State.Default 
			     || m_min != (int)State.Default ) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Parses at most once, returning early when the fields already hold None or computed
		/// values. If DateTime.TryParse rejects the string, the fields switch to None. Otherwise
		/// the components of remainDate minus m_nowDate are stored, so 1.03:20:00 gives 1, 3 and
		/// 20, not total hours or minutes.
		/// </summary>
		private void setRemainDate() {
			if ( isNone () ) {
				return;
			}

			if ( !isDefault () ) {
				return;
			}

			DateTime remainDate;
			bool b = DateTime.TryParse( m_remainDate, out remainDate );
			if ( !b ) {
				stateNone ();
				return;
			}

			TimeSpan ts = remainDate - m_nowDate;

			m_day = ts.Days;
			m_hour = ts.Hours;
			m_min = ts.Minutes;
		}

		private void stateNone() {
			state( State.None );
		}

		private void stateDefault() {
			state( State.Default );
		}

		private void state( State state_ ) {
			m_day = (int)state_;
			m_hour = (int)state_;
			m_min = (int)state_;
		}
	}

	private enum ListType {
		Box,
		History,
	}

	private DownloadManager m_download;
	private MonoBehaviour m_mono;

	/// <summary>
	/// Shared prefabs queued once per instance on the first build; the list includes the card asset
	/// from PathIsuke, resolved through SysPath.GetCard20.
	/// </summary>
	public static string[] Paths = new string [] {
		PathMain,
		PathItem,
		PathFilterPresent,
		PathFilterHistory,
		PathIsuke,
	};

	private bool m_first;

	/// <summary>
	/// tagName_ becomes the tag for every download this instance starts.
	/// </summary>
	public PresentData( MonoBehaviour mono_, string tagName_ ) {
		m_mono = mono_;
		TagName = tagName_;
		m_first = true;
		m_download = new DownloadManager ();
	}

	public static string PathIsuke {
		get {
			return SysPath.GetCard20 (IsukeCard);
		}
	}

	private Comm.Core.Api.Box.List.Response.Root ResBox {
		get {
			return Comm.ApiCommManager.Instance.DataStoreReader.BoxList;
		}
	}

	private Comm.Core.Api.Box.History.Response.Root ResHistory {
		get {
			return Comm.ApiCommManager.Instance.DataStoreReader.BoxHistory;
		}
	}

	public Dictionary <long, ItemData> Box { 
		get;
		private set;
	}

	public List <long> BoxIdList { 
		get;
		private set;
	}

	public Dictionary <long, ItemData> History { 
		get;
		private set;
	}

	public List <long> HistoryIdList { 
		get;
		private set;
	}

	/// <summary>
	/// Null when the box response has no body, which makes createBoxList keep the previous lists.
	/// </summary>
	private Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[] UBox {
		get {
			if ( ResBox.body == null ) {
				return null;
			}
			return ResBox.body.u_box;
		}
	}

	private Comm.Core.Api.GenericObjects.User.UBoxHistory.UBoxHistoryObject[] UHistory {
		get {
			if ( ResHistory.body == null ) {
				return null;
			}
			return ResHistory.body.u_box_history;
		}
	}


	public string TagName { 
		get;
		private set;
	}

	public PresentData Data {
		get;
		private set;
	}

	public void UpdateBox( Action success_, Action <int> error_ ) {
		connectBox ( success_, error_ );
	}

	public void UpdateHistory( Action success_, Action <int> error_ ) {
		connectHistory ( success_, error_ );
	}

	/**
	 * サーバー側にはアクセスしない。ローカルであればAPIから作り直しているが、サーバー処理はさせる必要が無いため。
	 **/ 
	public void RemoveBox( List <long> idList_ ) {
		if ( idList_ == null ) {
			return;
		}

		if ( idList_.Count < 1 ) {
			return;
		}

		// Only BoxIdList loses the ids; the Box dictionary keeps their ItemData. Ids that are not
		// in the list are ignored by List.Remove.
		int len = idList_.Count;
		for ( int i = 0; i < len; i++ ) {
			BoxIdList.Remove( idList_ [ i ] );
		}
	}

	/// <summary>
	/// Queues Paths on the first build only; later builds download just the item icons.
	/// </summary>
	private void createFirst() {
		if ( m_first ) {
			download( Paths );
			m_first = false;
		}
	}

	private void createBox( Action finish_ ) {
		// Clear resets the error flag and drops requests left over from a failed earlier run
		// before new ones are queued.
		m_download.Clear ();
		createFirst ();
		createBoxList ();

		// The error callback only turns the loading indicator off; success_ is not called when a
		// download fails.
		m_mono.StartCoroutine( downloads( finish_, () => AppLoading.Off () ) );
	}

	private void createBoxList() {
		if ( UBox == null ) {
			return;
		}

		// One timestamp is taken for the whole list, so every item's remaining time is measured
		// from the same moment.
		var nowDate = AppUser.Date;
		// New collections replace the old ones, so items missing from the response disappear.
		// Dictionary.Add throws if two entries share a box_no.
		Box = new Dictionary <long, ItemData> ();
		BoxIdList = new List <long> ();
		int boxLen = UBox.Length;
		for ( int i = 0; i < boxLen; i++ ) {
			var ubox = UBox [ i ];
			var data = new ItemData ();
			long presentId           = ubox.box_no;
			data.presentId           = presentId;
			data.itemType            = (Sys.ItemType)ubox.type;
			data.optionId            = ubox.option_id;
			data.num                 = ubox.num;
			data.getDateString       = ubox.in_date;
			data.newFlg              = ubox.new_flag > 0 ? true : false;
			data.btnDisp             = true;
			data.remainDate          = new DateData ( nowDate, ubox.limit_date );
			data.message             = ubox.message;
			Box.Add( presentId, data );
			BoxIdList.Add( presentId );
			// Icons are queued per item, so items with the same type and option queue the same
			// icon path again.
			downloadIcon ( data.itemType, data.optionId );
		}
	}

	private void createHistory( Action finish_ ) {
		m_download.Clear ();
		createFirst ();
		createHistoryList ();

		m_mono.StartCoroutine( downloads( finish_, () => AppLoading.Off () ) );
	}

	private void createHistoryList() {
		if ( UHistory == null ) {
			return;
		}

		History = new Dictionary <long, ItemData> ();
		HistoryIdList = new List <long> ();
		int boxLen = UHistory.Length;
		for ( int i = 0; i < boxLen; i++ ) {
			var uHistory = UHistory [ i ];
			var data = new ItemData ();
			// History entries are keyed by their array index, so the ids run from 0 to length
			// minus 1 and are reassigned on each rebuild.
			long presentId           = i;
			data.presentId           = presentId;
			data.itemType            = (Sys.ItemType)uHistory.type;
			data.optionId            = uHistory.option_id;
			data.num                 = uHistory.num;
			data.getDateString       = uHistory.in_date;
			data.newFlg              = false;
			// With no DateData and no button, PresentItemMain leaves the limit text empty, uses
			// the history date title and hides the button.
			data.btnDisp             = false;
			data.remainDate          = null;
			data.message             = uHistory.message;
			History.Add( presentId, data );
			HistoryIdList.Add( presentId );
			downloadIcon ( data.itemType, data.optionId );
		}
	}

	private void downloadIcon( Sys.ItemType type_, int? optionId_ ) {
		download ( SysPath.GetIcon ( (int)type_, optionId_ ) );
	}

	/// <summary>
	/// Steps DownloadManager.Start by hand and forwards each yielded value, so its frame waits
	/// happen inside this coroutine and IsError can be checked once it ends.
	/// </summary>
	private IEnumerator downloads( Action finish_, Action error_ ) {
		if ( m_first ) {
			download( Paths );
			m_first = false;
		}

		var load = m_download.Start( finish_ );
		while( load.MoveNext() ) {
			yield return load.Current;
		}

		if ( m_download.IsError ) {
			if ( error_ != null ) {
				error_ ();
			}
		}
	}

	/// <summary>
	/// Creates the manager if it is missing; finish_ is handed to AppResourceManager.Download.
	/// </summary>
	private void download( string path_, Action<string> finish_ = null ) {
		if ( m_download == null ) {
			m_download = new DownloadManager ();
		}
		m_download.Add( AppResourceManager.Download( path_, TagName, finish_ ) );
	}

	private void download( string[] paths_ ) {
		if ( paths_ == null ) {
			return;
		}

		if ( m_download == null ) {
			m_download = new DownloadManager ();
		}

		int len = paths_.Length;
		for ( int i = 0; i < len; i++ ) {
			m_download.Add( AppResourceManager.Download( paths_ [ i ], TagName ) );
		}
	}



	private void connectBox( Action success_, Action <int> error_ ) {
		PresentManager.Instance.ConnectBoxList ( 
			() => {
				// The loading indicator stays on until loadFinish runs; on a download error
				// finish_ is not called, and the error callback turns it off instead.
				AppLoading.On ();
				createBox( loadFinish( success_ ) );
			}, 
			error_
		);
	}

	private void connectHistory( Action success_, Action <int> error_ ) {
		PresentManager.Instance.ConnectBoxHistory ( 
			() => {
				AppLoading.On ();
				createHistory( loadFinish( success_ ) );
			}, 
			error_
		);
	}

	/// <summary>
	/// Wraps success so that the loading indicator turned on in connectBox or connectHistory is
	/// turned off before the caller's callback runs.
	/// </summary>
	private Action loadFinish( Action finish_ ) {
		return () => {
			AppLoading.Off ();
			
			if ( finish_ != null ) {
				finish_ ();
			}
		};
	}
}
