/*
 * Plays the opening movie. onAwake adds an AppMovieManager, and FromNext records the screen to go
 * to afterwards. DownloadResource queues the BGM and three prefabs under TagName. Init keeps the
 * device from idling, creates the movie screen in the 3D UI layer, runs its MovieMain.onAwake and
 * stops the BGM. UpdateStart then starts playback, so it depends on Init having set m_movieScreen.
 * UnloadResource re-enables idling and releases the tag's resources.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// アプリケーションシーン
/// </summary>
public class AppSceneMovie : AppScene<AppSceneMovie>
	, IAppScene
{
	public const string TagName = "Movie";
	public const string MoviePath_16_9 = "Movie/op_movie.usm";
	public const string MoviePath_2_1 = "Movie/op_movie_2_1.usm";

	public const string NextScreenKey = "nextScreen";


	/// <summary>
	/// Read by other code after FromNext; stays at the default ScreenType value when no argument
	/// was given.
	/// </summary>
	public AppScreen.ScreenType NextScreen{ get; private set; }


	MovieMain m_movieScreen;

	/// <summary>
	/// Screens where AppView.IsAspectOver holds get the 2:1 file, and all others get the 16:9 file.
	/// AppSceneDownloadMovie uses this same property to pre-download it.
	/// </summary>
	public static string MoviePath => AppView.IsAspectOver ? MoviePath_2_1 : MoviePath_16_9;

	public GameObject MovieScreen{ get; private set; }

	protected override void onAwake()
	{
		gameObject.AddComponent<AppMovieManager>();
	}

	public void FromNext( AppScreen.ScreenType screen, System.Collections.Generic.Dictionary<string, object> args )
	{
		if ( args != null )
		{
			foreach ( var arg in args )
			{
				switch ( arg.Key )
				{
					case NextScreenKey:
						// The value must be a boxed ScreenType, because the unboxing cast throws
						// for any other type or for null.
						NextScreen = (AppScreen.ScreenType)arg.Value;
						break;
				}
			}
		}
	}

	public void FromJump( AppScreen.ScreenType screen )
	{
		App.Assert( false, "FromJumpが未設定" );
	}

	public void FromBack( int enumId )
	{
		App.Assert( false, "FromBackが未設定" );
	}

	//=====================================================
	// リソースダウンロード
	//=====================================================
	public IEnumerator DownloadResource()
	{
		MonoSingleton<AppBgmManager>.Instance.MusicDownload();

		// プレハブの登録
		download("Prefab/UI/Download/Download.prefab");
		download("Prefab/Effect/Download/Eff_Download_Bg.prefab");
		download("Prefab/3D/Movie/Movie_Screen.prefab");

		yield return null;
	}

	void download(string path) {
		AppResourceManager.Download(path, TagName);
	}

	/// <summary>
	/// リソースを開放
	/// </summary>
	public void UnloadResource()
	{
		// Pairs with AppIdleTimerDisabled.On in Init, so idling is only blocked while the movie
		// scene is loaded.
		AppIdleTimerDisabled.Off();
		AppTagManager.ReleaseTags( TagName );
	}

	/// <summary>
	/// 初期化
	/// </summary>
	/// <returns></returns>
	public IEnumerator Init()
	{
		AppIdleTimerDisabled.On();
		
		// The path already ends in ".prefab", so GetPrefabPath returns it unchanged here. The
		// instance is tagged with TagName so UnloadResource frees it.
		MovieScreen = AppUIManager.CreateInstance(GetPrefabPath("Prefab/3D/Movie/Movie_Screen.prefab"),App.UI.D3D, TagName);
		
		// MovieMain's start-up is called by hand: onAwake here and onStart in UpdateStart.
		m_movieScreen = MovieScreen.GetComponent<MovieMain>();
		m_movieScreen.onAwake();
		
		MonoSingleton<AppBgmManager>.Instance.PlayStop();
		
		yield return null;
	}
	
	/// <summary>
	/// Appends the extension when it is missing, e.g. "Prefab/A" becomes "Prefab/A.prefab".
	/// Contains matches anywhere, so a path holding ".prefab" mid-string is left as is.
	/// </summary>
	public string GetPrefabPath(string path){
		if(!path.Contains(".prefab")){
			return path + ".prefab";
		}
		return path;
	}
	
	public void UpdateStart(){
		m_movieScreen.onStart();
	}
}
