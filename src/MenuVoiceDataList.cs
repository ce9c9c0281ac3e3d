/*
 * Builds and caches, per character, the list of voices shown in the voice menu, and answers
 * filtered, ordered key lists for it. The first SetUp for a character creates its item dictionary
 * and sort settings, queues its card image and waits for it in a coroutine on the given
 * MonoBehaviour. Later SetUp calls reuse the cached data, refresh ownership flags from the user
 * voice table and call finish_ at once. GetSortList applies the current Sort settings to the keys
 * of the current dictionary. VoiceDownload fetches a voice's cue sheet files on demand and stores
 * the sound info on its item.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.Master.MVoice;
using Comm.Core.Api.GenericObjects.Master.MVoicePackage;
using Comm.Core.Api.GenericObjects.User.UVoice;

public class MenuVoiceDataList : MenuVoiceDataBase {

	/// <summary>
	/// One row of the list. year is derived from opDate, sound stays null until VoiceDownload
	/// succeeds, and getFlg and newFlg come from the user voice table.
	/// </summary>
	public class ItemData {
		public int voiceId;
		public MVoiceObject mVoice;
		public MVoicePackageObject mPackage;
		public SysSound.CueSheetInfo sound;
		public int year;
		public DateTime opDate;
		public bool newFlg;
		public bool getFlg;
		public bool playFlg;
	}

	public static readonly string PathItem = "Prefab/UI/Menu/Menu_Voice_Item_Voice.prefab";
	public static string PathImg( int charaId_ ) { return SysPath.GetCard20( charaId_, 1 ); }
	public string PathImg() { return SysPath.GetCard20( CharaId, 1 ); }

	public static string[] Paths() {
		List<string> list = new List<string>();
		list.Add( PathItem );
		list.Add( MenuVoiceDataListSort.PathFilter );
		return list.ToArray();
	}

	private MonoBehaviour m_mono;
	/// <summary>
	/// Item dictionaries keyed by character id, then by voice id; m_current points at the one for
	/// CharaId.
	/// </summary>
	private Dictionary<int, Dictionary<int, ItemData>> m_list;

	private Dictionary<int, ItemData> m_current;

	public Dictionary<int, ItemData> VoiceList {
		get {
			return m_current;
		}
	}

	public int CharaId {
		get;
		private set;
	}

	public MenuVoiceDataList( MonoBehaviour mono_, string tagName_ ) : base( tagName_ ) {
		m_mono = mono_;
		m_list = new Dictionary<int, Dictionary<int, ItemData>>();
		m_sort = new Dictionary<int, MenuVoiceDataListSort>();
	}

	public void SetUp( int charaId_, System.Action finish_, System.Action error_ ) {
		CharaId = charaId_;
		if( m_list.ContainsKey( CharaId ) ) {
			// On the cached path error_ is not used, and finish_ runs before SetUp returns.
			update( finish_ );
		} else {
			create( finish_, error_ );
		}
	}

	//============================================================
	// #安定化
	// NOTE:初期化設定
	//============================================================

	private void create( System.Action finish_, System.Action error_ ) {

		// createSort registers this character's sort settings and makes them current. updateUVoice
		// needs m_current, which createItemList sets, so this order matters.
		createSort();
		createItemList();
		updateUVoice();

		// finish_ runs only after the card image download completes; if it fails, error_ runs
		// instead.
		download( PathImg( CharaId ) );
		m_mono.StartCoroutine( downloads( finish_, error_ ) );
	}

	private void createSort() {
		MenuVoiceDataListSort sort = new MenuVoiceDataListSort();
		m_sort.Add( CharaId, sort );

		Sort = sort;
	}

	private void createItemList() {
		Dictionary<int, ItemData> dic = new Dictionary<int, ItemData>();

		List<ItemData> list = new List<ItemData>();
		// Takes only this character's voices from the shared voice set; packages of voice_type 1
		// are excluded below.
		MVoiceObject[] mVoices = getMVoiceList( CharaId );
		int len = mVoices.Length;
		for( int i = 0; i < len; i++ ) {

			MVoiceObject mVoice = mVoices[ i ];
			int voiceId = mVoice.voice_id;
			MVoicePackageObject mPackage = SysMaster.GetVoicePackageObject( mVoice.voice_package_id );

			if( mPackage.voice_type == 1 ) {
				continue;
			}

			ItemData data = new ItemData();
			data.voiceId = voiceId;
			data.mVoice = mVoice;
			data.mPackage = mPackage;
			data.sound = null;
			data.opDate = dateTime( mVoice.op_date );
			data.year = year( data.opDate );
			data.getFlg = false;
			data.newFlg = false;//更新時に更新
			data.playFlg = false;

			list.Add( data );
		}
		// Keys are inserted in sorted order, and GetSortList builds its key lists from
		// m_current.Keys in enumeration order.
		voiceSort( list );

		int cnt = list.Count;
		for( int i = 0; i < cnt; i++ ) {
			dic.Add( list[ i ].voiceId, list[ i ] );
		}
		m_list.Add( CharaId, dic );
		m_current = dic;
	}

	private int year( DateTime time_ ) {
		// TryParse leaves DateTime.MinValue when op_date cannot be parsed, so an unparsable or
		// missing date counts as year 1.
		if( time_ == DateTime.MinValue ) {
			return 1;
		}
		return Sys.GetYearCount( time_ );
	}

	private DateTime dateTime( string time ) {
		DateTime dateTime;
		DateTime.TryParse( time, out dateTime );
		return dateTime;
	}

	private void voiceSort( List<ItemData> list_ ) {
		// Orders by year, then voice_type, then opDate, all ascending. Example: in year 1, a type
		// 2 item comes before a type 3 item, and a year 2 item follows both whatever its type.
		list_.Sort(
			( ItemData a, ItemData b ) => {
				if( a.year == b.year ) {
					if( a.mPackage.voice_type != b.mPackage.voice_type ) {
						return a.mPackage.voice_type - b.mPackage.voice_type;
					}
					return a.opDate.CompareTo( b.opDate );
				} else {
					return a.year - b.year;
				}
			} );
	}

	//============================================================
	// #安定化
	// NOTE:更新
	//============================================================

	private void update( System.Action finish_ = null ) {
		// Only reached when m_list holds CharaId. m_sort got its entry in the same create call, so
		// both lookups find values.
		m_list.TryGetValue( CharaId, out m_current );
		m_sort.TryGetValue( CharaId, out Sort );
		updateUVoice();

		if( finish_ != null ) {
			finish_();
		}
	}

	//============================================================
	// #安定化
	// NOTE:ソート
	//============================================================

	public MenuVoiceDataListSort Sort;
	private Dictionary<int, MenuVoiceDataListSort> m_sort;

	/// <summary>
	/// Runs the ownership filter, then the year filter, then the type filter, then the ordering;
	/// each stage returns voice ids of m_current.
	/// </summary>
	public List<int> GetSortList() {

		if( m_current.Count < 1 ) {
			return new List<int>();
		}

		List<int> list = getSortHave();
		list = getSortFilter( list );
		return getSortOrder( list );
	}

	private List<int> getSortHave() {
		// When the owned-only toggle is off, every key is kept.
		if( Sort.have.IsOnly() == false ) {
			return new List<int>( m_current.Keys );
		}

		List<int> list = new List<int>();
		List<int> cKey = new List<int>( m_current.Keys );
		int cKeyCnt = cKey.Count;
		for( int i = 0; i < cKeyCnt; i++ ) {
			int key = cKey[ i ];
			ItemData item = m_current[ key ];
			if( item.getFlg == false ) {
				continue;
			}
			list.Add( key );
		}

		return list;
	}

	private List<int> getSortFilter( List<int> list_ ) {
		List<int> list = getSortFilterYear( list_ );
		return getSortFilterType( list );
	}

	private List<int> getSortFilterYear( List<int> list_ ) {
		if( Sort.filter.IsYearAll() ) {
			return list_;
		}

		List<int> reList = new List<int>();

		// op_year is a bit mask: 1 keeps year 1 items, 2 keeps year 2 items, and 3 keeps both.
		// Whenever a year filter is set, items with any other year are dropped.
		bool oneFlg = Sort.filter.IsYearOne();
		bool twoFlg = Sort.filter.IsYearTwo();
		int cnt = list_.Count;
		for( int i = 0; i < cnt; i++ ) {
			int key = list_[ i ];
			ItemData item = m_current[ key ];
			int yearFlg = item.year;
			if( oneFlg && yearFlg == 1 ) {
				reList.Add( key );
			} else if( twoFlg && yearFlg == 2 ) {
				reList.Add( key );
			} else {
				//何でもないバージョン含めて入れない
			}
		}

		return reList;
	}

	private List<int> getSortFilterType( List<int> list_ ) {
		if( Sort.filter.IsTypeAll() ) {
			return list_;
		}

		List<int> reList = new List<int>();

		// Mask bits map to package voice types: Season keeps type 2, Birthday keeps types 3 and 4,
		// and Other keeps type 5. Example: mask 6 keeps types 3, 4 and 5 and drops type 2.
		bool seasonFlg = Sort.filter.IsTypeSeason();
		bool birthdayFlg = Sort.filter.IsTypeBirthday();
		bool otherFlg = Sort.filter.IsTypeOther();

		int cnt = list_.Count;
		for( int i = 0; i < cnt; i++ ) {

			int key = list_[ i ];
			if( Sort.filter.IsTypeAll() ) {
				reList.Add( key );
				continue;
			}

			ItemData item = m_current[ key ];
			int type = item.mPackage.voice_type;
			if( seasonFlg && type == 2 ) {
				reList.Add( key );
			} else if( birthdayFlg && type == 3 ) {
				reList.Add( key );
			} else if( birthdayFlg && type == 4 ) {
				reList.Add( key );
			} else if( otherFlg && type == 5 ) {
				reList.Add( key );
			} else {
				//どれでもない時は入れない
			}
		}

		return reList;
	}

	private List<int> getSortOrder( List<int> list_ ) {
		if( Sort.order.IsAscend() ) {
			return list_;
		}
		// Descending order reverses in place a list built by the earlier stages, not m_current's
		// key collection.
		list_.Reverse();
		return list_;
	}

	/// <summary>
	/// Returns an empty array when the shared voice set is null; otherwise keeps the voices whose
	/// chara_id matches, in shared-set order.
	/// </summary>
	private MVoiceObject[] getMVoiceList( int charaId_ ) {
		List<MVoiceObject> ve = new List<MVoiceObject>();
		MVoiceObject[] vd = GetMVoiceTarget();

		if( vd == null ) {
			return ve.ToArray();
		}

		int len = vd.Length;
		for( int i = 0; i < len; i++ ) {
			MVoiceObject voice = vd[ i ];
			if( voice.chara_id == charaId_ ) {
				ve.Add( voice );
			}
		}

		return ve.ToArray();
	}

	/// <summary>
	/// Marks each listed voice the user has as obtained and copies its new flag. getFlg is never
	/// cleared here, so a voice stays marked once it has been seen in the user table.
	/// </summary>
	private void updateUVoice() {
		if( m_current == null ) {
			return;
		}

		UVoiceObject[] vd = GetUVoice();
		int num = vd.Length;
		for( int i = 0; i < num; i++ ) {
			UVoiceObject uVoice = vd[ i ];
			ItemData item;
			if( m_current.TryGetValue( uVoice.voice_id, out item ) == false ) {
				continue;
			}

			item.getFlg = true;
			item.newFlg = uVoice.new_flag > 0;
		}
	}

	//============================================================
	// #安定化
	// NOTE:音声
	//============================================================

	public void VoiceDownload( int voiceId_, System.Action finish_ ) {
		// finish_ runs at once when the voice id is unknown, its sound is already loaded, or no
		// cue sheet exists.
		ItemData data;
		if( m_current.TryGetValue( voiceId_, out data ) == false ) {
			finish_();
			return;
		}
		if( data.sound != null ) {
			finish_();
			return;
		}

		SysSound.CueSheetInfo sound = getSound( voiceId_ );
		if( sound == null ) {
			finish_();
			return;
		}

		// Both cue sheet files go onto the instance's download manager. data.sound is set only in
		// the success callback, so a failed download leaves it null and finish_ is not run.
		download( sound.cueSheetAcbDownloadPath );
		download( sound.cueSheetAwbDownloadPath );
		m_mono.StartCoroutine( downloads( () => {
			data.sound = sound;
			finish_();
		}, () => {
			return;
		} ) );
	}

	private SysSound.CueSheetInfo getSound( int voiceId_ ) {
		ItemData data;
		if( m_current.TryGetValue( voiceId_, out data ) == false ) {
			return null;
		}
		// The cue sheet is chosen from the item's year, its character and its package voice type
		// cast to Sys.MypageVoiceType.
		return SysSound.GetMyPageVoice( data.year, data.mVoice.chara_id, (Sys.MypageVoiceType )data.mPackage.voice_type );
	}
}
