/*
 * Keeps one in-memory key/value save store and mirrors it to three dump files in one folder. On
 * awake the folder is created if missing and all three files are read; the copy with the highest
 * saveCount becomes the live data, and its slot is remembered as m_target. Static
 * Set/Get/Delete/Is calls forward to that live store, and the setters check key and value lengths
 * first. Save writes to the other two slots, and CheckUUID copies the live data into any slot
 * without a usable uuid.
 */
using System.Collections.Generic;

public class AppSaveDataManager : MonoSingleton<AppSaveDataManager> {
	public const string StorageName = "SystemDump/";
	public const string FileNameA = "clashdump.dump";
	public const string FileNameB = "errordump.dump";
	public const string FileNameC = "warningdump.dump";

#region Debug
	/// <summary>
	/// Calls are compiled out unless USE_LOG is defined, and the body is empty here.
	/// </summary>
	[System.Diagnostics.Conditional("USE_LOG")]
	public static void LogBase( string msg ) {}
	
	/// <summary>
	/// Dropped at compile time unless USE_SAVEDATA_LOG is defined; otherwise it adds the tag and
	/// goes through LogBase.
	/// </summary>
	[System.Diagnostics.Conditional("USE_SAVEDATA_LOG")]
	public static void Log( string msg ) {
		LogBase( "[AppSaveData]" + msg );
	}

	/// <summary>
	/// Keys of 255 characters or more are logged as fatal and rejected, so the calling setter
	/// stores nothing.
	/// </summary>
	public static bool AssertKey( string val ) {
		if( val.Length >= 255 ) {
			App.LogFatal( "SaveDataKey Over:" + val );
			return false;
		}
		return true;
	}

	public static bool AssertString( string val ) {
		if( val.Length >= 65535 ) {
			App.LogFatal( "SaveDataString Over:" + val );
			return false;
		}
		return true;
	}
#endregion

#region Save
	
	/// <summary>
	/// One slot per dump file; getFilePath maps A, B and C to the three file names.
	/// </summary>
	enum TargetType {
		A,
		B,
		C,
	}


	/// <summary>
	/// The slot the live data was read from; save skips it and writes the other slots.
	/// </summary>
	TargetType m_target = TargetType.A;
	AppSaveData m_value = new AppSaveData();

	/// <summary>
	/// 初期化
	/// </summary>
	protected override void onAwake() {

		// The folder must exist before load, which may write default data straight away.
		AppDirectoryInfo dir_A = new AppDirectoryInfo(StorageName);
		if(dir_A.Exists == false) {
			dir_A.Create();
		}

		// 読みをやりつつ検索
		load();
	}
	
	public static void SetInt( string key, int val ) {
		if( AssertKey(key) ) {
			Instance.m_value.SetInt( key, val );
		}
	}
	
	public static void SetFloat( string key, float val ) {
		if( AssertKey(key) ) {
			Instance.m_value.SetFloat( key, val );
		}
	}

	public static void SetString( string key, string val ) {
		if( AssertKey(key) && AssertString(val) ) {
			Instance.m_value.SetString( key, val );
		}
	}
	
	public static int GetInt( string key, int defaultValue = 0 ) {
		return Instance.m_value.GetInt( key, defaultValue );
	}
	
	public static float GetFloat( string key, float defaultValue ) {
		return Instance.m_value.GetFloat( key, defaultValue );
	}

	public static string GetString( string key, string defaultValue ) {
		return Instance.m_value.GetString( key, defaultValue );
	}

	public static void DeleteInt( string key ) {
		Instance.m_value.DeleteInt( key );
	}

	public static void DeleteFloat( string key ) {
		Instance.m_value.DeleteFloat( key );
	}

	public static void DeleteString( string key ) {
		Instance.m_value.DeleteString( key );
	}

	public static bool IsInt( string key ) {
		return Instance.m_value.IsInt( key );
	}

	public static bool IsFloat( string key ) {
		return Instance.m_value.IsFloat( key );
	}

	public static bool IsString( string key ) {
		return Instance.m_value.IsString( key );
	}

	string getFilePath( TargetType target ) {
		string file_path = string.Empty;
		switch( target ) {
		case TargetType.A: file_path += FileNameA; break;
		case TargetType.B: file_path += FileNameB; break;
		case TargetType.C: file_path += FileNameC; break;
		}
		return StorageName + file_path;
	}

	/// <summary>
	/// 保存
	/// </summary>
	public static void Save() {
		Instance.save();
	}

