/*
 * Prepares the long download scene. DownloadResource queues three shaders and one keyword asset
 * under the DownloadLong tag, waits for that tag's download request, and starts the long download
 * only when the request succeeds. Init loads the Android back asset and the cue sheet, then hands
 * afterSetup and downloadAsset to AppDownloadProgress as callbacks. afterSetup waits until every
 * static string category is loaded, adds StaticMenu and StaticDialog under the UI manager if they
 * are missing, and then moves to the title screen. UnloadResource releases the progress resources
 * and everything tagged DownloadLong.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// ==================================================
/// シーン：ダウンロード
/// ==================================================
public class AppSceneDownloadLong : AppScene<AppSceneDownloadLong>, IAppScene
{
	/// <summary>
	/// Tag that groups every resource this scene queues: DownloadResource downloads under it, and
	/// UnloadResource releases it.
	/// </summary>
	public const string TagName = "DownloadLong";
	public const string Shader01Path = "Shader/SpriteDecal.shader";
	public const string Shader02Path = "Shader/SpriteAlphaTransition.shader";
	public const string Shader03Path = "Shader/TransparentColoredAlpha.shader";

	// ========================================
	// Overrides
	// ========================================
	protected override void onAwake()
	{

	}

	public void FromNext( AppScreen.ScreenType screen, Dictionary<string, object> args )
	{

	}

	public void FromJump( AppScreen.ScreenType screen )
	{
		App.Assert( false, "FromJumpが未設定" );
	}

	public void FromBack( int enumId )
	{
		App.Assert( false, "FromBackが未設定" );
	}

	public IEnumerator DownloadResource()
	{
		SysDownload.Scene();

		string[] paths = new string[] {
			Shader01Path,
			Shader02Path,
			Shader03Path,
			"ScriptableObject/AndroidBack/KeywordCloseDialog.asset",
		};

		var count = paths.Length;
		for( int i = 0; i<count; ++i )
		{
			download( paths[ i ] );
		}

		// The request is polled once per frame. The long download starts only if the request
		// finished without error, so a failed request ends the coroutine without starting anything
		// more.
		var request = AppDownloadProgress.DownloadAsset( TagName );
		while( !request.IsDone )
		{
			yield return null;
		}

		if( !request.IsError )
		{
			AppDownloadProgress.DownloadAssetLong( TagName );
		}
	}

	static void download( string path )
	{
		AppResourceManager.Download( path, TagName );
	}

	public void UnloadResource()
	{
		AppDownloadProgress.UnloadResource();
		AppTagManager.ReleaseTags( TagName );
	}

	public IEnumerator Init()
	{
		AppAndroidBackManager.LoadAsset();

		AppBasicCueSheet.Instance.CreateCueSheet();

		AppDownloadProgress.Init( TagName, afterSetup, downloadAsset );

		yield return null;
	}

	void afterSetup()
	{
		StartCoroutine( afterSetupAsync() );
	}

	public IEnumerator afterSetupAsync()
	{
		var categorys = SysString.GetStaticCategory();
		var count = categorys.Count;
		var fsm = PrideRia.FixedStringManager.Instance;

		for( int i = 0; i<count; ++i )
		{
			fsm.LoadCategoryAsync( categorys[ i ] );
		}

		// Checks the categories in order each frame. The first one not yet loaded yields a frame
		// and restarts the scan, so the loop ends only after a full pass finds every category
		// loaded. An empty category list passes at once.
		bool loop = true;

		while( loop )
		{
			loop = false;

			for( int i = 0; i<count; ++i )
			{
				if( !fsm.IsLoaded( categorys[ i ] ) )
				{
					yield return null;
					loop = true;
					break;
				}
			}
		}

		// Each object is created only when no instance exists yet, as a tagged child of the UI
		// manager's object, so running this scene again reuses the existing menu and dialog.
		if( StaticMenu.Instance == null )
		{
			var go = AppUIManager.Instance.gameObject;

			var child = new GameObject( "StaticMenu" );
			child.AddComponent<AppTag>().Tag = "StaticMenu";
			child.transform.parent = go.transform;
			child.AddComponent<StaticMenu>();
		}

		if( StaticDialog.Instance == null )
		{
			var go = AppUIManager.Instance.gameObject;

			var child = new GameObject( "StaticDialog" );
			child.AddComponent<AppTag>().Tag = "StaticDialog";
			child.transform.parent = go.transform;
			child.AddComponent<StaticDialog>();
		}

		next_title();
	}

	public void next_title()
	{
		AppSceneManager.Next( AppScreen.ScreenType.Title_Top );
	}

	void downloadAsset()
	{
		StaticMenu.Download();
		StaticDialog.Download();
		AppBgmManager.Instance.MusicDownload();
	}

	public void UpdateStart()
	{
		AppDownloadProgress.DownloadStart();
	}
}
