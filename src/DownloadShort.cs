/*
 * Runs the short download step as a chain of server requests followed by asset downloads. A
 * Procedure drives it each frame, and its update function is swapped as the chain moves on. Once
 * the connecting indicator is off, the chain checks for a newer app version, then requests config,
 * basic, event and low info in that order. Any failing status opens the network error dialog and
 * goes no further. A stored crash report may be sent next; then the manifest and local assets are
 * downloaded by coroutines stepped by hand, and the chain ends by moving to the DownloadShort_Wait
 * screen.
 */
using System.Collections;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MEmergencyFlag;

public class DownloadShort : MonoBehaviour
{
	/// <summary>
	/// Holds the download coroutine that manifestProc or localAssetProc steps with MoveNext each
	/// frame instead of StartCoroutine. When it is null, those procs go straight to their next
	/// step.
	/// </summary>
	IEnumerator			m_enumerator	= null;
	UIDialogSimple		m_dialogVerup	= null;

	Procedure			m_proc = new Procedure();
	
	void Start()
	{
		m_enumerator		= null;

		m_proc.FuncUpdate	= infoConfigWait;
	}

	void Update() { m_proc.Update(); }

	/// <summary>
	/// Restarts the chain from the connecting wait and drops any coroutine still in progress.
	/// </summary>
	public void FromJumpTop()
	{
		m_enumerator		= null;

		m_proc.FuncUpdate	= infoConfigWait;
	}

	void nextScene() { AppSceneManager.Next( AppScreen.ScreenType.DownloadShort_Wait ); }

	void infoConfigWait()
	{
		// Returns every frame while a connection is shown, so the first request starts only after
		// it ends.
		if( AppConnecting.IsOn )	{ return; }

		m_proc.Func	= null;
		infoConfig();
	}

	void infoConfig()
	{
		if( !Comm.ApiCommManager.Instance.DataStoreReader.ExistNewVerApp )
		{
			SysRequestInfo.Config( statusCode =>
			{
				if( statusCode != Comm.Api.enStatusCode.OK )
				{
					DialogNetworkError.OpenTop( statusCode );
					return;
				}

				// When this flag is 1, the config request is sent again instead of moving on, and
				// it keeps repeating while the server returns 1.
				if( Comm.ApiCommManager.Instance.DataStoreReader.InfoConfig.body.apple_review_change_flag == 1 )
				{
					infoConfig();
				}
				else
				{
					infoBasic();
				}
			});
		}
		else
		{
			inVersionUp();
		}
	}