	void save() {
		// Nothing is written unless the store is flagged as renewed. The flag is cleared and
		// saveCount raised before GetMemory is called, and load later prefers the slot with the
		// highest saveCount.
		if( m_value.IsRenew == false ) return;

		m_value.IsRenew = false;
		m_value.saveCount ++;

		// すべて条件を入れる
		List< TargetType > saveList = new List< TargetType >();
		saveList.Add( TargetType.A );
		saveList.Add( TargetType.B );
		saveList.Add( TargetType.C );

		// 使っていないものを入れる
		List< TargetType > subList = new List< TargetType >();
		{
			int count = saveList.Count;
			for( int i = 0; i < count; i ++ ) {
				// With m_target A the list becomes B then C.
				if( saveList[i] != m_target ) {
					subList.Add( saveList[i] );
				}
			}
		}

		// 使われてないバッファを作る
		byte[] buf = m_value.GetMemory();

		// 使われてないものから書き出し
		{
			int count = subList.Count;
			for( int i = 0; i < count; i ++ ) {
				// Slots are written in order, and writing stops at the first failed write, so if B
				// fails, C is not attempted.
				if( saveTarget( buf, subList[i] ) == false ) {
					// 全滅
					break;
				}
			}
		}
	}

	bool saveTarget( byte[] buf, TargetType target ) {
		string file_path = getFilePath( target );

		AppFileInfo file_info = new AppFileInfo( file_path );
		using( System.IO.MemoryStream stream = new System.IO.MemoryStream(buf) ) {
			if( file_info.Write( stream ) == false ) {
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// 読込
	/// </summary>
	public static void Load() {
		Instance.load();
	}
	void load() {
		// 有効なセーブは複数の場所にある上で最もsaveCountが大きいものが有効と判定
		List< DataPair > load_list = new List< DataPair >();
		load_list.Add( new DataPair(loadTarget( TargetType.A ), TargetType.A) );
		load_list.Add( new DataPair(loadTarget( TargetType.B ), TargetType.B) );
		load_list.Add( new DataPair(loadTarget( TargetType.C ), TargetType.C) );

		DataPair save_data = null;
		{
			int count = load_list.Count;
			for( int i = 0; i < count; i ++ ) {
				var item = load_list[i];
				// The first entry is always taken, and an entry with no data is replaced by the
				// next one. Otherwise, strict greater-than keeps the earlier slot on ties.
				// Example: A with count 3, B with count 5 and C unreadable gives B.
				if( save_data == null || save_data.data == null ) {
					save_data = item;
				
				} else if( item.data != null && item.data.saveCount > save_data.data.saveCount ) {
					save_data = item;
				}
			}
		}


		// デフォルト状態でセーブして終了
		if( save_data == null || save_data.data == null ) {
			// No slot could be read, so the defaults are marked renewed and saved; with m_target A
			// this writes B and C.
			m_target = TargetType.A;
			m_value.IsRenew = true;
			save();

		// 読み込めたものを使う
		} else {
			m_target = save_data.target;
			m_value = save_data.data;
		}
	}

	AppSaveData loadTarget( TargetType target ) {
		string file_path = getFilePath( target );
		AppFileInfo file_info = new AppFileInfo( file_path );
		if( file_info.Exists == true ) {
			using( System.IO.MemoryStream stream = file_info.Read() ) {
				// A missing file, a null stream or bytes that SetMemory rejects all give null,
				// which load and isUUID treat as no data.
				if( stream == null ) return null;

				AppSaveData data = new AppSaveData();
				if( data.SetMemory( stream.ToArray() ) == true ) {
					return data;
				}
			}
		}
		return null;
	}

	public static bool CheckUUID() {
		return Instance.checkUUID();
	}

	bool checkUUID() {

		// UUID持ちかを調べる
		if( isUUID(m_value) == false ) {
			return false;
		}

		// UUID付きを増やす
		byte[] save_mem = m_value.GetMemory();
		List< TargetType > uuidList = new List< TargetType >();
		uuidList.Add( TargetType.A );
		uuidList.Add( TargetType.B );
		uuidList.Add( TargetType.C );

		// UUID付きの状態にする
		int count = uuidList.Count;
		for( int i = 0; i < count; i ++ ) {
			TargetType target = uuidList[i];
			AppSaveData file_info = loadTarget( target );

			// UUIDを含んでない
			if( isUUID(file_info) == false ) {
				if( saveTarget( save_mem, target ) == false ) {
					return false;
				}

				// 数秒飛んだりして整合性チェックに失敗していたらfalse;
				AppSaveData input_info = loadTarget( target );
				if( isUUID(input_info) == false ) {
					return false;
				}
			}
		}

		return true;
	}

	bool isUUID( AppSaveData data ) {
		string input = "uuid";
		string defaultValue = "00000000-0000-0000-0000-000000000000";

		// data自体がnull
		if( data == null ) return false;

		// データがUUIDとして登録されてない
		if( data.IsString( input ) == false ) return false;

		// dataが壊れている
		string uuid = data.GetString( input, defaultValue );
		// An empty value or one equal to the fallback string counts as no uuid.
		if( uuid == null || uuid.Length == 0 || uuid == defaultValue ) return false;

		return true;
	}

	/// <summary>
	/// Links a loaded store, which may be null, to the slot it came from so load can set m_target.
	/// </summary>
	class DataPair {
		public AppSaveData data;
		public TargetType target;
		public DataPair( AppSaveData data_, TargetType target_ ) {
			data = data_;
			target = target_;
		}
	}
#endregion
}
