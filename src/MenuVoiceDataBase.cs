/*
 * Shared base for the voice menu data classes. It reads the user and master voice tables from the
 * SysUser and SysMaster singletons. It builds a cached set of voices from packages referenced by
 * exchanges, and queues resource downloads tagged with TagName. Subclasses call download to queue
 * each path, then run downloads as a coroutine to wait for the queued requests. The voice set
 * lives in a static field, so all instances share it until Remove clears it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.Master.MExchange;
using Comm.Core.Api.GenericObjects.Master.MVoice;
using Comm.Core.Api.GenericObjects.Master.MVoicePackage;
using Comm.Core.Api.GenericObjects.User.UVoice;

public class MenuVoiceDataBase {

	public string TagName {
		get;
		private set;
	}

	/// <summary>
	/// Collects the requests queued by download until the downloads coroutine drains them. Each
	/// instance has its own manager, created in the constructor.
	/// </summary>
	private DownloadManager m_download;

	public MenuVoiceDataBase( string tagName_ ) {
		TagName = tagName_;
		m_download = new DownloadManager();
	}

	protected UVoiceObject[] GetUVoice() {
		return SysUser.Instance.u_voice;
	}

	protected MVoiceObject[] GetMVoice() {
		return SysMaster.Instance.m_voice;
	}

	protected MVoicePackageObject[] GetMVoicePackage() {
		return SysMaster.Instance.m_voice_package;
	}

	protected virtual void remove() {
	}

	/// <summary>
	/// Runs the subclass hook, then drops the shared voice set so the next GetMVoiceTarget rebuilds
	/// it from current master data.
	/// </summary>
	public void Remove() {
		remove();
		m_voiceTarget = null;
	}

	/// <summary>
	/// Static cache shared by every instance of every subclass; null means it has not been built
	/// yet.
	/// </summary>
	private static MVoiceObject[] m_voiceTarget;

	protected MVoiceObject[] GetMVoiceTarget() {
		if( m_voiceTarget == null ) {
			createVoiceTarget();
		}
		return m_voiceTarget;
	}

	public int GetTeamType( int charaId_ ) {
		MCharaObject dat = SysMaster.GetCharaObject( charaId_ );
		return dat.team_type;
	}

	/// <summary>
	/// Steps the manager's Start enumerator to the end and forwards each yielded value, so the
	/// caller's coroutine waits frame by frame. On success finish_ runs inside Start. When a
	/// request failed, Start stops before finish_, and error_ runs here instead.
	/// </summary>
	protected IEnumerator downloads( System.Action finish_, System.Action error_ ) {
		IEnumerator load = m_download.Start( finish_ );
		while( load.MoveNext() ) {
			yield return load.Current;
		}
		if( m_download.IsError ) {
			if( error_ != null ) {
				error_();
			}
		}
	}

	protected void download( string path_, System.Action<string> finish_ = null ) {
		if( m_download == null ) {
			m_download = new DownloadManager();
		}
		m_download.Add( AppResourceManager.Download( path_, TagName, finish_ ) );
	}

	private void download( string[] paths_ ) {
		if( paths_ == null ) {
			return;
		}
		if( m_download == null ) {
			m_download = new DownloadManager();
		}
		int num = paths_.Length;
		for( int i = 0; i < num; i++ ) {
			m_download.Add( AppResourceManager.Download( paths_[ i ], TagName ) );
		}
	}


	//============================================================
	// VoiceTarget
	//============================================================

	private void createVoiceTarget() {

		// Concatenates the voices of each package in package id order. A package id that appears
		// twice adds its voices twice.
		int[] packageIds = getOpenPackage();
		List<MVoiceObject> list = new List<MVoiceObject>();
		int num = packageIds.Length;
		for( int i = 0; i < num; i++ ) {
			list.AddRange( SysMaster.GetVoiceObjectList( packageIds[ i ] ) );
		}

		m_voiceTarget = voiceOrder( list );
	}

	private MVoiceObject[] voiceOrder( List<MVoiceObject> voiceList_ ) {
		// Keeps the list order as built; the result is only copied to an array.
		return voiceList_.ToArray();
	}

	/// <summary>
	/// Walks every exchange of category 3 and gathers the option ids of its reward entries of type
	/// 25. Entries without an option id are ignored, and ids keep the exchange table order.
	/// </summary>
	private int[] getOpenPackage() {
		MExchangeObject[] exchange = SysMaster.Instance.m_exchange;
		List<int> ids = new List<int>();

		int len = exchange.Length;
		for( int i = 0; i < len; i++ ) {
			MExchangeObject exchangeInfo = exchange[ i ];
			if( exchangeInfo.exchange_category != 3 ) {
				continue;
			}

			setPackageId( ref ids, exchangeInfo.to.item_event_info );
		}

		return ids.ToArray();
	}

	private void setPackageId( ref List<int> ids_, Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] items_ ) {
		if( items_ == null ) {
			return;
		}
		int len = items_.Length;
		for( int i = 0; i < len; i++ ) {
			Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject item = items_[ i ];
			if( item.type != 25 ) {
				continue;
			}
			if( item.option_id.HasValue == false ) {
				continue;
			}
			ids_.Add( item.option_id.Value );
		}
	}


	/// <summary>
	/// Holds pending resource requests and reports whether any failed; nothing progresses unless
	/// Start is iterated.
	/// </summary>
	public class DownloadManager {

		private List<AppResourceManager.Request> m_requestList;
		private bool isError;

		public DownloadManager() {
			m_requestList = new List<AppResourceManager.Request>();
			isError = false;
		}

		public bool IsError {
			get {
				return isError;
			}
		}

		public void Add( AppResourceManager.Request request_ ) {
			m_requestList.Add( request_ );
		}

		public void Add( AppResourceManager.Request[] requests_ ) {
			if( requests_ == null ) {
				return;
			}
			if( requests_.Length < 1 ) {
				return;
			}
			m_requestList.AddRange( requests_ );
		}

		public void Clear() {
			isError = false;
			m_requestList.Clear();
		}

		/// <summary>
		/// Polls until the list is empty. Each pass scans from the front, skips requests still in
		/// progress, and removes the first finished or null entry, so at most one request leaves
		/// per pass. A failed request sets IsError and ends the coroutine without calling finish_.
		/// After 15 passes that leave requests behind, it yields one frame. Example: with 3
		/// requests already finished, the list empties on the third pass within the same frame.
		/// </summary>
		public IEnumerator Start( System.Action finish_ ) {

			isError = false;
			int rest = 15;
			int cnt = 0;
			while( true ) {
				int reqLen = m_requestList.Count;
				for( int i = 0; i < reqLen; i++ ) {
					AppResourceManager.Request req = m_requestList[ i ];
					if( req != null ) {
						if( req.IsDone == false ) {
							continue;
						}
						if( req.IsError ) {
							isError = true;
							m_requestList.Remove( req );
							yield break;
						}
					}
					m_requestList.Remove( req );
					req = null;
					break;
				}
				if( m_requestList.Count < 1 ) {
					break;
				}
				cnt = cnt + 1;
				if( rest == cnt ) {
					cnt = 0;
					yield return null;
				}
			}

			if( finish_ != null ) {
				finish_();
			}
			yield return null;
		}
	}
}
