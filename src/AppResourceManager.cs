/*
 * A Unity singleton that loads and downloads resources. Static wrappers forward to the instance,
 * which mostly hands work to an AppAssetManager created in onAwake. Loads try that asset manager
 * first unless the app is local-only, then fall back to Unity's Resources folder. Local async
 * fallbacks sit in two linked lists that Update polls each frame, alongside an end-of-frame unload
 * and the asset manager's own tick. Each async call returns a Request, a yield instruction that
 * finishes only when it and all its children have finished.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class AppResourceManager : MonoSingleton<AppResourceManager>
{
	/// <summary>
	/// Coroutines can yield on this; producers write progress and errorType directly and call
	/// Finish when complete.
	/// </summary>
	public class Request : CustomYieldInstruction
	{
		public float progress = 0;
		public AppResource.ErrorType errorType = 0;
		bool m_isDone = false;
        /// <summary>
        /// Cleared by Finish, so calling Abort after completion does nothing.
        /// </summary>
        System.Action m_abortDel;
		List<AppResourceManager.Request> m_children = new List<AppResourceManager.Request>();

		public Request( System.Action abortDel )
		{
			m_abortDel = abortDel;
		}
		
		/// <summary>
		/// Recursive: true if this request's errorType is not None or any child, at any depth,
		/// reports an error.
		/// </summary>
		public bool IsError
		{
			get
			{
				if(errorType != AppResource.ErrorType.None)
				{
					return true;
				}

				for( int i = 0, max = m_children.Count; i < max; i++ )
				{
					AppResourceManager.Request request = m_children[i];
					if( request.IsError )
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Needs both this request's Finish and every child's IsDone; a finished parent with one
		/// unfinished child still reports false and keeps a yielding coroutine waiting.
		/// </summary>
		public bool IsDone
		{
			get
			{
				if( !m_isDone )
				{
					return false;
				}
				
				for( int i = 0, max = m_children.Count; i < max; i++ )
				{
					AppResourceManager.Request child = m_children[i];
					if( !child.IsDone )
					{
						return false;
					}
				}
				
				return true;
			}
		}

		public override bool keepWaiting
		{
			get
			{
				return !IsDone;
			}
		}

		public void Abort()
		{
			if( m_abortDel != null )
			{
				m_abortDel();
			}
		}
		
		public void AddChild( AppResourceManager.Request request )
		{
			m_children.Add( request );
		}

		public void AddChild( List<AppResourceManager.Request> requests )
		{
			m_children.AddRange( requests );
		}

		/// <summary>
		/// Does not touch children, so progress can read 1 while IsDone is still false.
		/// </summary>
		public void Finish()
		{
			m_isDone = true;
			m_abortDel = null;
			progress = 1f;
		}
	}



	public const string TagName = "AppResourceManager";
	AppAssetManager m_assetManager = null;

	/// <summary>
	/// Caps updateLocalRequest at one queued local request per frame.
	/// </summary>
	const int LocalRequestUpdateCount = 1;
	LinkedList<LocalRequestRequest> m_localRequestRequests = new LinkedList<LocalRequestRequest>();
	LinkedList<LocalAsyncRequestBase> m_localAsyncRequests = new LinkedList<LocalAsyncRequestBase>();

	public AppResourceManager()
	{
	}

	/// <summary>
	/// Returns 0 when there is no instance or asset manager yet.
	/// </summary>
	public static uint Version
	{
		get
		{
			if( MonoSingleton<AppResourceManager>.Instance != null 
				&&  MonoSingleton<AppResourceManager>.Instance.m_assetManager != null )
			{
				return MonoSingleton<AppResourceManager>.Instance.m_assetManager.Version;
			}
			return 0;
		}
	}

	public static void DeleteSaveData()
	{
        if( MonoSingleton<AppResourceManager>.Instance != null 
            && MonoSingleton<AppResourceManager>.Instance.m_assetManager != null )
        {
            MonoSingleton<AppResourceManager>.Instance.m_assetManager.DeleteSaveData();
        }
	}

	/// <summary>
	/// Clears the cache by downloading the CacheClear asset under the given tag.
	/// </summary>
	public static void DownloadCacheClear( string tagName )
    {
		MonoSingleton<AppResourceManager>.Instance.downloadCacheClear(tagName);
    }

	public static bool IsCacheClear
	{
		get
		{
			return MonoSingleton<AppResourceManager>.Instance.isCacheClear;
		}
		set
		{
			MonoSingleton<AppResourceManager>.Instance.isCacheClear = value;
		}
	}

	public static void CacheClear( string tagName )
    {
        MonoSingleton<AppResourceManager>.Instance.cacheClear(tagName);
    }

	public static bool IsDownload
	{
		get
		{
            if( MonoSingleton<AppResourceManager>.Instance.m_assetManager != null )
            {
                return MonoSingleton<AppResourceManager>.Instance.m_assetManager.IsDownload;
            }
            return false;
        }
	}

	public static bool IsDownloaded( string path )
    {
        return MonoSingleton<AppResourceManager>.Instance.isDownloaded(path);
    }

	public static bool IsNeedVerify( string path )
	{
		return MonoSingleton<AppResourceManager>.Instance.isNeedVerify(path);
	}
	
	public static Request Download( string path, string tagName, System.Action<string> del = null )
	{
        return MonoSingleton<AppResourceManager>.Instance.download(path, tagName, del);
    }

	public static Request DownloadUrl( string url, string pathStorage, string tagName, System.Action<string> del = null )
	{
		return MonoSingleton<AppResourceManager>.Instance.downloadUrl( url, pathStorage, tagName, del );
	}

	public static Request DownloadUrlNoUI( string url, string pathStorage, string tagName, System.Action<string> del = null )
	{
		return MonoSingleton<AppResourceManager>.Instance.downloadUrlNoUI( url, pathStorage, tagName, del );
	}

	public static void ReleaseTags( string tagName )
	{
		if( MonoSingleton<AppResourceManager>.Instance != null )
		{
			MonoSingleton<AppResourceManager>.Instance.releaseTags(tagName);
		}
	}

	public static void Release( Object obj, string tagName )
	{
		if( MonoSingleton<AppResourceManager>.Instance != null )
		{
			MonoSingleton<AppResourceManager>.Instance.release(obj, tagName);
		}
	}

	public static T Load<T>( string path, string tagName ) where T : Object
	{
		return load<T>(path, tagName);
	}

	public static Request LoadAsync<T>( System.Action<T> del, string path, string tagName ) where T : Object
	{
		return MonoSingleton<AppResourceManager>.Instance.loadAsync<T>(path, tagName, del);
	}

	public static Request LoadRequest<T>( System.Action<T> del, string path, string tagName ) where T : Object
	{
		return MonoSingleton<AppResourceManager>.Instance.loadRequest<T>(path, tagName, del);
	}

	/// <summary>
	/// Only affects queued local fallback requests. It removes every one whose tag matches, taking
	/// Next before removal so the walk survives unlinking.
	/// </summary>
	public void AbortLocalRequest( string tagName )
	{
		if( tagName == null )
		{
			App.LogFatal("AbortLocalRequest tagName == null");
			return;
		}

		for( LinkedListNode<LocalRequestRequest> itNode = m_localRequestRequests.First, itNodeNext; itNode != null; itNode = itNodeNext )
		{
			itNodeNext = itNode.Next;

			LocalRequestRequest request = itNode.Value;
			if ( request.Abort( tagName ) )
			{
				m_localRequestRequests.Remove( itNode );
			}
		}
	}



	public static AppAssetManager AssetManager
	{
		get { return MonoSingleton<AppResourceManager>.Instance.m_assetManager; }
	}

	public static string UrlRoot
	{
		get { return MonoSingleton<AppResourceManager>.Instance.m_assetManager.UrlRoot; }
	}

	/// <summary>
	/// Defaults to true before the asset manager exists, which sends loads straight to Resources.
	/// </summary>
	static public bool IsLocalOnly
	{
		get
		{
            if( MonoSingleton<AppResourceManager>.Instance != null
                && MonoSingleton<AppResourceManager>.Instance.m_assetManager != null )
            {
                return MonoSingleton<AppResourceManager>.Instance.m_assetManager.IsLocalOnly;
            }
			return true;
		}
	}



	/// <summary>
	/// Calls to these compile away unless the named symbol is defined; the bodies are empty either
	/// way.
	/// </summary>
	[System.Diagnostics.Conditional("USE_LOG")]
	public static void log_( string msg )
	{
	}
	
	[System.Diagnostics.Conditional("USE_RESOURCE_LOG")]
	public static void Log( string msg )
	{
	}

	[System.Diagnostics.Conditional("USE_LOG")]
	public static void LogWarning( string msg )
	{
	}



	protected override void onAwake()
	{
		if( m_assetManager == null )
		{
			m_assetManager = new AppAssetManager();
		}
	}

	/// <summary>
	/// Loads the storage manifest; needs the instance awake so m_assetManager is set.
	/// </summary>
	public static void Setup()
	{
		MonoSingleton<AppResourceManager>.Instance.m_assetManager.LoadStorageManifest();
	}

	/// <summary>
	/// Each frame this starts a fresh unload coroutine, advances at most one local request, polls
	/// every local async load, then ticks the asset manager.
	/// </summary>
	void Update()
	{
		StartCoroutine( unload() );
		updateLocalRequest();
		updateLocalAsync();
		m_assetManager.Update();
	}

	IEnumerator unload()
	{
		// Deferring to end of frame makes the unload run after this frame's loads and rendering.
		yield return new WaitForEndOfFrame();

		if( m_assetManager != null )
		{
			m_assetManager.Unload();
		}
	}

	void downloadCacheClear( string tagName )
	{
        download("ScriptableObject/CacheClear/CacheClear.asset", tagName, null);
	}

	bool isCacheClear
	{
		get
		{
			return m_assetManager.IsCacheClear;
		}
		set
		{
			m_assetManager.IsCacheClear = value;
		}
	}

	void cacheClear( string tagName )
	{
		m_assetManager.CacheClear(tagName);
	}

	bool isDownloaded( string path )
	{
		return m_assetManager.IsDownloaded( path );
	}

	bool isNeedVerify( string path )
	{
		return m_assetManager.IsNeedVerify( path );
	}

	Request download( string path, string tagName, System.Action<string> del )
	{
		return m_assetManager.Download( path, tagName, del );
	}

	Request downloadUrl( string url, string pathStorage, string tagName, System.Action<string> del )
	{
		return m_assetManager.DownloadUrl( url, pathStorage, tagName, del );
	}

	Request downloadUrlNoUI( string url, string pathStorage, string tagName, System.Action<string> del )
	{
		return m_assetManager.DownloadUrlNoUI( url, pathStorage, tagName, del );
	}

	void releaseTags( string tagName )
	{
		m_assetManager.ReleaseTags(tagName);
	}

	void release( Object obj, string tagName )
	{
		// A null object or tag is ignored silently rather than passed on.
		if( obj == null || tagName == null )
		{
			return;
		}

		m_assetManager.Release(obj, tagName);
	}

	/// <summary>
	/// A null tag is logged as fatal with diagnostics, but loading still goes ahead with the null
	/// tag.
	/// </summary>
	static T load<T>( string path, string tagName ) where T : Object
	{
		if( tagName == null )
		{
			var current = EnumUtil.GetEnumString<AppScreen.ScreenType>( AppSceneManager.CurrentScreen );
			var scene = Sys.GetLastScene();

			string downloadstr = string.Empty;

			// Only reports whether the file exists under the lowercased Asset/resource path; the
			// result does not affect loading.
			AppFileInfo finfo = new AppFileInfo( "Asset/resource/" + path.ToLower() );
			if( finfo.Exists == false )
			{
				downloadstr = "未ダウンロード";
			}
			else
			{
				downloadstr = "ダウンロード済";
			}

			var str = "[Tag]{";
			var tags = AppTagManager.Tags;

			// Lists each distinct tag once. For tags A, B, A the string becomes "[Tag]{A,B,}".
			// With no tags it stays "[Tag]{" with no closing brace.
			if (tags != null && tags.Count > 0)
			{
				var lis = new List<string>();
				foreach(var element in tags)
				{
					if (!lis.Contains(element.Tag))
					{
						lis.Add(element.Tag);
						str = str + element.Tag + ",";
					}
				}
				str += "}";
			}

			App.LogFatal("AppResourceManager load tagName null" +
					" / AppSceneManager.CurrentScreen = " + current +
					" / path:" + path +
					" / " + downloadstr +
					" / " + scene +
					" / " + str +
					" /NetworkError:" + DialogNetworkError.IsActive +
					" /ResourceError:" + DialogResourceError.IsActive);
		}

		// The asset manager is tried only outside local-only mode; a null result falls through to
		// Resources.
		if( MonoSingleton<AppResourceManager>.Instance != null && !IsLocalOnly )
		{
			T resource = MonoSingleton<AppResourceManager>.Instance.m_assetManager.Load<T>(path, tagName);
			if( resource != null )
			{
				return resource;
			}
		}

		return loadLocal<T>(path);
	}

	static T loadLocal<T>( string path ) where T : Object
	{
		T resource = null;
		// Resources paths take no extension, so "UI/Icon/star.png" becomes "UI/Icon/star".
		string pathLocal = Path.GetDirectoryName(path) + "/" + Path.GetFileNameWithoutExtension(path);

		// In local-only mode the "Asset/" prefixed path is tried first, then the unprefixed one.
		if( MonoSingleton<AppResourceManager>.Instance != null && IsLocalOnly )
		{
			resource = Resources.Load<T>("Asset/" + pathLocal);
			if( resource != null )
			{
				return resource;
			}
		}

		resource = Resources.Load<T>(pathLocal);
		if( resource != null )
		{
			return resource;
		}

		return null;
	}
	
	Request loadAsync<T>( string path, string tagName, System.Action<T> del ) where T : Object
	{
		// As in load, a null tag is logged but not rejected.
		if( tagName == null )
		{
			App.LogFatal("AppResourceManager loadAsync tagName null");
		}
		
		if( !IsLocalOnly )
		{
			Request request = m_assetManager.LoadAsync<T>(path, tagName, del);
			if( request != null )
			{
				return request;
			}
		}

		return loadLocalAsync<T>(path, tagName, del);
	}

	/// <summary>
	/// Picks the prefixed path only in local-only mode and, unlike loadLocal, has no second try if
	/// that asset is missing.
	/// </summary>
	Request loadLocalAsync<T>( string path, string tagName, System.Action<T> del ) where T : Object
	{
		string pathLocal = Path.GetDirectoryName(path) + "/" + Path.GetFileNameWithoutExtension(path);
		ResourceRequest resRequest = null;
		if( MonoSingleton<AppResourceManager>.Instance != null && IsLocalOnly )
		{
			resRequest = Resources.LoadAsync<T>("Asset/" + pathLocal);
		}
		else
		{
			resRequest = Resources.LoadAsync<T>(pathLocal);
		}
		
		LocalAsyncRequest<T> localRequest = new LocalAsyncRequest<T>( resRequest, del );
		// Queued so updateLocalAsync can forward progress and fire the callback once Unity
		// finishes.
		m_localAsyncRequests.AddLast(localRequest);
		return localRequest.Request;
	}
	
	/// <summary>
	/// Polls every queued async load each frame and unlinks finished ones; Next is taken first
	/// because Remove detaches the node.
	/// </summary>
	void updateLocalAsync()
	{
		for( LinkedListNode<LocalAsyncRequestBase> itNode = m_localAsyncRequests.First, itNodeNext; itNode != null; itNode = itNodeNext )
		{
			itNodeNext = itNode.Next;
			
			LocalAsyncRequestBase request = itNode.Value;
			request.Update();
			if ( request.IsDone )
			{
				m_localAsyncRequests.Remove( itNode );
			}
		}
	}
	
	/// <summary>
	/// Wraps a Unity ResourceRequest in a Request. Its abort delegate only asserts, so these loads
	/// cannot be cancelled. IsDone is tracked by nulling m_request.
	/// </summary>
	class LocalAsyncRequestBase
	{
		Request m_request = null;
		protected ResourceRequest m_resRequest = null;

		public LocalAsyncRequestBase( ResourceRequest resRequest )
		{
			m_resRequest = resRequest;

			m_request = new Request( delegate ()
			{
				App.Assert( false, "LocalAsync: Forbid Abort!!" );
			} );
		}

		public bool IsDone
		{
			get	{ return ( m_request == null ); } 
		}

		public Request Request
		{ 
			get	{ return ( m_request ); }
		}

		public void Update()
		{
			if( m_request == null )
			{
				return;
			}

			// Mirrors Unity's load progress into the Request each poll until it completes.
			m_request.progress = m_resRequest.progress;
			if( m_resRequest.isDone )
			{
				// The Request is finished before the callback runs, so the callback sees it done.
				// m_resRequest is cleared only after finish(), because the subclass reads its
				// asset there.
				m_request.Finish();
				m_request = null;
				
				finish();
				m_resRequest = null;
			}
		}
		
		protected virtual void finish()
		{
		}
	}

	class LocalAsyncRequest<T> : LocalAsyncRequestBase where T : Object
	{
		System.Action<T> m_del = null;
		
		public LocalAsyncRequest( ResourceRequest resRequest, System.Action<T> del ) : base(resRequest)
		{
			m_del = del;
		}
		
		protected override void finish ()
		{
			if( m_del != null )
			{
				// The "as" cast gives null to the callback if the loaded asset is not a T.
				m_del(m_resRequest.asset as T);
			}
			m_del = null;
		}
	}

	/// <summary>
	/// Like loadAsync, but the local fallback runs a synchronous load later from the per-frame
	/// queue instead of a Unity async load.
	/// </summary>
	Request loadRequest<T>( string path, string tagName, System.Action<T> del ) where T : Object
	{
		if( tagName == null )
		{
			App.LogFatal("AppResourceManager loadRequest tagName null");
		}

		if( !IsLocalOnly )
		{
			Request request = m_assetManager.LoadRequest<T>(path, tagName, del);
			if( request != null )
			{
				return request;
			}
		}

		return loadLocalRequest<T>(path, tagName, del);
	}

	Request loadLocalRequest<T>( string path, string tagName, System.Action<T> del ) where T : Object
	{
		// The load happens inside the delegate, so it runs when the queue reaches this request,
		// not now. With a null del, nothing is loaded at all.
		LocalRequestRequest request = new LocalRequestRequest( tagName, delegate ()
		{
			if( del != null )
			{
				del(loadLocal<T>(path));
			}
		} );
		m_localRequestRequests.AddLast(request);
		return request.Request;
	}

	/// <summary>
	/// Walks from the head and stops after LocalRequestUpdateCount entries. With three requests
	/// queued, the third callback fires on the third Update. Entries aborted earlier still use up
	/// that frame's budget when they are removed.
	/// </summary>
	void updateLocalRequest()
	{
		int countUpdate = 0;

		LinkedListNode<LocalRequestRequest> itNode = m_localRequestRequests.First;
		while( itNode != null )
		{
			LinkedListNode<LocalRequestRequest> itNodeNext = itNode.Next;

			LocalRequestRequest request = itNode.Value;
			request.Update();
			if ( request.IsDone )
			{
				m_localRequestRequests.Remove( itNode );
			}

			itNode = itNodeNext;

			countUpdate++;
			if( countUpdate >= LocalRequestUpdateCount )
			{
				return;
			}
		}
	}

	/// <summary>
	/// A deferred local load, tagged so AbortLocalRequest can cancel it by tag.
	/// </summary>
	class LocalRequestRequest
	{
		Request m_request = null;
		System.Action m_del;
		
		string m_tagName = null;
		
		public LocalRequestRequest( string tagName, System.Action del )
		{
			m_tagName = tagName;
			m_del = del;

			// The method group binds to the parameterless Abort, so Request.Abort cancels this
			// entry. It stays in the list until updateLocalRequest reaches it and sees IsDone.
			m_request = new Request( Abort );
		}
		
		public bool IsDone
		{
			get	{ return ( m_request == null ); } 
		}
		
		public Request Request
		{ 
			get	{ return ( m_request ); }
		}

		/// <summary>
		/// Finishes the Request without invoking the callback, so waiting coroutines resume with no
		/// result. A second call returns early.
		/// </summary>
		public void Abort()
		{
			if( m_request == null )
			{
				return;
			}

			m_del = null;

			m_request.Finish();
			m_request = null;
		}

		public bool Abort( string tagName )
		{
			// Uses ordinal string equality; a null m_tagName matches only a null argument.
			if( m_tagName == tagName )
			{
				Abort();
				return true;
			}
			return false;
		}
		
		public void Update()
		{
			if( m_request == null )
			{
				return;
			}

			// The Request is finished before the callback runs, so the callback sees it done;
			// m_del is cleared afterwards so it fires at most once.
			m_request.Finish();
			m_request = null;
			
			if( m_del != null )
			{
				m_del();
			}
			m_del = null;
		}
	}
}
