/*
 * Builds MessagePack request bodies for each API type, decodes MessagePack responses into one
 * shared DataStore, and supplies the identity and revision strings that the base manager exposes
 * through overridden properties. The responses for InfoLow and InfoEvent are packed again, hashed
 * with MD5 and written to files. startTask can later rebuild those two responses from the files
 * when the file's key matches the hash kept in AppSaveDataManager. Saved-preference and file work
 * that starts on a worker thread is queued onto the base class's main-thread action list, and the
 * worker then polls a per-operation completion flag. While such a response is being parsed off the
 * main thread, the main thread must keep draining that list.
 */
namespace Comm
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Security.Cryptography;
	using System.Text;
	using System.Threading;

	using MsgPack.Serialization;
	using Comm.Api;

	/// <summary>
	/// Concrete manager that the base class keeps as its singleton in s_Instance. It overrides the
	/// base lifecycle hooks (coAwake, coStart, startTask), the request-metadata properties and the
	/// body build and parse methods. Three kinds of state are touched from more than one thread:
	/// the DataStore, the player id and the completion flags. Each flag has its own lock object and
	/// is read and written only through its property. RequestId's counters take no lock and are
	/// touched only by that getter.
	/// </summary>
	internal class ApiCommManager : ApiCommManagerBase
	{
		/// <summary>
		/// Keys in AppSaveDataManager for the device id, the two master revisions, the player id
		/// and the MD5 hex of the two cache files. The string values are what is actually stored on
		/// the device. Changing one makes values saved under the old key unreachable, so the
		/// getters fall back to the defaults below.
		/// </summary>
		public const string SAVE_KEY_UUID						= "uuid";
		public const string SAVE_KEY_REVISION_LOW				= "revison_low";
		public const string SAVE_KEY_REVISION_EVENT				= "revison_event";
		public const string SAVE_KEY_PLAYER_ID					= "player_id";
		public const string SAVE_KEY_HASH_REVISION_LOW			= "hash_revision_low";
		public const string SAVE_KEY_HASH_REVISION_EVENT		= "hash_revision_event";

		/// <summary>
		/// Fallbacks passed to AppSaveDataManager.GetString for each key. Uuid treats its fallback
		/// as meaning no id has been generated yet. The two hash fallbacks are also written back on
		/// purpose to invalidate a cache file. ParseRespBodyAsMsgPack saves 32 lowercase hex
		/// characters as the hash, and a 16-character fallback can never equal that.
		/// </summary>
		public const string DEFAULT_VALUE_UUID						= "00000000-0000-0000-0000-000000000000";
		public const string DEFAULT_VALUE_REVISION_LOW				= "1";
		public const string DEFAULT_VALUE_REVISION_EVENT			= "1";
		public const string DEFAULT_VALUE_PLAYER_ID					= "0";
		public const string DEFAULT_VALUE_REVISION_BASIC			= "1";
		public const string DEFAULT_VALUE_HASH_REVISION_LOW			= "0123456789ABCDEF";
		public const string DEFAULT_VALUE_HASH_REVISION_EVENT		= "0123456789ABCDEF";

		/// <summary>
		/// Paths of the two cache files, handed to AppFileInfo unchanged. The same constant is used
		/// for the write after a successful response and for the read in startTask, so both sides
		/// always refer to one file per API.
		/// </summary>
		public const string SAVE_DATA_DIR_PATH					= "System/SaveData/";
		public const string INFO_LOW_FILE_NAME					= "info_low.dat";
		public const string INFO_EVENT_FILE_NAME				= "info_event.dat";
		public const string INFO_LOW_SAVE_FILE_PATH				= SAVE_DATA_DIR_PATH + INFO_LOW_FILE_NAME;
		public const string INFO_EVENT_SAVE_FILE_PATH			= SAVE_DATA_DIR_PATH + INFO_EVENT_FILE_NAME;

		/// <summary>
		/// Holds every parsed response and the merged master and user data. coAwake creates it,
		/// every parse branch writes into it, and DataStoreReader and Go2Store read it.
		/// </summary>
		private DataStore		m_dataStore = null;

		/// <summary>
		/// Lock for m_playerId only. The player id is written from parse branches that may run on a
		/// worker thread and read through PlayerId from anywhere.
		/// </summary>
		private object	m_lockerPlayerId			= new object();
		/// <summary>
		/// Lazy caches behind the matching properties. Null or empty means the value is not
		/// computed yet, so the next property access reads the saved value or the device value
		/// again. coAwake clears them for that reason.
		/// </summary>
		private string	m_uuid						= null;
		private string	m_revsionLow				= null;
		private string	m_revsionEvent				= null;
		private string	m_revsionBasic				= null;
		private string	m_platformVersion			= null;
		private string	m_platformId				= null;
		private string	m_model						= null;
		/// <summary>
		/// Starts at DEFAULT_VALUE_PLAYER_ID. It is replaced from the InfoBasic user data and reset
		/// to the default after a successful TransferRegister or a RequiredPlayerInfo status.
		/// </summary>
		private string	m_playerId					= DEFAULT_VALUE_PLAYER_ID;
		/// <summary>
		/// Plain backing store for ModifyHours. Nothing in this class assigns it apart from the
		/// property's protected setter, so it stays null until that setter runs.
		/// </summary>
		private string	m_modifyHours				= null;
		/// <summary>
		/// Set in CreateReqBodyAsMsgPack when an InfoFriend request has all_flag equal to 1. The
		/// InfoFriend parse branch reads it and clears it to decide whether to merge the full
		/// friend, request and accept lists. This pairing relies on the request body being built
		/// before its own response is parsed.
		/// </summary>
		private bool	m_infoFriendGetAll			= false;
		/// <summary>
		/// Completion flags for actions queued to the main thread, one volatile bool plus one lock
		/// object per operation. A worker clears the flag, enqueues an action that sets it back to
		/// true, and polls it. The InitializeHash, UpdateRevision and DeleteManifesto flags start
		/// true. That way the waits in the InfoBasic branch pass at once when their action was
		/// never queued.
		/// </summary>
		private volatile bool m_isSuccessUpdateInfoLow					= false;
		private object	m_lockerIsSuccessUpdateInfoLow					= new object();
		private	volatile bool m_isSuccessInitializeHashRevisionLow		= true;
		private object	m_lockerIsSuccessInitializeHashRevisionLow		= new object();
		private volatile bool m_isSuccessUpdateRevisionLow				= true;
		private object	m_lockerIsSuccessUpdateRevisionLow				= new object();
		private	volatile bool m_isSuccessUpdateInfoEvent				= false;
		private object	m_lockerIsSuccessUpdateInfoEvent				= new object();
		private volatile bool m_isSuccessInitializeHashRevisionEvent	= true;
		private object	m_lockerIsSuccessInitializeHashRevisionEvent	= new object();
		private volatile bool m_isSuccessUpdateRevisionEvent			= true;
		private object	m_lockerIsSuccessUpdateRevisionEvent			= new object();
		private volatile bool m_isSuccessDeleteManifesto				= true;
		private object	m_lockerIsSuccessDeleteManifesto				= new object();
		/// <summary>
		/// AppUser.Date as seen by the previous RequestId call, left at default(DateTime) until the
		/// second call. When the next call sees the same date, RequestId increments instead of
		/// recomputing the timestamp. This keeps consecutive ids distinct while the date value has
		/// not moved.
		/// </summary>
		private System.DateTime m_prevDateAppUser						= default(System.DateTime);
		/// <summary>
		/// Numeric form of the last id returned by RequestId. It is parsed back from the string on
		/// every call so that the same-date path can add one to it.
		/// </summary>
		private long	m_prevRequestIdAsLong	= 0;
		/// <summary>
		/// True only until the first RequestId call, which returns "0" and does not record a date.
		/// </summary>
		private bool	m_firstReq				= true;

		public ApiCommManager()
		{
		}

		/// <summary>
		/// Casts the base singleton to this type, so callers reach members such as DataStoreReader
		/// and Go2Store. It is null while s_Instance is unset, and the cast throws if the
		/// registered instance is some other subclass.
		/// </summary>
		public static new ApiCommManager Instance { get { return (ApiCommManager)s_Instance; } }

		/// <summary>
		/// Tracks whether the queued InfoLow file write has finished. The InfoLow parse branch
		/// clears and then polls it; the queued action sets it after the write, whether or not the
		/// write succeeded.
		/// </summary>
		private bool isSuccessUpdateInfoLow
		{
			get{ lock(this.m_lockerIsSuccessUpdateInfoLow) {
				return this.m_isSuccessUpdateInfoLow;
			}}

			set{ lock(this.m_lockerIsSuccessUpdateInfoLow) {
				this.m_isSuccessUpdateInfoLow = value;
			}}
		}

		/// <summary>
		/// Tracks the queued reset of the InfoLow hash requested by InfoBasic. It stays true unless
		/// low_revision_flag caused a reset to be queued.
		/// </summary>
		private bool isSuccessInitializeHashRevisionLow
		{
			get{ lock(this.m_lockerIsSuccessInitializeHashRevisionLow) {
				return this.m_isSuccessInitializeHashRevisionLow;
			}}

			set{ lock(this.m_lockerIsSuccessInitializeHashRevisionLow) {
				this.m_isSuccessInitializeHashRevisionLow = value;
			}}
		}

		/// <summary>
		/// Tracks the queued save of the low revision, made by RevLow's setter when it runs off the
		/// main thread.
		/// </summary>
		private bool isSuccessUpdateRevisionLow
		{
			get{ lock(this.m_lockerIsSuccessUpdateRevisionLow) {
				return this.m_isSuccessUpdateRevisionLow;
			}}

			set{ lock(this.m_lockerIsSuccessUpdateRevisionLow) {
				this.m_isSuccessUpdateRevisionLow = value;
			}}
		}

		/// <summary>
		/// InfoEvent counterpart of isSuccessUpdateInfoLow. The InfoEvent parse branch polls it
		/// while the cache file and hash are written on the main thread.
		/// </summary>
		private bool isSuccessUpdateInfoEvent
		{
			get{ lock(this.m_lockerIsSuccessUpdateInfoEvent) {
				return this.m_isSuccessUpdateInfoEvent;
			}}

			set{ lock(this.m_lockerIsSuccessUpdateInfoEvent) {
				this.m_isSuccessUpdateInfoEvent = value;
			}}
		}

		/// <summary>
		/// Tracks the queued reset of the InfoEvent hash requested by InfoBasic when
		/// event_revision_flag is set.
		/// </summary>
		private bool isSuccessInitializeHashRevisionEvent
		{
			get{ lock(this.m_lockerIsSuccessInitializeHashRevisionEvent) {
				return this.m_isSuccessInitializeHashRevisionEvent;
			}}

			set{ lock(this.m_lockerIsSuccessInitializeHashRevisionEvent) {
				this.m_isSuccessInitializeHashRevisionEvent = value;
			}}
		}

		/// <summary>
		/// Tracks the queued save of the event revision, made by RevEvent's setter when it runs off
		/// the main thread.
		/// </summary>
		private bool isSuccessUpdateRevisionEvent
		{
			get{ lock(this.m_lockerIsSuccessUpdateRevisionEvent) {
				return this.m_isSuccessUpdateRevisionEvent;
			}}

			set{ lock(this.m_lockerIsSuccessUpdateRevisionEvent) {
				this.m_isSuccessUpdateRevisionEvent = value;
			}}
		}

		/// <summary>
		/// Tracks the queued AppResourceManager.DeleteSaveData call requested by InfoBasic when
		/// manifesto_revision_flag is set.
		/// </summary>
		private bool isSuccessDeleteManifesto
		{
			get{ lock(this.m_lockerIsSuccessDeleteManifesto) {
				return this.m_isSuccessDeleteManifesto;
			}}

			set{ lock(this.m_lockerIsSuccessDeleteManifesto) {
				this.m_isSuccessDeleteManifesto = value;
			}}
		}

		/// <summary>
		/// Read-only handle to the shared DataStore. Callers see the object the parsers keep
		/// mutating, not a snapshot.
		/// </summary>
		public DataStore DataStoreReader
		{
			get { return this.m_dataStore; }
		}

		/// <summary>
		/// Replaces the DataStore and clears the lazily computed strings so that each is derived
		/// again on next use. m_playerId, the request-id counters and m_modifyHours are left as
		/// they are.
		/// </summary>
		protected override void coAwake()
		{
			this.m_dataStore = new DataStore();
			this.m_uuid = null;
			this.m_revsionLow = null;
			this.m_revsionEvent = null;
			this.m_revsionBasic = null;
			this.m_platformVersion = null;
			this.m_platformId = null;
			this.m_model = null;

			// Registers these five API types in the base class's m_commpressApiTargets collection.
			// What membership changes is decided by the base class.
			this.m_commpressApiTargets.Add(Comm.Api.enApiType.InfoBasic);
			this.m_commpressApiTargets.Add(Comm.Api.enApiType.BoxGet);
			this.m_commpressApiTargets.Add(Comm.Api.enApiType.ScoutPlay);
			this.m_commpressApiTargets.Add(Comm.Api.enApiType.LessonEnd);
			this.m_commpressApiTargets.Add(Comm.Api.enApiType.CardstorageList);
		}

		/// <summary>
		/// Picks the server address once at startup. A later InfoConfig response with
		/// apple_review_change_flag equal to 1 overwrites ServerUrl with its base_url_apple_review.
		/// </summary>
		protected override void coStart()
		{
			// GAME_SERVER_URL points the client at another server (e.g. the stand-in on this machine).
			this.ServerUrl = System.Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "https://api.game.example/";
		}

		/// <summary>
		/// Tries to satisfy InfoLow or InfoEvent from the local cache file. It returns true only
		/// when the file's key matches the saved hash and the body has been unpacked and merged.
		/// Any other API type, a missing key or a mismatch returns false.
		/// </summary>
		protected override bool startTask()
		{
			bool isSuccess = false;

			// Runs for every API type, including those that have no cache. A failed cache load
			// therefore leaves no earlier response for this type in the store.
			this.m_dataStore.Purge(this.m_execTask.apiType);

			if( this.m_execTask.apiType == Comm.Api.enApiType.InfoLow )
			{
				// AppFileInfo.ReadMD5 returns the file contents as a stream and reports a key
				// through its out parameter.
				AppFileInfo info = new AppFileInfo(INFO_LOW_SAVE_FILE_PATH);
				string keyAsString = null;
				using(System.IO.MemoryStream stream = info.ReadMD5(out keyAsString))
				{
					// A null key is treated as no usable file, and the method then returns false.
					if(keyAsString != null)
					{
						// Compares against the hash saved when the file was last written. After
						// InitializeHashRevisonLow or an InfoBasic low_revision_flag, the stored
						// default cannot equal a digest, so the cache is bypassed.
						string revisionAsString = AppSaveDataManager.GetString(SAVE_KEY_HASH_REVISION_LOW, DEFAULT_VALUE_HASH_REVISION_LOW);
						if(keyAsString == revisionAsString)
						{
							// GetBuffer hands over the stream's whole internal array, which can be
							// longer than the data written. Unpack reads one object from the start
							// and ignores any trailing bytes.
							byte[] buf = stream.GetBuffer();
							using(MemoryStream mem = new MemoryStream(buf))
							{
								// Rebuilds a response root around the cached body, because the
								// file holds only the body. The status fields are set to the
								// values a successful server response would carry (200, "OK", no
								// error or execute date). Code that checks status_code therefore
								// treats the cached and live results alike.
								this.m_dataStore.InfoLow = new Comm.Core.Api.Info.Low.Response.Root();
								this.m_dataStore.InfoLow.body = MsgPackCustomSerializer.Info.Low.MsgPackSerializer_InfoLowBody.GetSerializer().Unpack(mem);
								this.m_dataStore.InfoLow.error_message = null;
								this.m_dataStore.InfoLow.exception_file = null;
								this.m_dataStore.InfoLow.exception_line = 0;
								this.m_dataStore.InfoLow.execute_date = null;
								this.m_dataStore.InfoLow.reason_phrase = "OK";
								this.m_dataStore.InfoLow.status_code = 200;
								// Merges the cached master tables just as the live InfoLow branch
								// does. RevLow is not touched here; it was already saved when this
								// file was written.
								this.m_dataStore.MergeMasterData(this.m_dataStore.InfoLow.body.master);
								isSuccess = true;
							}
						}
					}
				}
			}
			else if( this.m_execTask.apiType == Comm.Api.enApiType.InfoEvent )
			{
				// Same steps as the InfoLow branch, using the event file, the event hash key, the
				// event body serializer and the InfoEvent slot in the DataStore.
				AppFileInfo info = new AppFileInfo(INFO_EVENT_SAVE_FILE_PATH);
				string keyAsString = null;
				using(System.IO.MemoryStream stream = info.ReadMD5(out keyAsString))
				{
					if(keyAsString != null)
					{
						// The stored value returns to the default after InitializeHashRevisonEvent
						// or an InfoBasic event_revision_flag. It then cannot match, so the event
						// cache is skipped.
						string revisionAsString = AppSaveDataManager.GetString(SAVE_KEY_HASH_REVISION_EVENT, DEFAULT_VALUE_HASH_REVISION_EVENT);
						if(keyAsString == revisionAsString)
						{
							byte[] buf = stream.GetBuffer();
							using(MemoryStream mem = new MemoryStream(buf))
							{
								this.m_dataStore.InfoEvent = new Comm.Core.Api.Info.Event.Response.Root();
								this.m_dataStore.InfoEvent.body = MsgPackCustomSerializer.Info.Event.MsgPackSerializer_InfoEventBody.GetSerializer().Unpack(mem);
								this.m_dataStore.InfoEvent.error_message = null;
								this.m_dataStore.InfoEvent.exception_file = null;
								this.m_dataStore.InfoEvent.exception_line = 0;
								this.m_dataStore.InfoEvent.execute_date = null;
								this.m_dataStore.InfoEvent.reason_phrase = "OK";
								this.m_dataStore.InfoEvent.status_code = 200;
								this.m_dataStore.MergeMasterData(this.m_dataStore.InfoEvent.body.master);
								isSuccess = true;
							}
						}
					}
				}
			}

			// False whenever neither cache branch reached its success line.
			return isSuccess;
		}

		// MARK: some data

		public override string AppVer { get { return App.Version; } }

		/// <summary>
		/// The getter reads the saved low revision once and caches it, falling back to "1" when
		/// nothing was saved. The setter runs only from the InfoLow parse branch, with the server's
		/// low_revision.
		/// </summary>
		public override string RevLow
		{
			get
			{
				if(string.IsNullOrEmpty(this.m_revsionLow))
				{
					this.m_revsionLow = AppSaveDataManager.GetString(SAVE_KEY_REVISION_LOW, DEFAULT_VALUE_REVISION_LOW);
				}
				return this.m_revsionLow;
			}

			protected set
			{
				// On the main thread, AppSaveDataManager can be written and saved directly.
				if(this.IsMainThread(Thread.CurrentThread))
				{
					this.m_revsionLow = value;
					AppSaveDataManager.SetString(SAVE_KEY_REVISION_LOW, this.m_revsionLow);
					AppSaveDataManager.Save();
				}
				else
				{
					// The in-memory value changes at once, but the write to AppSaveDataManager is
					// queued for the main thread. This thread then spins until the queued action
					// has run. If the main thread is itself blocked and not draining its action
					// list, this loop never ends.
					this.m_revsionLow = value;
					this.updateRevisonInfoLowInSubThread(this.m_revsionLow);
					while(!this.isSuccessUpdateRevisionLow) { Thread.Sleep(1); }
				}
			}
		}

		/// <summary>
		/// Event counterpart of RevLow. It caches the saved event revision, defaults to "1", and is
		/// set from the InfoEvent parse branch.
		/// </summary>
		public override string RevEvent
		{
			get
			{
				if(string.IsNullOrEmpty(this.m_revsionEvent))
				{
					this.m_revsionEvent = AppSaveDataManager.GetString(SAVE_KEY_REVISION_EVENT, DEFAULT_VALUE_REVISION_EVENT);
				}
				return this.m_revsionEvent;
			}

			// Same two paths as RevLow's setter. A main-thread call saves at once; any other
			// thread queues the save and waits for isSuccessUpdateRevisionEvent.
			protected set
			{
				if(this.IsMainThread(Thread.CurrentThread))
				{
					this.m_revsionEvent = value;
					AppSaveDataManager.SetString(SAVE_KEY_REVISION_EVENT, this.m_revsionEvent);
					AppSaveDataManager.Save();
				}
				else
				{
					this.m_revsionEvent = value;
					this.updateRevisonInfoEventInSubThread(this.m_revsionEvent);
					while(!this.isSuccessUpdateRevisionEvent) { Thread.Sleep(1); }
				}
			}
		}

		/// <summary>
		/// Not persisted. It reads "1" until an InfoBasic response sets it from
		/// master.basic_revision, and coAwake clears it back to that default.
		/// </summary>
		public override string RevBasic
		{
			get
			{
				if(string.IsNullOrEmpty(this.m_revsionBasic))
				{
					this.m_revsionBasic = DEFAULT_VALUE_REVISION_BASIC;
				}
				return this.m_revsionBasic;
			}

			protected set { this.m_revsionBasic = value; }
		}

		/// <summary>
		/// Maps the running platform to an id string: Android gives "1", iPhonePlayer gives "2",
		/// and every other platform, editors included, also gives "1". The result is cached after
		/// the first call.
		/// </summary>
		public override string PlatformId
		{
			get
			{
				if(string.IsNullOrEmpty(this.m_platformId))
				{
					switch(UnityEngine.Application.platform)
					{
						case UnityEngine.RuntimePlatform.Android:				this.m_platformId = "1"; break;
						case UnityEngine.RuntimePlatform.IPhonePlayer:			this.m_platformId = "2"; break;
						default:												this.m_platformId = "1"; break;
					}
				}
				return this.m_platformId;
			}
		}

		/// <summary>
		/// Extracts a version string from UnityEngine.SystemInfo.operatingSystem by splitting on
		/// spaces, choosing a different token on each platform family. The result is cached once it
		/// is non-empty.
		/// </summary>
		public override string PlatformVer
		{
			get
			{
				if(string.IsNullOrEmpty(this.m_platformVersion))
				{
					string platformVersion = null;
					string[] splits;
					switch(UnityEngine.Application.platform)
					{
						// On Windows the second token is used. For a string beginning "Windows 10
						// " that gives "10".
						case UnityEngine.RuntimePlatform.WindowsPlayer:
						case UnityEngine.RuntimePlatform.WindowsEditor:
							splits = UnityEngine.SystemInfo.operatingSystem.Split(' ');
							platformVersion = splits[1];
							break;
						// On macOS the last space-separated token is used.
						case UnityEngine.RuntimePlatform.OSXEditor:
						case UnityEngine.RuntimePlatform.OSXPlayer:
							splits = UnityEngine.SystemInfo.operatingSystem.Split(' ');
							platformVersion = splits[splits.Length - 1];
							break;
						// On Android the first token starting with "API" is taken, and its first
						// four characters are dropped. A token "API-30" gives "30". If no token
						// matches, the value stays null and the lookup runs again on the next
						// call.
						case UnityEngine.RuntimePlatform.Android:
							splits = UnityEngine.SystemInfo.operatingSystem.Split(' ');
							foreach(var sp in splits)
							{
								if(sp.StartsWith("API"))
								{
									platformVersion = sp.Substring(4);
									break;
								}
							}
							break;
						// On iOS the last space-separated token is used, as on macOS.
						case UnityEngine.RuntimePlatform.IPhonePlayer:
							splits = UnityEngine.SystemInfo.operatingSystem.Split(' ');
							platformVersion = splits[splits.Length - 1];
							break;
						// Any other platform reports "1".
						default:
							platformVersion = "1";
							break;
					}
					
					// A null result is stored as null. The IsNullOrEmpty check above then
					// recomputes the value each time until a non-empty one is found.
					this.m_platformVersion = platformVersion;
				}
				return this.m_platformVersion;
			}
		}

		/// <summary>
		/// Device model from UnityEngine.SystemInfo.deviceModel, read once and cached for the life
		/// of this instance.
		/// </summary>
		public override string Model
		{
			get
			{
				if(string.IsNullOrEmpty(this.m_model))
				{
					this.m_model = UnityEngine.SystemInfo.deviceModel.ToString();
				}
				return this.m_model;
			}
		}

		/// <summary>
		/// Returns a stable device id. It reads the saved id and, if the saved value is still the
		/// default, generates a new GUID, stores it under SAVE_KEY_UUID and saves at once. Later
		/// launches then reuse that GUID.
		/// </summary>
		public override string Uuid
		{
			get
			{
				if(string.IsNullOrEmpty(this.m_uuid))
				{
					this.m_uuid = AppSaveDataManager.GetString(SAVE_KEY_UUID, DEFAULT_VALUE_UUID);
					if(this.m_uuid == DEFAULT_VALUE_UUID)
					{
						Guid guid = Guid.NewGuid();
						this.m_uuid = guid.ToString();
						AppSaveDataManager.SetString(SAVE_KEY_UUID, this.m_uuid);
						AppSaveDataManager.Save();
					}
				}
				return this.m_uuid;
			}
		}

		/// <summary>
		/// Both accessors take m_lockerPlayerId, so a read on one thread never overlaps an
		/// assignment from a parse branch on another.
		/// </summary>
		public override string PlayerId
		{
			get
			{
				lock(this.m_lockerPlayerId)
				{
					return this.m_playerId;
				}
			}

			protected set
			{
				lock(this.m_lockerPlayerId)
				{
					this.m_playerId = value;
				}
			}
		}

		/// <summary>
		/// Builds a per-request id string. Trace: the first call returns "0". A later call with
		/// AppUser.Date 1500 ms after UNIX_EPOCH returns "1500". Another call while the date is
		/// unchanged returns "1501". Each result is parsed back into m_prevRequestIdAsLong.
		/// </summary>
		public override string RequestId
		{
			get
			{
				string requestId;
				if(this.m_firstReq)
				{
					requestId = "0";
					this.m_firstReq = false;
				}
				else
				{
					// AppUser.Date is compared by exact equality with the date from the previous
					// call. Any change, forward or back, switches to a fresh timestamp.
					System.DateTime ndt = AppUser.Date;
					if(this.m_prevDateAppUser == ndt)
					{
						requestId = (this.m_prevRequestIdAsLong + 1).ToString();
					}
					else
					{
						// Milliseconds since UNIX_EPOCH, a constant inherited from the base class.
						// The double is turned into a string and cut at the first '.', so 1500.75
						// becomes "1500". The fraction is dropped, not rounded.
						requestId = (ndt - UNIX_EPOCH).TotalMilliseconds.ToString();
						int index = requestId.IndexOf('.');
						if(0 <= index) { requestId = requestId.Remove(index); }
					}
					// Recorded only on calls after the first, so the second call always compares
					// against default(DateTime).
					this.m_prevDateAppUser = ndt;
				}
				// Keeps the numeric form so that the next same-date call can add one to it. Every
				// branch above produces digits only, which lets long.Parse accept the string.
				this.m_prevRequestIdAsLong = long.Parse(requestId);
				return requestId;
			}
		}

		/// <summary>
		/// Reports AppResourceManager.Version as a string. Version is unsigned, so the "&lt;= 0"
		/// test is true only for 0, which is reported as "1".
		/// </summary>
		public override string RevManifest
		{
			get
			{
				string stringValue;
				uint version = AppResourceManager.Version;

				if(version <= 0)
				{
					stringValue = "1";
				}
				else
				{
					stringValue = version.ToString();
				}

				return stringValue;
			}
		}

		/// <summary>
		/// Exposed to the base class as stored. This class never derives or persists it.
		/// </summary>
		public override string ModifyHours
		{
			get{ return this.m_modifyHours; }
			protected set{ this.m_modifyHours = value; }
		}

		/// <summary>
		/// Resets the saved InfoLow hash on the calling thread, with no queueing and no completion
		/// flag. The next startTask for InfoLow then misses the cache.
		/// initializeHashInfoLowInSubThread performs the same two calls through the main-thread
		/// queue.
		/// </summary>
		public void InitializeHashRevisonLow()
		{
			AppSaveDataManager.SetString(SAVE_KEY_HASH_REVISION_LOW, DEFAULT_VALUE_HASH_REVISION_LOW);
			AppSaveDataManager.Save();
		}

		/// <summary>
		/// Queued form of the InfoLow hash reset, used by the InfoBasic branch. The flag is cleared
		/// before the action is added, inside the same lock. If it were cleared after Add, the main
		/// thread could run the action first, and the late clear would leave the poller waiting
		/// forever.
		/// </summary>
		private void initializeHashInfoLowInSubThread()
		{
			lock(this.m_lockerActionAtMainThread)
			{
				this.isSuccessInitializeHashRevisionLow = false;
				this.m_actionListAtMainThread.Add(() =>
				{
					AppSaveDataManager.SetString(SAVE_KEY_HASH_REVISION_LOW, DEFAULT_VALUE_HASH_REVISION_LOW);
					AppSaveDataManager.Save();
					this.isSuccessInitializeHashRevisionLow = true;
				});
			}
		}

		/// <summary>
		/// Queues the save of a new low revision for the main thread. The lambda captures the
		/// revision parameter rather than re-reading m_revsionLow, so a later assignment to the
		/// field cannot change what this action saves.
		/// </summary>
		private void updateRevisonInfoLowInSubThread(string revision)
		{
			lock(this.m_lockerActionAtMainThread)
			{
				this.isSuccessUpdateRevisionLow = false;
				this.m_actionListAtMainThread.Add(() =>
				{
					AppSaveDataManager.SetString(SAVE_KEY_REVISION_LOW, revision);
					AppSaveDataManager.Save();
					this.isSuccessUpdateRevisionLow = true;
				});
			}
		}

		/// <summary>
		/// Queues the cache write for InfoLow. The new hash is saved only if AppFileInfo.Write
		/// reports success, so a failed write leaves the previous hash in place. The completion
		/// flag is set in either case, so the parser waiting on it always resumes.
		/// </summary>
		private void updateInfoLowInSubThread(System.IO.MemoryStream infoLow, string hashAsString)
		{
			lock(this.m_lockerActionAtMainThread)
			{
				this.isSuccessUpdateInfoLow = false;
				this.m_actionListAtMainThread.Add(() =>
				{
					AppFileInfo info = new AppFileInfo(INFO_LOW_SAVE_FILE_PATH);
					if(info.Write(infoLow))
					{
						AppSaveDataManager.SetString(SAVE_KEY_HASH_REVISION_LOW, hashAsString);
						AppSaveDataManager.Save();
					}
					this.isSuccessUpdateInfoLow = true;
				});
			}
		}

		/// <summary>
		/// Event counterpart of InitializeHashRevisonLow. It writes the default event hash directly
		/// on the calling thread so that the next InfoEvent startTask skips the cache.
		/// </summary>
		public void InitializeHashRevisonEvent()
		{
			AppSaveDataManager.SetString(SAVE_KEY_HASH_REVISION_EVENT, DEFAULT_VALUE_HASH_REVISION_EVENT);
			AppSaveDataManager.Save();
		}

		/// <summary>
		/// Queued event hash reset used by the InfoBasic branch. The flag is cleared before queuing
		/// for the same reason as in the low variant.
		/// </summary>
		private void initializeHashInfoEventInSubThread()
		{
			lock(this.m_lockerActionAtMainThread)
			{
				this.isSuccessInitializeHashRevisionEvent = false;
				this.m_actionListAtMainThread.Add(() =>
				{
					AppSaveDataManager.SetString(SAVE_KEY_HASH_REVISION_EVENT, DEFAULT_VALUE_HASH_REVISION_EVENT);
					AppSaveDataManager.Save();
					this.isSuccessInitializeHashRevisionEvent = true;
				});
			}
		}

		/// <summary>
		/// Queues the save of a new event revision. The action captures the revision argument and
		/// sets isSuccessUpdateRevisionEvent once the save is done.
		/// </summary>
		private void updateRevisonInfoEventInSubThread(string revision)
		{
			lock(this.m_lockerActionAtMainThread)
			{
				this.isSuccessUpdateRevisionEvent = false;
				this.m_actionListAtMainThread.Add(() =>
				{
					AppSaveDataManager.SetString(SAVE_KEY_REVISION_EVENT, revision);
					AppSaveDataManager.Save();
					this.isSuccessUpdateRevisionEvent = true;
				});
			}
		}

		/// <summary>
		/// Queues the InfoEvent cache write. The event hash is updated only when the file write
		/// succeeds, and the completion flag is always set afterwards.
		/// </summary>
		private void updateInfoEventInSubThread(System.IO.MemoryStream infoEvent, string hashAsString)
		{
			lock(this.m_lockerActionAtMainThread)
			{
				this.isSuccessUpdateInfoEvent = false;
				this.m_actionListAtMainThread.Add(() =>
				{
					AppFileInfo info = new AppFileInfo(INFO_EVENT_SAVE_FILE_PATH);
					if(info.Write(infoEvent))
					{
						AppSaveDataManager.SetString(SAVE_KEY_HASH_REVISION_EVENT, hashAsString);
						AppSaveDataManager.Save();
					}
					this.isSuccessUpdateInfoEvent = true;
				});
			}
		}

		/// <summary>
		/// Queues AppResourceManager.DeleteSaveData for the main thread and signals completion
		/// through isSuccessDeleteManifesto, which InfoBasic waits on.
		/// </summary>
		private void deleteManifestoInSubThread()
		{
			lock(this.m_lockerActionAtMainThread)
			{
				this.isSuccessDeleteManifesto = false;
				this.m_actionListAtMainThread.Add(() =>
				{
					AppResourceManager.DeleteSaveData();
					this.isSuccessDeleteManifesto = true;
				});
			}
		}
		// MARK: create req body
		
		public override byte[] CreateReqBodyAsMsgPack(enApiType apiType, object target)
		{
			// Each listed API type creates its own stream and packs target with that type's
			// generated request serializer after casting target to the matching request class.
			// Passing an object of another class throws InvalidCastException. API types without a
			// case, for example InfoBasic or InfoLow, leave the stream null, and the method
			// returns null.
			MemoryStream stream = null;
			switch(apiType)
			{
			// Every case has the same shape. A new MemoryStream is created, the serializer for
			// that API's request namespace is fetched, and target is packed into the stream.
			// Adding an API means adding a case here whose serializer namespace and cast type both
			// match the new request class.
			case enApiType.AnnounceDown:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Announce.Down.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Core.Api.Announce.Down.Request.Main)target);
				break;
			case enApiType.BoxGet:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Box.Get.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Box.Get.Request.Main)target);
				break;
			case enApiType.CardBloom:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Card.Bloom.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Card.Bloom.Request.Main)target);
				break;
			case enApiType.CardLock:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Card.Lock.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Card.Lock.Request.Main)target);
				break;
			case enApiType.CardSelftraining:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Card.Selftraining.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Card.Selftraining.Request.Main)target);
				break;
			case enApiType.CardSell:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Card.Sell.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Card.Sell.Request.Main)target);
				break;
			case enApiType.CardSpecialtraining:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Card.Specialtraining.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Card.Specialtraining.Request.Main)target);
				break;
			case enApiType.CardstorageList:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Cardstorage.List.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Cardstorage.List.Request.Main)target);
				break;
			case enApiType.CardstorageMove:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Cardstorage.Move.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Cardstorage.Move.Request.Main)target);
				break;
			case enApiType.CardalbumRead:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Cardalbum.Read.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Cardalbum.Read.Request.Main)target);
				break;
			case enApiType.CheerVote:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Cheer.Vote.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Cheer.Vote.Request.Main)target);
				break;
			case enApiType.DeckBattle:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Deck.Battle.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Deck.Battle.Request.Main)target);
				break;
			case enApiType.DeckFavorite:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Deck.Favorite.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Deck.Favorite.Request.Main)target);
				break;
			case enApiType.DeckLesson:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Deck.Lesson.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Deck.Lesson.Request.Main)target);
				break;
			case enApiType.DeckNamechange:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Deck.Namechange.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Deck.Namechange.Request.Main)target);
				break;
			case enApiType.DeckPerformance:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Deck.Performance.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Deck.Performance.Request.Main)target);
				break;
			case enApiType.EtudeStart:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Etude.Start.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Etude.Start.Request.Main)target);
				break;
			case enApiType.EtudeRetire:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Etude.Retire.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Etude.Retire.Request.Main)target);
				break;
			case enApiType.ExchangeChange:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Exchange.Change.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Exchange.Change.Request.Main)target);
				break;
			case enApiType.FriendAcceptlistread:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Friend.Acceptlistread.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Friend.Acceptlistread.Request.Main)target);
				break;
			case enApiType.FriendAgree:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Friend.Agree.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Friend.Agree.Request.Main)target);
				break;
			case enApiType.FriendCancel:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Friend.Cancel.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Friend.Cancel.Request.Main)target);
				break;
			case enApiType.FriendDelete:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Friend.Delete.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Friend.Delete.Request.Main)target);
				break;
			case enApiType.FriendDeny:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Friend.Deny.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Friend.Deny.Request.Main)target);
				break;
			case enApiType.FriendGood:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Friend.Good.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Friend.Good.Request.Main)target);
				break;
			case enApiType.FriendListread:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Friend.Listread.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Friend.Listread.Request.Main)target);
				break;
			case enApiType.FriendRequest:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Friend.Request.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Friend.Request.Request.Main)target);
				break;
			case enApiType.FriendSearch:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Friend.Search.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Friend.Search.Request.Main)target);
				break;
			case enApiType.IllustalbumRead:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Illustalbum.Read.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Illustalbum.Read.Request.Main)target);
				break;
			// The only request case with a side effect. It remembers whether all_flag was 1, so
			// that the matching response branch knows whether the full friend, request and accept
			// lists were requested.
			case enApiType.InfoFriend:
				stream = new MemoryStream();
				Comm.Core.Api.Info.Friend.Request.Main reqInfoFriend = (Comm.Core.Api.Info.Friend.Request.Main)target;
				Comm.MsgPackCustomSerializer.Info.Friend.Request.MsgPackSerializer.GetSerializer().Pack(stream, reqInfoFriend);
				this.m_infoFriendGetAll = (reqInfoFriend.all_flag == 1);
				break;
			case enApiType.LessonAdvend:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Lesson.Advend.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Lesson.Advend.Request.Main)target);
				break;
			case enApiType.LessonEnd:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Lesson.End.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Lesson.End.Request.Main)target);
				break;
			case enApiType.LessonResume:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Lesson.Resume.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Lesson.Resume.Request.Main)target);
				break;
			case enApiType.LessonStart:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Lesson.Start.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Lesson.Start.Request.Main)target);
				break;
			case enApiType.LessonStep:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Lesson.Step.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Lesson.Step.Request.Main)target);
				break;
			case enApiType.MusicRead:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Music.Read.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Music.Read.Request.Main)target);
				break;
			case enApiType.OptionUpdate:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Option.Update.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Option.Update.Request.Main)target);
				break;
			case enApiType.OutingOpen:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Outing.Open.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Outing.Open.Request.Main)target);
				break;
			case enApiType.OutingRetire:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Outing.Retire.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Outing.Retire.Request.Main)target);
				break;
			case enApiType.OutingStart:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Outing.Start.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Outing.Start.Request.Main)target);
				break;
			case enApiType.PerformanceStart:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Performance.Start.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Performance.Start.Request.Main)target);
				break;
			case enApiType.PlayerRegister:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Player.Register.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Player.Register.Request.Main)target);
				break;
			case enApiType.PlayerUpdate:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Player.Update.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Player.Update.Request.Main)target);
				break;
			case enApiType.ProgramSelect:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Program.Select.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Program.Select.Request.Main)target);
				break;
			case enApiType.ReportCrashreport:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Report.Crashreport.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Report.Crashreport.Request.Main)target);
				break;
			case enApiType.ScoutChange:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Scout.Change.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Scout.Change.Request.Main)target);
				break;
			case enApiType.ScoutChangelist:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Scout.Changelist.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Scout.Changelist.Request.Main)target);
				break;
			case enApiType.ScoutPlay:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Scout.Play.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Scout.Play.Request.Main)target);
				break;
			case enApiType.ScoutKamepon:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Scout.Kamepon.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Scout.Kamepon.Request.Main)target);
				break;
			case enApiType.ShopAndroidcheck:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Shop.Androidcheck.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Shop.Androidcheck.Request.Main)target);
				break;
			case enApiType.ShopAndroidverify:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Shop.Androidverify.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Shop.Androidverify.Request.Main)target);
				break;
			case enApiType.ShopCardmax:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Shop.Cardmax.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Shop.Cardmax.Request.Main)target);
				break;
			case enApiType.ShopExp:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Shop.Exp.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Shop.Exp.Request.Main)target);
				break;
			case enApiType.ShopIoscheck:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Shop.Ioscheck.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Shop.Ioscheck.Request.Main)target);
				break;
			case enApiType.ShopIosverify:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Shop.Iosverify.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Shop.Iosverify.Request.Main)target);
				break;
			case enApiType.ShopLp:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Shop.Lp.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Shop.Lp.Request.Main)target);
				break;
			case enApiType.ShopSp:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Shop.Sp.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Shop.Sp.Request.Main)target);
				break;
			case enApiType.StoryBackstage:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Story.Backstage.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Story.Backstage.Request.Main)target);
				break;
			case enApiType.StoryCrossbackstage:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Story.Crossbackstage.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Story.Crossbackstage.Request.Main)target);
				break;
			case enApiType.StoryCampbackstage:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Story.Campbackstage.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Story.Campbackstage.Request.Main)target);
				break;
			case enApiType.StoryEventopen:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Story.Eventopen.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Story.Eventopen.Request.Main)target);
				break;
			case enApiType.StoryMain:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Story.Main.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Story.Main.Request.Main)target);
				break;
			case enApiType.TheaterStart:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Theater.Start.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Theater.Start.Request.Main)target);
				break;
			case enApiType.TitleEquipment:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Title.Equipment.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Title.Equipment.Request.Main)target);
				break;
			case enApiType.TitleReward:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Title.Reward.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Title.Reward.Request.Main)target);
				break;
			case enApiType.TippingChange:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Tipping.Change.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Tipping.Change.Request.Main)target);
				break;
			case enApiType.TransferCheck:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Transfer.Check.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Transfer.Check.Request.Main)target);
				break;
			case enApiType.TransferChange:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Transfer.Change.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Transfer.Change.Request.Main)target);
				break;
			case enApiType.TransferRegister:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Transfer.Register.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Transfer.Register.Request.Main)target);
				break;
			case enApiType.TutorialProgress:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Tutorial.Progress.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Tutorial.Progress.Request.Main)target);
				break;
			case enApiType.VoiceRead:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Voice.Read.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Voice.Read.Request.Main)target);
				break;
			case enApiType.WorkDeck:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Work.Deck.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Work.Deck.Request.Main)target);
				break;
			case enApiType.WorkEnd:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Work.End.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Work.End.Request.Main)target);
				break;
			case enApiType.WorkStart:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Work.Start.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Work.Start.Request.Main)target);
				break;
			case enApiType.TaskDaily:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Task.Daily.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Task.Daily.Request.Main)target);
				break;
			case enApiType.TaskWeekly:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Task.Weekly.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Task.Weekly.Request.Main)target);
				break;
			case enApiType.TaskLimited:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Task.Limited.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Task.Limited.Request.Main)target);
				break;
			case enApiType.StoryEvent:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Story.Event.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Story.Event.Request.Main)target);
				break;
			case enApiType.MypageEventcheer:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Mypage.Eventcheer.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Mypage.Eventcheer.Request.Main)target);
				break;
			case enApiType.MypageEventmypage:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Mypage.Eventmypage.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Mypage.Eventmypage.Request.Main)target);
				break;
			case enApiType.MypageEventranking:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Mypage.Eventranking.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Mypage.Eventranking.Request.Main)target);
				break;
			case enApiType.PerformanceRetire:
				stream = new MemoryStream();
				Comm.MsgPackCustomSerializer.Performance.Retire.Request.MsgPackSerializer.GetSerializer().Pack(stream, (Comm.Core.Api.Performance.Retire.Request.Main)target);
				break;
			}
			// ToArray copies the whole written content whatever the stream position is. The
			// returned array is a new buffer the caller may keep.
			if(stream != null)
			{
				stream.Position = 0;
				return stream.ToArray();
			}
			// Null tells the caller that this API type has no MessagePack request body.
			return null;
		}

		public override byte[] CreateReqBodyAsJson(enApiType apiType, object target)
		{
			string json = null;
			return UTF8Encoding.UTF8.GetBytes(json);
		}

		// MARK: parse resp body

		public override enStatusCode ParseRespBodyAsMsgPack(Comm.Api.enApiType apiType, byte[] target)
		{
			// Decodes a response body for apiType into the DataStore and returns its status.
			// Unknown means nothing was parsed, and ClientParseError means decoding or merging
			// threw. Merges into shared data happen only for enStatusCode.OK. The InfoLow,
			// InfoEvent and InfoBasic branches can block until the main thread runs queued
			// actions.
			Api.enStatusCode statusCode = enStatusCode.Unknown;
			// Created only for API types that have a response parser below.
			System.IO.MemoryStream stream = null;

			// An API type missing from this list leaves stream null. When it also has no case in
			// the second switch, nothing is parsed and statusCode stays Unknown.
			switch(apiType)
			{
			case enApiType.AnnounceDown:
			case enApiType.BoxGet:
			case enApiType.BoxHistory:
			case enApiType.BoxList:
			case enApiType.CardBloom:
			case enApiType.CardLock:
			case enApiType.CardSelftraining:
			case enApiType.CardSell:
			case enApiType.CardSpecialtraining:
			case enApiType.CardstorageList:
			case enApiType.CardstorageMove:
			case enApiType.CardalbumRead:
			case enApiType.CheerVote:
			case enApiType.DeckBattle:
			case enApiType.DeckFavorite:
			case enApiType.DeckLesson:
			case enApiType.DeckNamechange:
			case enApiType.DeckPerformance:
			case enApiType.EtudeStart:
			case enApiType.EtudeRetire:
			case enApiType.ExchangeChange:
			case enApiType.FriendAcceptlistread:
			case enApiType.FriendAgree:
			case enApiType.FriendCancel:
			case enApiType.FriendDelete:
			case enApiType.FriendDeny:
			case enApiType.FriendGood:
			case enApiType.FriendListread:
			case enApiType.FriendRequest:
			case enApiType.FriendSearch:
			case enApiType.IllustalbumRead:
			case enApiType.InfoBasic:
			case enApiType.InfoConfig:
			case enApiType.InfoFriend:
			case enApiType.InfoLow:
			case enApiType.InfoEvent:
			case enApiType.LessonAdvend:
			case enApiType.LessonDestruction:
			case enApiType.LessonEnd:
			case enApiType.LessonResume:
			case enApiType.LessonStart:
			case enApiType.LessonStep:
			case enApiType.MusicRead:
			case enApiType.MypageMypage:
			case enApiType.OptionUpdate:
			case enApiType.OutingOpen:
			case enApiType.OutingRetire:
			case enApiType.OutingStart:
			case enApiType.PerformanceStart:
			case enApiType.PerformanceSupport:
			case enApiType.PlayerRegister:
			case enApiType.PlayerUpdate:
			case enApiType.ProgramSelect:
			case enApiType.ReportCrashreport:
			case enApiType.ScoutChange:
			case enApiType.ScoutChangelist:
			case enApiType.ScoutHistory:
			case enApiType.ScoutPlay:
			case enApiType.ScoutKamepon:
			case enApiType.ShopAndroidcheck:
			case enApiType.ShopAndroidverify:
			case enApiType.ShopCardmax:
			case enApiType.ShopExp:
			case enApiType.ShopIoscheck:
			case enApiType.ShopIosverify:
			case enApiType.ShopLp:
			case enApiType.ShopSp:
			case enApiType.ShopSupport:
			case enApiType.StoryBackstage:
			case enApiType.StoryCampbackstage:
			case enApiType.StoryCrossbackstage:
			case enApiType.StoryEventopen:
			case enApiType.StoryMain:
			case enApiType.TaskRookie:
			case enApiType.TheaterStart:
			case enApiType.TitleEquipment:
			case enApiType.TitleReward:
			case enApiType.TippingChange:
			case enApiType.TransferChange:
			case enApiType.TransferCheck:
			case enApiType.TransferRegister:
			case enApiType.TransferSnschange:
			case enApiType.TransferSnscancel:
			case enApiType.TransferSnsregister:
			case enApiType.TutorialProgress:
			case enApiType.VoiceRead:
			case enApiType.WorkDeck:
			case enApiType.WorkEnd:
			case enApiType.WorkStart:
			case enApiType.TaskDaily:
			case enApiType.TaskWeekly:
			case enApiType.TaskLimited:
			case enApiType.MypageEventcheer:
			case enApiType.MypageEventmypage:
			case enApiType.MypageEventranking:
			case enApiType.StoryEvent:
			case enApiType.PerformanceRetire:
				// Wraps the received bytes without copying them, so the response array must not
				// change while it is being parsed.
				stream = new System.IO.MemoryStream(target);
				break;
			}

			// The try covers unpacking and all merges. A malformed body, an unexpected null inside
			// a body, or a throwing merge is turned into ClientParseError. It also skips the
			// ExistNewVerApp and RequiredPlayerInfo handling after the switch.
			try
			{
				switch(apiType)
				{
				// Pattern shared by the branches below. The decoded root is stored in the
				// DataStore slot named after the API. Its numeric status_code is cast to
				// enStatusCode. The execute date and dialog message are offered to the two update
				// helpers, and on OK a non-null body's item_save_info is merged into user data.
				case enApiType.AnnounceDown:
					this.m_dataStore.AnnounceDown = MsgPackCustomSerializer.Announce.Down.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.AnnounceDown.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.AnnounceDown.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.AnnounceDown.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Announce.Down.Response.Main info = this.m_dataStore.AnnounceDown.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				// BoxGet follows the shared pattern. On success it merges only item_save_info from
				// the body.
				case enApiType.BoxGet:
					this.m_dataStore.BoxGet = MsgPackCustomSerializer.Box.Get.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.BoxGet.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.BoxGet.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.BoxGet.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Box.Get.Response.Main info = this.m_dataStore.BoxGet.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				// Merges u_box_history instead of item_save_info.
				case enApiType.BoxHistory:
					this.m_dataStore.BoxHistory = MsgPackCustomSerializer.Box.History.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.BoxHistory.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.BoxHistory.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.BoxHistory.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Box.History.Response.Main info = this.m_dataStore.BoxHistory.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.u_box_history); }
					}
					break;
				// Merges both u_box and item_save_info, in that order, when the body is present.
				case enApiType.BoxList:
					this.m_dataStore.BoxList = MsgPackCustomSerializer.Box.List.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.BoxList.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.BoxList.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.BoxList.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Box.List.Response.Main info = this.m_dataStore.BoxList.body;
						if( info != null ) 
						{
							this.m_dataStore.MergeUserData(info.u_box);
							this.m_dataStore.MergeUserData(info.item_save_info);
						}
					}
					break;
				case enApiType.CardBloom:
					this.m_dataStore.CardBloom = MsgPackCustomSerializer.Card.Bloom.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.CardBloom.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.CardBloom.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.CardBloom.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Card.Bloom.Response.Main info = this.m_dataStore.CardBloom.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.CardLock:
					this.m_dataStore.CardLock = MsgPackCustomSerializer.Card.Lock.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.CardLock.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.CardLock.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.CardLock.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Card.Lock.Response.Main info = this.m_dataStore.CardLock.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.CardSelftraining:
					this.m_dataStore.CardSelftraining = MsgPackCustomSerializer.Card.Selftraining.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.CardSelftraining.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.CardSelftraining.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.CardSelftraining.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Card.Selftraining.Response.Main info = this.m_dataStore.CardSelftraining.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.CardSell:
					this.m_dataStore.CardSell = MsgPackCustomSerializer.Card.Sell.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.CardSell.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.CardSell.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.CardSell.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Card.Sell.Response.Main info = this.m_dataStore.CardSell.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.CardSpecialtraining:
					this.m_dataStore.CardSpecialtraining = MsgPackCustomSerializer.Card.Specialtraining.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.CardSpecialtraining.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.CardSpecialtraining.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.CardSpecialtraining.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Card.Specialtraining.Response.Main info = this.m_dataStore.CardSpecialtraining.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				// Only stores the root and updates the shared execute date and message. It merges
				// nothing, so callers read the result directly from DataStore.CardstorageList.
				case enApiType.CardstorageList:
					this.m_dataStore.CardstorageList = MsgPackCustomSerializer.Cardstorage.List.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.CardstorageList.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.CardstorageList.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.CardstorageList.dialog_message, statusCode);
					break;
				case enApiType.CardstorageMove:
					this.m_dataStore.CardstorageMove = MsgPackCustomSerializer.Cardstorage.Move.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.CardstorageMove.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.CardstorageMove.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.CardstorageMove.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Cardstorage.Move.Response.Main info = this.m_dataStore.CardstorageMove.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.CardalbumRead:
					this.m_dataStore.CardalbumRead = MsgPackCustomSerializer.Cardalbum.Read.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.CardalbumRead.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.CardalbumRead.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.CardalbumRead.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Cardalbum.Read.Response.Main info = this.m_dataStore.CardalbumRead.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.CheerVote:
					this.m_dataStore.CheerVote = MsgPackCustomSerializer.Cheer.Vote.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.CheerVote.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.CheerVote.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.CheerVote.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Cheer.Vote.Response.Main info = this.m_dataStore.CheerVote.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				// The deck branches merge their own deck table: u_deck_battle here,
				// u_deck_favorite, u_deck_lesson and u_deck_performance below. They do not merge
				// item_save_info.
				case enApiType.DeckBattle:
					this.m_dataStore.DeckBattle = MsgPackCustomSerializer.Deck.Battle.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.DeckBattle.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.DeckBattle.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.DeckBattle.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Deck.Battle.Response.Main info = this.m_dataStore.DeckBattle.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.u_deck_battle); }
					}
					break;
				case enApiType.DeckFavorite:
					this.m_dataStore.DeckFavorite = MsgPackCustomSerializer.Deck.Favorite.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.DeckFavorite.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.DeckFavorite.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.DeckFavorite.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Deck.Favorite.Response.Main info = this.m_dataStore.DeckFavorite.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.u_deck_favorite); }
					}
					break;
				case enApiType.DeckLesson:
					this.m_dataStore.DeckLesson = MsgPackCustomSerializer.Deck.Lesson.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.DeckLesson.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.DeckLesson.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.DeckLesson.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Deck.Lesson.Response.Main info = this.m_dataStore.DeckLesson.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.u_deck_lesson); }
					}
					break;
				// A name change can come back with any subset of the four deck tables. Each is
				// merged only when present, so the deck kinds missing from the response keep their
				// current data.
				case enApiType.DeckNamechange:
					this.m_dataStore.DeckNamechange = MsgPackCustomSerializer.Deck.Namechange.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.DeckNamechange.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.DeckNamechange.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.DeckNamechange.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Deck.Namechange.Response.Main info = this.m_dataStore.DeckNamechange.body;
						if( info != null )
						{
							if(info.u_deck_battle != null) { this.m_dataStore.MergeUserData(info.u_deck_battle); }
							if(info.u_deck_favorite != null) { this.m_dataStore.MergeUserData(info.u_deck_favorite); }
							if(info.u_deck_lesson != null) { this.m_dataStore.MergeUserData(info.u_deck_lesson); }
							if(info.u_deck_performance != null) { this.m_dataStore.MergeUserData(info.u_deck_performance); }
						}
					}
					break;
				case enApiType.DeckPerformance:
					this.m_dataStore.DeckPerformance = MsgPackCustomSerializer.Deck.Performance.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.DeckPerformance.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.DeckPerformance.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.DeckPerformance.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Deck.Performance.Response.Main info = this.m_dataStore.DeckPerformance.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.u_deck_performance); }
					}
					break;
				// Merges item_save_info and u_deck_performance only when injustice_flag equals
				// enEtringCheatFlag.Normal. With any other flag the response is still stored and
				// OK is returned, but user data is left unchanged.
				case enApiType.EtudeStart:
					this.m_dataStore.EtudeStart = MsgPackCustomSerializer.Etude.Start.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.EtudeStart.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.EtudeStart.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.EtudeStart.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Etude.Start.Response.Main info = this.m_dataStore.EtudeStart.body;
						if(info != null && info.injustice_flag == (int)Comm.Api.enEtringCheatFlag.Normal ) 
						{
							this.m_dataStore.MergeUserData(info.item_save_info);
							this.m_dataStore.MergeUserData(info.u_deck_performance);
						}
					}
					break;
				// Shared pattern, merging item_save_info. Unlike EtudeStart there is no
				// injustice_flag check.
				case enApiType.EtudeRetire:
					this.m_dataStore.EtudeRetire = MsgPackCustomSerializer.Etude.Retire.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.EtudeRetire.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.EtudeRetire.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.EtudeRetire.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Etude.Retire.Response.Main info = this.m_dataStore.EtudeRetire.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.ExchangeChange:
					this.m_dataStore.ExchangeChange = MsgPackCustomSerializer.Exchange.Change.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ExchangeChange.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ExchangeChange.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ExchangeChange.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Exchange.Change.Response.Main info = this.m_dataStore.ExchangeChange.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				// Stores the accept list response without merging it into friendBundleData.
				// FriendListread and FriendSearch below do the same.
				case enApiType.FriendAcceptlistread:
					this.m_dataStore.FriendAcceptlistread = MsgPackCustomSerializer.Friend.Acceptlistread.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.FriendAcceptlistread.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.FriendAcceptlistread.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.FriendAcceptlistread.dialog_message, statusCode);
					break;
				// Agreeing changes two lists, so the friend list and the accept list from the body
				// both replace or extend their friendBundleData entries through Merge.
				case enApiType.FriendAgree:
					this.m_dataStore.FriendAgree = MsgPackCustomSerializer.Friend.Agree.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.FriendAgree.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.FriendAgree.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.FriendAgree.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Friend.Agree.Response.Main info = this.m_dataStore.FriendAgree.body;
						if( info != null )
						{
							this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.Friend, info.friend_list);
							this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.FriendAccept, info.friend_accept_list);
						}
					}
					break;
				// Merges the request list and the friend list returned after a cancellation.
				case enApiType.FriendCancel:
					this.m_dataStore.FriendCancel = MsgPackCustomSerializer.Friend.Cancel.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.FriendCancel.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.FriendCancel.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.FriendCancel.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Friend.Cancel.Response.Main info = this.m_dataStore.FriendCancel.body;
						if( info != null )
						{
							this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.FriendRequest, info.friend_request_list);
							this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.Friend, info.friend_list);
						}
					}
					break;
				// Merges only the friend list returned after a deletion.
				case enApiType.FriendDelete:
					this.m_dataStore.FriendDelete = MsgPackCustomSerializer.Friend.Delete.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.FriendDelete.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.FriendDelete.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.FriendDelete.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Friend.Delete.Response.Main info = this.m_dataStore.FriendDelete.body;
						if( info != null )
						{
							this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.Friend, info.friend_list);
						}
					}
					break;
				// Merges only the accept list returned after a denial.
				case enApiType.FriendDeny:
					this.m_dataStore.FriendDeny = MsgPackCustomSerializer.Friend.Deny.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.FriendDeny.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.FriendDeny.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.FriendDeny.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Friend.Deny.Response.Main info = this.m_dataStore.FriendDeny.body;
						if( info != null )
						{
							this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.FriendAccept, info.friend_accept_list);
						}
					}
					break;
				// Merges item_save_info and then the friend list.
				case enApiType.FriendGood:
					this.m_dataStore.FriendGood = MsgPackCustomSerializer.Friend.Good.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.FriendGood.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.FriendGood.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.FriendGood.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Friend.Good.Response.Main info = this.m_dataStore.FriendGood.body;
						if( info != null )
						{
							this.m_dataStore.MergeUserData(info.item_save_info);
							this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.Friend, info.friend_list);
						}
					}
					break;
				case enApiType.FriendListread:
					this.m_dataStore.FriendListread = MsgPackCustomSerializer.Friend.Listread.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.FriendListread.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.FriendListread.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.FriendListread.dialog_message, statusCode);
					break;
				// A non-null friend_list_date selects the friend list for merging; otherwise the
				// request list is merged. item_save_info is merged in both cases.
				case enApiType.FriendRequest:
					this.m_dataStore.FriendRequest = MsgPackCustomSerializer.Friend.Request.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.FriendRequest.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.FriendRequest.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.FriendRequest.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Friend.Request.Response.Main info = this.m_dataStore.FriendRequest.body;
						if( info != null )
						{
							if(info.friend_list_date != null)
							{
								this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.Friend, info.friend_list);
							}
							else
							{
								this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.FriendRequest, info.friend_request_list);
							}
							this.m_dataStore.MergeUserData(info.item_save_info);
						}
					}
					break;
				case enApiType.FriendSearch:
					this.m_dataStore.FriendSearch = MsgPackCustomSerializer.Friend.Search.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.FriendSearch.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.FriendSearch.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.FriendSearch.dialog_message, statusCode);
					break;
				case enApiType.IllustalbumRead:
					this.m_dataStore.IllustalbumRead = MsgPackCustomSerializer.Illustalbum.Read.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.IllustalbumRead.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.IllustalbumRead.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.IllustalbumRead.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Illustalbum.Read.Response.Main info = this.m_dataStore.IllustalbumRead.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.u_illust_album); }
					}
					break;
				// On OK the low revision is saved first. When parsing runs off the main thread,
				// that setter blocks until the save is done. The master tables are then merged,
				// and the body is cached on disk under its MD5 hash for startTask.
				case enApiType.InfoLow:
					this.m_dataStore.InfoLow = MsgPackCustomSerializer.Info.Low.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.InfoLow.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.InfoLow.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.InfoLow.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						// Goes through RevLow's setter. The new revision is therefore persisted
						// before the cache file is written.
						this.RevLow = this.m_dataStore.InfoLow.body.low_revision.ToString();
						this.m_dataStore.MergeMasterData(this.m_dataStore.InfoLow.body.master);
						string message = null;
						using(MemoryStream memreach = new MemoryStream())
						{
							// Packs the decoded body again with the same body serializer that
							// startTask unpacks with. The file thus holds only the body, and the
							// hash is taken over exactly those bytes.
							var seria = MsgPackCustomSerializer.Info.Low.MsgPackSerializer_InfoLowBody.GetSerializer();
							seria.Pack(memreach, this.m_dataStore.InfoLow.body);
							// Pack leaves the position at the end; rewinding lets ComputeHash read
							// the whole packed body.
							memreach.Seek(0, SeekOrigin.Begin);
							MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
							byte[] keyDigest = md5.ComputeHash(memreach);
							md5.Clear();
							// Each byte becomes two lowercase hex digits, for example 0x0a gives
							// "0a" and 0xff gives "ff". MD5's 16 bytes therefore give a
							// 32-character string. The builder's initial capacity of 16 simply
							// grows.
							StringBuilder get = new StringBuilder(16);
							foreach (byte code in keyDigest)
							{
								get.Append(code.ToString("x2"));
							}
							message = get.ToString();
							// The wait stays inside the using block, so memreach is not disposed
							// until the queued main-thread action has finished writing it.
							this.updateInfoLowInSubThread(memreach, message);
							while(!this.isSuccessUpdateInfoLow) { Thread.Sleep(1); }
						}
					}
					break;
				// Same flow as InfoLow with the event revision, event body serializer, event cache
				// file and isSuccessUpdateInfoEvent.
				case enApiType.InfoEvent:
					this.m_dataStore.InfoEvent = MsgPackCustomSerializer.Info.Event.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.InfoEvent.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.InfoEvent.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.InfoEvent.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						// Goes through RevEvent's setter, so the event revision is saved before
						// the event cache file is written.
						this.RevEvent = this.m_dataStore.InfoEvent.body.event_revision.ToString();
						this.m_dataStore.MergeMasterData(this.m_dataStore.InfoEvent.body.master);
						string message = null;
						using(MemoryStream memreach = new MemoryStream())
						{
							var seria = MsgPackCustomSerializer.Info.Event.MsgPackSerializer_InfoEventBody.GetSerializer();
							seria.Pack(memreach, this.m_dataStore.InfoEvent.body);
							memreach.Seek(0, SeekOrigin.Begin);
							MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
							byte[] keyDigest = md5.ComputeHash(memreach);
							md5.Clear();
							StringBuilder get = new StringBuilder(16);
							foreach (byte code in keyDigest)
							{
								get.Append(code.ToString("x2"));
							}
							message = get.ToString();
							// Like the InfoLow branch, this waits inside the using block so the
							// stream stays open until the main-thread write is done.
							this.updateInfoEventInSubThread(memreach, message);
							while(!this.isSuccessUpdateInfoEvent) { Thread.Sleep(1); }
						}
					}
					break;
				// On OK the master data is merged and the whole user data set is replaced.
				// RevBasic and PlayerId are then taken from the new data, and up to three
				// main-thread actions are queued as the flags request: reset the low hash, reset
				// the event hash, delete manifest save data.
				case enApiType.InfoBasic:
					MsgPack.Serialization.MessagePackSerializer<Core.Api.Info.Basic.Response.Root> seri_info_basic = MsgPackCustomSerializer.Info.Basic.Response.MsgPackSerializer.GetSerializer();
					this.m_dataStore.InfoBasic = seri_info_basic.Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.InfoBasic.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.InfoBasic.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.InfoBasic.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						this.m_dataStore.MergeMasterData(this.m_dataStore.InfoBasic.body.master);
						this.m_dataStore.SetUserData(this.m_dataStore.InfoBasic.body.user);
						this.RevBasic = this.m_dataStore.InfoBasic.body.master.basic_revision.ToString();
						// Reads player_id from userData, which SetUserData has just filled. Moving
						// this above SetUserData would publish the previous user's id.
						this.PlayerId = this.m_dataStore.userData.player_id.ToString();
						// A positive flag only queues a reset of the saved hash. The next
						// startTask for this API then misses the cache, and a fresh response is
						// parsed and cached again.
						if(this.m_dataStore.InfoBasic.body.master.low_revision_flag > 0)
						{
							this.initializeHashInfoLowInSubThread();
						}
						if(this.m_dataStore.InfoBasic.body.master.event_revision_flag > 0)
						{
							this.initializeHashInfoEventInSubThread();
						}
						if(this.m_dataStore.InfoBasic.body.master.manifesto_revision_flag > 0)
						{
							this.deleteManifestoInSubThread();
						}

						// All three actions are queued before any wait, so the main thread can run
						// them together. A flag whose action was not queued is still true and
						// passes at once.
						while(!isSuccessInitializeHashRevisionLow) { Thread.Sleep(1); }
						while(!isSuccessInitializeHashRevisionEvent) { Thread.Sleep(1); }
						while(!isSuccessDeleteManifesto) { Thread.Sleep(1); }
					}
					break;
				// Stores the configuration and, on OK, switches ServerUrl only when
				// apple_review_change_flag is exactly 1. The switch changes the address used for
				// requests made after this one.
				case enApiType.InfoConfig:
					this.m_dataStore.InfoConfig = MsgPackCustomSerializer.Info.Config.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.InfoConfig.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.InfoConfig.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.InfoConfig.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						if( this.m_dataStore.InfoConfig.body.apple_review_change_flag == 1 )
						{
							this.ServerUrl = this.m_dataStore.InfoConfig.body.base_url_apple_review;
						}
					}
					break;
				// When the matching request asked for everything, the flag is cleared and the
				// friend, request and accept lists are merged. The guest list is merged on every
				// OK response that has a body.
				case enApiType.InfoFriend:
					this.m_dataStore.InfoFriend = MsgPackCustomSerializer.Info.Friend.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.InfoFriend.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.InfoFriend.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.InfoFriend.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Info.Friend.Response.Main info = this.m_dataStore.InfoFriend.body;
						if(this.m_infoFriendGetAll)
						{
							// Cleared before the body null check, so a missing body still consumes
							// the all-lists request.
							this.m_infoFriendGetAll = false;
							if(info != null)
							{
								this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.Friend, info.friend_list);
								this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.FriendRequest, info.friend_request_list);
								this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.FriendAccept, info.friend_accept_list);
							}
						}
						if( info != null )
						{
							this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.Guest, info.guest_list);
						}
					}
					break;
				case enApiType.LessonAdvend:
					this.m_dataStore.LessonAdvend = MsgPackCustomSerializer.Lesson.Advend.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.LessonAdvend.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.LessonAdvend.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.LessonAdvend.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Lesson.Advend.Response.Main info = this.m_dataStore.LessonAdvend.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.LessonDestruction:
					this.m_dataStore.LessonDestruction = MsgPackCustomSerializer.Lesson.Destruction.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.LessonDestruction.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.LessonDestruction.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.LessonDestruction.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Lesson.Destruction.Response.Main info = this.m_dataStore.LessonDestruction.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.LessonEnd:
					this.m_dataStore.LessonEnd = MsgPackCustomSerializer.Lesson.End.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.LessonEnd.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.LessonEnd.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.LessonEnd.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Lesson.End.Response.Main info = this.m_dataStore.LessonEnd.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.LessonResume:
					this.m_dataStore.LessonResume = MsgPackCustomSerializer.Lesson.Resume.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.LessonResume.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.LessonResume.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.LessonResume.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Lesson.Resume.Response.Main info = this.m_dataStore.LessonResume.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.LessonStart:
					this.m_dataStore.LessonStart = MsgPackCustomSerializer.Lesson.Start.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.LessonStart.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.LessonStart.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.LessonStart.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Lesson.Start.Response.Main info = this.m_dataStore.LessonStart.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.LessonStep:
					this.m_dataStore.LessonStep = MsgPackCustomSerializer.Lesson.Step.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.LessonStep.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.LessonStep.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.LessonStep.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Lesson.Step.Response.Main info = this.m_dataStore.LessonStep.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.MypageMypage:
					this.m_dataStore.MypageMypage = MsgPackCustomSerializer.Mypage.Mypage.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.MypageMypage.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.MypageMypage.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.MypageMypage.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Mypage.Mypage.Response.Main info = this.m_dataStore.MypageMypage.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.MusicRead:
					this.m_dataStore.MusicRead = MsgPackCustomSerializer.Music.Read.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.MusicRead.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.MusicRead.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.MusicRead.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Music.Read.Response.Main info = this.m_dataStore.MusicRead.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.OptionUpdate:
					this.m_dataStore.OptionUpdate = MsgPackCustomSerializer.Option.Update.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.OptionUpdate.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.OptionUpdate.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.OptionUpdate.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Option.Update.Response.Main info = this.m_dataStore.OptionUpdate.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.OutingOpen:
					this.m_dataStore.OutingOpen = MsgPackCustomSerializer.Outing.Open.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.OutingOpen.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.OutingOpen.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.OutingOpen.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Outing.Open.Response.Main info = this.m_dataStore.OutingOpen.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.OutingRetire:
					this.m_dataStore.OutingRetire = MsgPackCustomSerializer.Outing.Retire.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.OutingRetire.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.OutingRetire.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.OutingRetire.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Outing.Retire.Response.Main info = this.m_dataStore.OutingRetire.body;
						if( info != null )
						{
							this.m_dataStore.MergeUserData(info.item_save_info);
						}
					}
					break;
				// Same injustice_flag rule as EtudeStart. item_save_info and u_deck_performance
				// are merged only for Normal.
				case enApiType.OutingStart:
					this.m_dataStore.OutingStart = MsgPackCustomSerializer.Outing.Start.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.OutingStart.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.OutingStart.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.OutingStart.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Outing.Start.Response.Main info = this.m_dataStore.OutingStart.body;
						if(info != null && info.injustice_flag == (int)Comm.Api.enEtringCheatFlag.Normal ) 
						{
							this.m_dataStore.MergeUserData(info.item_save_info);
							this.m_dataStore.MergeUserData(info.u_deck_performance);
						}
					}
					break;
				// PerformanceStart also merges item_save_info and u_deck_performance only when
				// injustice_flag is Normal.
				case enApiType.PerformanceStart:
					this.m_dataStore.PerformanceStart = MsgPackCustomSerializer.Performance.Start.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.PerformanceStart.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.PerformanceStart.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.PerformanceStart.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Performance.Start.Response.Main info = this.m_dataStore.PerformanceStart.body;
						if(info != null && info.injustice_flag == (int)Comm.Api.enEtringCheatFlag.Normal ) 
						{
							this.m_dataStore.MergeUserData(info.item_save_info);
							this.m_dataStore.MergeUserData(info.u_deck_performance);
						}
					}
					break;
				// Merges the friend and guest lists returned for support selection into
				// friendBundleData.
				case enApiType.PerformanceSupport:
					this.m_dataStore.PerformanceSupport = MsgPackCustomSerializer.Performance.Support.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.PerformanceSupport.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.PerformanceSupport.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.PerformanceSupport.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Performance.Support.Response.Main info = this.m_dataStore.PerformanceSupport.body;
						if( info != null )
						{
							this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.Friend, info.friend_list);
							this.m_dataStore.friendBundleData.Merge(Comm.DataStore.FriendBundleData.enType.Guest, info.guest_list);
						}
					}
					break;
				// Stores the registration result only. The player id is not set here; InfoBasic
				// sets it later from user data.
				case enApiType.PlayerRegister:
					this.m_dataStore.PlayerRegister = MsgPackCustomSerializer.Player.Register.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.PlayerRegister.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.PlayerRegister.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.PlayerRegister.dialog_message, statusCode);
					break;
				// Merges the returned user record with MergeUserData, not SetUserData, so other
				// user data stays in place.
				case enApiType.PlayerUpdate:
					this.m_dataStore.PlayerUpdate = MsgPackCustomSerializer.Player.Update.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.PlayerUpdate.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.PlayerUpdate.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.PlayerUpdate.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Player.Update.Response.Main info = this.m_dataStore.PlayerUpdate.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.user); }
					}
					break;
				case enApiType.ProgramSelect:
					this.m_dataStore.ProgramSelect = MsgPackCustomSerializer.Program.Select.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ProgramSelect.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ProgramSelect.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ProgramSelect.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Program.Select.Response.Main info = this.m_dataStore.ProgramSelect.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				// The only branch that does not pass its execute_date to
				// updateDataStoreLatestExecuteDate, so a crash report never moves
				// LatestExecuteDate.
				case enApiType.ReportCrashreport:
					this.m_dataStore.ReportCrashreport = MsgPackCustomSerializer.Report.Crashreport.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ReportCrashreport.status_code;
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ReportCrashreport.dialog_message, statusCode);
					break;
				// Merges item_save_info and then u_scout_limited. ScoutPlay below merges the same
				// two tables.
				case enApiType.ScoutChange:
					this.m_dataStore.ScoutChange = MsgPackCustomSerializer.Scout.Change.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ScoutChange.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ScoutChange.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ScoutChange.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Scout.Change.Response.Main info = this.m_dataStore.ScoutChange.body;
						if( info != null ) 
						{
							this.m_dataStore.MergeUserData(info.item_save_info);
							this.m_dataStore.MergeUserData(info.u_scout_limited);
						}
					}
					break;
				// Stores the change list response without merging anything.
				case enApiType.ScoutChangelist:
					this.m_dataStore.ScoutChangelist = MsgPackCustomSerializer.Scout.Changelist.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ScoutChangelist.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ScoutChangelist.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ScoutChangelist.dialog_message, statusCode);
					break;
				// Merges u_scout_history only.
				case enApiType.ScoutHistory:
					this.m_dataStore.ScoutHistory = MsgPackCustomSerializer.Scout.History.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ScoutHistory.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ScoutHistory.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ScoutHistory.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Scout.History.Response.Main info = this.m_dataStore.ScoutHistory.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.u_scout_history); }
					}
					break;
				case enApiType.ScoutPlay:
					this.m_dataStore.ScoutPlay = MsgPackCustomSerializer.Scout.Play.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ScoutPlay.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ScoutPlay.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ScoutPlay.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Scout.Play.Response.Main info = this.m_dataStore.ScoutPlay.body;
						if( info != null ) 
						{
							this.m_dataStore.MergeUserData(info.item_save_info);
							this.m_dataStore.MergeUserData(info.u_scout_limited);
						}
					}
					break;
				// Shared pattern: item_save_info is merged on OK when a body is present.
				case enApiType.ScoutKamepon:
					this.m_dataStore.ScoutKamepon = MsgPackCustomSerializer.Scout.Kamepon.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ScoutKamepon.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ScoutKamepon.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ScoutKamepon.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Scout.Kamepon.Response.Main info = this.m_dataStore.ScoutKamepon.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				// Purchase check responses are only stored, for both Android and iOS. The verify
				// branches are the ones that merge item_save_info.
				case enApiType.ShopAndroidcheck:
					this.m_dataStore.ShopAndroidcheck = MsgPackCustomSerializer.Shop.Androidcheck.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ShopAndroidcheck.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ShopAndroidcheck.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ShopAndroidcheck.dialog_message, statusCode);
					break;
				case enApiType.ShopAndroidverify:
					this.m_dataStore.ShopAndroidverify = MsgPackCustomSerializer.Shop.Androidverify.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ShopAndroidverify.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ShopAndroidverify.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ShopAndroidverify.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Shop.Androidverify.Response.Main info = this.m_dataStore.ShopAndroidverify.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info);}
					}
					break;
				case enApiType.ShopExp:
					this.m_dataStore.ShopExp = MsgPackCustomSerializer.Shop.Exp.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ShopExp.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ShopExp.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ShopExp.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Shop.Exp.Response.Main info = this.m_dataStore.ShopExp.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.ShopCardmax:
					this.m_dataStore.ShopCardmax = MsgPackCustomSerializer.Shop.Cardmax.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ShopCardmax.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ShopCardmax.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ShopCardmax.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Shop.Cardmax.Response.Main info = this.m_dataStore.ShopCardmax.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.ShopIoscheck:
					this.m_dataStore.ShopIoscheck = MsgPackCustomSerializer.Shop.Ioscheck.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ShopIoscheck.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ShopIoscheck.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ShopIoscheck.dialog_message, statusCode);
					break;
				case enApiType.ShopIosverify:
					this.m_dataStore.ShopIosverify = MsgPackCustomSerializer.Shop.Iosverify.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ShopIosverify.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ShopIosverify.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ShopIosverify.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Shop.Iosverify.Response.Main info = this.m_dataStore.ShopIosverify.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.ShopLp:
					this.m_dataStore.ShopLp = MsgPackCustomSerializer.Shop.Lp.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ShopLp.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ShopLp.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ShopLp.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Shop.Lp.Response.Main  info = this.m_dataStore.ShopLp.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.ShopSp:
					this.m_dataStore.ShopSp = MsgPackCustomSerializer.Shop.Sp.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ShopSp.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ShopSp.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ShopSp.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Shop.Sp.Response.Main info = this.m_dataStore.ShopSp.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				// Stores the support shop response without merging.
				case enApiType.ShopSupport:
					this.m_dataStore.ShopSupport = MsgPackCustomSerializer.Shop.Support.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.ShopSupport.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.ShopSupport.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.ShopSupport.dialog_message, statusCode);
					break;
				case enApiType.StoryBackstage:
					this.m_dataStore.StoryBackstage = MsgPackCustomSerializer.Story.Backstage.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.StoryBackstage.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.StoryBackstage.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.StoryBackstage.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Story.Backstage.Response.Main info = this.m_dataStore.StoryBackstage.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.StoryCampbackstage:
					this.m_dataStore.StoryCampbackstage = MsgPackCustomSerializer.Story.Campbackstage.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.StoryCampbackstage.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.StoryCampbackstage.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.StoryCampbackstage.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Story.Campbackstage.Response.Main info = this.m_dataStore.StoryCampbackstage.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.StoryCrossbackstage:
					this.m_dataStore.StoryCrossbackstage = MsgPackCustomSerializer.Story.Crossbackstage.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.StoryCrossbackstage.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.StoryCrossbackstage.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.StoryCrossbackstage.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Story.Crossbackstage.Response.Main info = this.m_dataStore.StoryCrossbackstage.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.StoryEventopen:
					this.m_dataStore.StoryEventopen = MsgPackCustomSerializer.Story.Eventopen.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.StoryEventopen.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.StoryEventopen.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.StoryEventopen.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Story.Eventopen.Response.Main info = this.m_dataStore.StoryEventopen.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				// Merges item_save_info, u_illust_album and the user record, in that order.
				case enApiType.StoryMain:
					this.m_dataStore.StoryMain = MsgPackCustomSerializer.Story.Main.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.StoryMain.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.StoryMain.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.StoryMain.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Story.Main.Response.Main info = this.m_dataStore.StoryMain.body;
						if( info != null )
						{
							this.m_dataStore.MergeUserData(info.item_save_info);
							this.m_dataStore.MergeUserData(info.u_illust_album);
							this.m_dataStore.MergeUserData(info.user);
						}
					}
					break;
				// Merges item_save_info for TaskRookie, as TaskDaily, TaskWeekly and TaskLimited
				// below do.
				case enApiType.TaskRookie:
					this.m_dataStore.TaskRookie = MsgPackCustomSerializer.Task.Rookie.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TaskRookie.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TaskRookie.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TaskRookie.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Task.Rookie.Response.Main info = this.m_dataStore.TaskRookie.body;
						if(info != null)
						{
							this.m_dataStore.MergeUserData(info.item_save_info);
						}
					}
					break;
				case enApiType.TaskDaily:
					this.m_dataStore.TaskDaily = MsgPackCustomSerializer.Task.Daily.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TaskDaily.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TaskDaily.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TaskDaily.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Task.Daily.Response.Main info = this.m_dataStore.TaskDaily.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.TaskWeekly:
					this.m_dataStore.TaskWeekly = MsgPackCustomSerializer.Task.Weekly.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TaskWeekly.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TaskWeekly.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TaskWeekly.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Task.Weekly.Response.Main info = this.m_dataStore.TaskWeekly.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.TaskLimited:
					this.m_dataStore.TaskLimited = MsgPackCustomSerializer.Task.Limited.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TaskLimited.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TaskLimited.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TaskLimited.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Task.Limited.Response.Main info = this.m_dataStore.TaskLimited.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				// Merges u_deck_theater before item_save_info.
				case enApiType.TheaterStart:
					this.m_dataStore.TheaterStart = MsgPackCustomSerializer.Theater.Start.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TheaterStart.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TheaterStart.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TheaterStart.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Theater.Start.Response.Main info = this.m_dataStore.TheaterStart.body;
						if( info != null )
						{
							this.m_dataStore.MergeUserData(info.u_deck_theater);
							this.m_dataStore.MergeUserData(info.item_save_info);
						}
					}
					break;
				// Merges only the user record, which holds the changed title equipment.
				case enApiType.TitleEquipment:
					this.m_dataStore.TitleEquipment = MsgPackCustomSerializer.Title.Equipment.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TitleEquipment.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TitleEquipment.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TitleEquipment.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Title.Equipment.Response.Main info = this.m_dataStore.TitleEquipment.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.user); }
					}
					break;
				case enApiType.TitleReward:
					this.m_dataStore.TitleReward = MsgPackCustomSerializer.Title.Reward.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TitleReward.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TitleReward.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TitleReward.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Title.Reward.Response.Main info = this.m_dataStore.TitleReward.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				case enApiType.TippingChange:
					this.m_dataStore.TippingChange = MsgPackCustomSerializer.Tipping.Change.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TippingChange.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TippingChange.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TippingChange.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Tipping.Change.Response.Main info = this.m_dataStore.TippingChange.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				// Merges the user record and then item_save_info after a transfer change.
				case enApiType.TransferChange:
					this.m_dataStore.TransferChange = MsgPackCustomSerializer.Transfer.Change.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TransferChange.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TransferChange.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TransferChange.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Transfer.Change.Response.Main info = this.m_dataStore.TransferChange.body;
						if( info != null )
						{
							this.m_dataStore.MergeUserData(info.user);
							this.m_dataStore.MergeUserData(info.item_save_info);
						}
					}
					break;
				// Stores the check result only. A check does not alter user data.
				case enApiType.TransferCheck:
					this.m_dataStore.TransferCheck = MsgPackCustomSerializer.Transfer.Check.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TransferCheck.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TransferCheck.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TransferCheck.dialog_message, statusCode);
					break;
				// A successful registration resets the in-memory player id to the default. It is
				// not otherwise persisted here.
				case enApiType.TransferRegister:
					this.m_dataStore.TransferRegister = MsgPackCustomSerializer.Transfer.Register.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TransferRegister.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TransferRegister.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TransferRegister.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK ) 
					{
						this.PlayerId = DEFAULT_VALUE_PLAYER_ID;
					}
					break;
				// Merges the user record and item_save_info, like TransferChange.
				case enApiType.TransferSnschange:
					this.m_dataStore.TransferSnschange = MsgPackCustomSerializer.Transfer.Snschange.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TransferSnschange.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TransferSnschange.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TransferSnschange.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Transfer.Snschange.Response.Main info = this.m_dataStore.TransferSnschange.body;
						if( info != null )
						{
							this.m_dataStore.MergeUserData(info.user);
							this.m_dataStore.MergeUserData(info.item_save_info);
						}
					}
					break;
				// Merges only the user record.
				case enApiType.TransferSnscancel:
					this.m_dataStore.TransferSnscancel = MsgPackCustomSerializer.Transfer.Snscancel.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TransferSnscancel.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TransferSnscancel.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TransferSnscancel.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Transfer.Snscancel.Response.Main info = this.m_dataStore.TransferSnscancel.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.user); }
					}
					break;
				// Stores the SNS registration result without merging.
				case enApiType.TransferSnsregister:
					this.m_dataStore.TransferSnsregister = MsgPackCustomSerializer.Transfer.Snsregister.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TransferSnsregister.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TransferSnsregister.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TransferSnsregister.dialog_message, statusCode);
					break;
				// Merges only the user record after tutorial progress.
				case enApiType.TutorialProgress:
					this.m_dataStore.TutorialProgress = MsgPackCustomSerializer.Tutorial.Progress.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.TutorialProgress.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.TutorialProgress.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.TutorialProgress.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Tutorial.Progress.Response.Main info = this.m_dataStore.TutorialProgress.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.user); }
					}
					break;
				case enApiType.VoiceRead:
					this.m_dataStore.VoiceRead = MsgPackCustomSerializer.Voice.Read.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.VoiceRead.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.VoiceRead.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.VoiceRead.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Voice.Read.Response.Main info = this.m_dataStore.VoiceRead.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				// Merges u_deck_workspot only.
				case enApiType.WorkDeck:
					this.m_dataStore.WorkDeck = MsgPackCustomSerializer.Work.Deck.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.WorkDeck.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.WorkDeck.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.WorkDeck.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Work.Deck.Response.Main info = this.m_dataStore.WorkDeck.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.u_deck_workspot); }
					}
					break;
				// Merges item_save_info and u_workspot_chara only when injustice_flag equals
				// Normal, matching the other injustice-checked branches.
				case enApiType.WorkEnd:
					this.m_dataStore.WorkEnd = MsgPackCustomSerializer.Work.End.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.WorkEnd.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.WorkEnd.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.WorkEnd.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Work.End.Response.Main info = this.m_dataStore.WorkEnd.body;
						if(info != null && info.injustice_flag == (int)Comm.Api.enEtringCheatFlag.Normal ) 
						{
							this.m_dataStore.MergeUserData(info.item_save_info);
							this.m_dataStore.MergeUserData(info.u_workspot_chara);
						}
					}
					break;
				// Stores the start result only; WorkEnd is where user data changes.
				case enApiType.WorkStart:
					this.m_dataStore.WorkStart = MsgPackCustomSerializer.Work.Start.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.WorkStart.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.WorkStart.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.WorkStart.dialog_message, statusCode);
					break;
				// The three event my-page responses are stored without merging, and callers read
				// them from the DataStore.
				case enApiType.MypageEventcheer:
					this.m_dataStore.MypageEventcheer = MsgPackCustomSerializer.Mypage.Eventcheer.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.MypageEventcheer.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.MypageEventcheer.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.MypageEventcheer.dialog_message, statusCode);
					break;
				case enApiType.MypageEventmypage:
					this.m_dataStore.MypageEventmypage = MsgPackCustomSerializer.Mypage.Eventmypage.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.MypageEventmypage.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.MypageEventmypage.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.MypageEventmypage.dialog_message, statusCode);
					break;
				case enApiType.MypageEventranking:
					this.m_dataStore.MypageEventranking = MsgPackCustomSerializer.Mypage.Eventranking.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.MypageEventranking.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.MypageEventranking.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.MypageEventranking.dialog_message, statusCode);
					break;
				// Merges item_save_info and u_illust_album, without the user record that StoryMain
				// also merges.
				case enApiType.StoryEvent:
					this.m_dataStore.StoryEvent = MsgPackCustomSerializer.Story.Event.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.StoryEvent.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.StoryEvent.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.StoryEvent.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Story.Event.Response.Main info = this.m_dataStore.StoryEvent.body;
						if( info != null )
						{
							this.m_dataStore.MergeUserData(info.item_save_info);
							this.m_dataStore.MergeUserData(info.u_illust_album);
						}
					}
					break;
				// Shared pattern, merging item_save_info after a retired performance.
				case enApiType.PerformanceRetire:
					this.m_dataStore.PerformanceRetire = MsgPackCustomSerializer.Performance.Retire.Response.MsgPackSerializer.GetSerializer().Unpack(stream);
					statusCode = (enStatusCode)this.m_dataStore.PerformanceRetire.status_code;
					this.updateDataStoreLatestExecuteDate(this.m_dataStore.PerformanceRetire.execute_date, statusCode);
					this.updateDataStoreLatestDialogMessage(this.m_dataStore.PerformanceRetire.dialog_message, statusCode);
					if( statusCode == enStatusCode.OK )
					{
						Comm.Core.Api.Performance.Retire.Response.Main info = this.m_dataStore.PerformanceRetire.body;
						if( info != null ) { this.m_dataStore.MergeUserData(info.item_save_info); }
					}
					break;
				}
			}
			catch(Exception e)
			{
				// Logs only the exception message. The ClientParseError return also skips the
				// ExistNewVerApp and player reset steps below.
				App.LogError(e.Message);
				return enStatusCode.ClientParseError;
			}

			// Recomputed after every parse that did not throw, including the Unknown result.
			// ExistNewVerApp is true only while the latest status is RequiredNewestVersion.
			if(statusCode == enStatusCode.RequiredNewestVersion)
			{
				this.DataStoreReader.ExistNewVerApp = true;
			}
			else
			{
				this.DataStoreReader.ExistNewVerApp = false;
			}
			
			// Clears the store's per-user state and the player id so the next requests go out as
			// an unregistered player.
			if(statusCode == enStatusCode.RequiredPlayerInfo)
			{
				this.m_dataStore.InitForUserChange();
				this.PlayerId = DEFAULT_VALUE_PLAYER_ID;
			}
			return statusCode;
		}

		public override bool ParseRespBodyAsJson(enApiType apiType, string target)
		{
			return true;
		}

		/// <summary>
		/// Accepts the server's execute date only for status codes 1 through 899. With code 200 it
		/// is stored; with code 0 or 900 the previous LatestExecuteDate is kept.
		/// </summary>
		private void updateDataStoreLatestExecuteDate(string latestExecuteDate, Comm.Api.enStatusCode statusCode)
		{
			if(0 < (int)statusCode && (int)statusCode < 900)
			{
				this.m_dataStore.LatestExecuteDate = latestExecuteDate;
			}
		}

		/// <summary>
		/// Keeps the server's dialog message only for ServiceUnavailable, so LatestDialogMessage
		/// holds the text of the last such response until the next one arrives.
		/// </summary>
		private void updateDataStoreLatestDialogMessage(string latestDialogMessage, Comm.Api.enStatusCode statusCode)
		{
			if(statusCode == enStatusCode.ServiceUnavailable)
			{
				this.m_dataStore.LatestDialogMessage = latestDialogMessage;
			}
		}

		// ストアに移動する
		public void Go2Store()
		{
			// Uses the store URL from the last parsed InfoConfig. Nothing happens if no InfoConfig
			// has been parsed, its body is null, or url_store is empty.
			Comm.Core.Api.Info.Config.Response.Root infoConfig = this.DataStoreReader.InfoConfig;
			if(infoConfig != null)
			{
				Comm.Core.Api.Info.Config.Response.Main body = infoConfig.body;
				if(body != null && !string.IsNullOrEmpty(body.url_store))
				{
					UnityEngine.Application.OpenURL(body.url_store);
				}
			}
		}
	}
}