	//バージョンアップダイアログ
	void inVersionUp()
	{
		string message	= SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_VerupText01 );
		// The dialog is built on the first version-up only and kept in m_dialogVerup, so later
		// calls just play its In again.
		if( m_dialogVerup == null )
		{
			m_dialogVerup	= UIDialogManager.CreateSimple(
								UIDialog.Window.Middle,
								UIDialog.Icon.Caution, SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_VerupTitle01 ), message,
								UIDialog.Button.L_Po,
								null, null,
								SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Store ), goStore,
								null, null,
								App.UI.Overlay,
								"TagDynamic" );
		}
		m_dialogVerup.In();
	}

	void goStore( GameObject go )
	{
		Comm.ApiCommManager.Instance.Go2Store();
	}

	void infoBasic()
	{
		SysRequestInfo.Basic( statusCode =>
		{
			switch( statusCode )
			{
			case Comm.Api.enStatusCode.OK:					{ infoEvent();			break; }
			// RequiredPlayerInfo skips the event info, low info, SmartBeat and crash report steps
			// and goes straight to the manifest.
			case Comm.Api.enStatusCode.RequiredPlayerInfo:	{ downloadManifest();	break; }

			default:										{ DialogNetworkError.OpenTop( statusCode );	break; }
			}
		});
	}

	void infoEvent()
	{
		SysRequestInfo.Event( statusCode =>
		{
			if( statusCode != Comm.Api.enStatusCode.OK )
			{
				DialogNetworkError.OpenTop( statusCode );
				return;
			}

			infoLow();
		});
	}

	void infoLow()
	{
		SysRequestInfo.Low( statusCode =>
		{
			if( statusCode != Comm.Api.enStatusCode.OK )
			{
				DialogNetworkError.OpenTop( statusCode );
				return;
			}

			smartBeatStart();
			reportCrashreport();
		});
	}

	void smartBeatStart()
	{
		var emergencyFlag	= SysMaster.Instance.m_emergency_flag;
		if( emergencyFlag != null )
		{
			// SmartBeatManager is added and started only when the flag is 1 and no manager is
			// attached yet, so OnStart runs once per scene manager object.
			if( emergencyFlag.error_send_flag == 1 )
			{
				var obj	= AppSceneManager.Instance.gameObject.GetComponent<SmartBeatManager>();
				if( obj == null )
				{
					obj = AppSceneManager.Instance.gameObject.AddComponent<SmartBeatManager>();
					obj.OnStart();
				}
			}
		}
	}

	void reportCrashreport()
	{
		// The report is deleted only after an OK send. A failed send still goes on to the manifest
		// and leaves the report stored. The return below stops the fall-through call, so
		// downloadManifest runs exactly once on each path.
		if( AppErrorReportManager.IsSend && !AppUser.Instance.IsRequiredPlayerInfo )
		{
			var report	= AppErrorReportManager.Read();
			if( report != null )
			{
				SysRequestReport.Crashreport( statusCode =>
				{
					if( statusCode != Comm.Api.enStatusCode.OK )
					{
						downloadManifest();
						return;
					}

					AppErrorReportManager.Delete();
					downloadManifest();
				},  report );
				return;
			}
		}
		downloadManifest();
	}

	void downloadManifest()
	{
		// Without a checksummed manifest, the manifest is fetched first and local assets always
		// follow. With one, local assets are downloaded only on a cache clear or if they were
		// never downloaded; otherwise the next screen opens directly.
		if( !AppResourceManager.AssetManager.IsManifestChecksum )
		{
			m_enumerator		= manifestAsync();
			m_proc.FuncUpdate	= manifestProc;
		}
		else
		{
			AppResourceManager.AssetManager.IsLocalOnly = false;

			if( AppResourceManager.IsCacheClear || !AppResourceManager.AssetManager.IsDownloadLocalAsset )
			{
				downloadLocalAsset();
			}
			else
			{
				nextScene();
				m_proc.Func			= null;
			}
		}
	}

	void manifestProc()
	{
		if( m_enumerator != null )
		{
			// True means the coroutine yielded, so this frame ends here. False means the manifest
			// download has finished.
			if( m_enumerator.MoveNext() )	{ return; }
			m_enumerator	= null;
		}
		downloadLocalAsset();
	}

	IEnumerator manifestAsync()
	{
		//------------------------------------
		//最新のマニフェストダウンロード
		//------------------------------------
		AppResourceManager.AssetManager.DownloadManifest();
		while( AppResourceManager.IsDownload )	{ yield return null; }
		
		// When only local assets are in use, one extra frame passes before manifestProc moves on.
		if( AppResourceManager.IsLocalOnly )	{ yield return null; }
	}

	void downloadLocalAsset()
	{
		m_enumerator		= localAssetAsync();
		m_proc.FuncUpdate	= localAssetProc;
	}

	void localAssetProc()
	{
		if( m_enumerator != null )
		{
			if( m_enumerator.MoveNext() )	{ return; }
			m_enumerator	= null;
		}

		// A resource error stops the chain here without setting IsDownloadLocalAsset, so a later
		// downloadManifest call chooses the local asset download again.
		if( DialogResourceError.IsActive )
		{
			m_proc.Func			= null;
			return;
		}

		AppResourceManager.AssetManager.IsDownloadLocalAsset = true;
		nextScene();
		m_proc.Func				= null;
	}

	IEnumerator localAssetAsync()
	{
		string[] paths = new string[] {
			"prefab/effect/cmn/eff_flick.prefab",
			"prefab/effect/cmn/eff_tap.prefab",
			"prefab/ui/dialog/DialogBase_S_Error.prefab",
			"prefab/ui/dialog/dialogtitle_icon.prefab",
			"prefab/ui/dialog/dialogconts_text.prefab",
			"Prefab/UI/Dialog/DialogBtnS_Mi.prefab",
			"Prefab/UI/Dialog/DialogBtnS_Ne_Po.prefab",
			"Prefab/UI/Dialog/DialogBtnS_Po.prefab",
			"Prefab/UI/Dialog/DialogBtnL_Po.prefab",
			"Prefab/UI/Dialog/DialogBase_M.prefab",
			"Prefab/UI/Dialog/DialogContM_Text.prefab",
			"Prefab/UI/Dialog/DialogBtnS_Mi_Po.prefab",
			"Prefab/UI/Dialog/Loading.prefab",
			"Prefab/UI/Dialog/Connecting.prefab",
			"Prefab/UI/Dialog/Collider.prefab",
			"Prefab/UI/Dialog/Download_Middle.prefab",
			"String/strings.sqlite3",
		};
		
		var count = paths.Length;

		for( int i = 0; i<count; ++i )
		{
			AppSceneDownloadShortTop.Download( paths[ i ] );
		}

		AppResourceManager.DownloadCacheClear( "DownloadShortTop" );
		while( AppResourceManager.IsDownload )	{ yield return null; }

		// After a successful download, the singleton assets, tagged assets and fixed strings are
		// released. The cache is cleared if requested and the string DB is reloaded. Singletons
		// are recreated only after the static strings report ready.
		if( DialogResourceError.IsActive )	{ yield break; }

		AppLoading.On();
		AppSceneManager.Instance.DeleteSingletonAsset();
		AppResourceManager.AssetManager.ReleaseAll();
		AppTagManager.ReleaseTags( "TagSingleton" );
		PrideRia.FixedStringManager.Instance.Unload();

		if( AppResourceManager.IsCacheClear )
		{
			AppResourceManager.CacheClear( "DownloadShortTop" );
		}

		PrideRia.FixedStringManager.Instance.LoadDB();
		AppSceneManager.CreateStaticString();

		while( !AppSceneManager.IsStaticString ) { yield return null; }

		AppSceneManager.Instance.CreateSingletonAsset();
		yield return Resources.UnloadUnusedAssets();

		AppLoading.Off();
	}
}
