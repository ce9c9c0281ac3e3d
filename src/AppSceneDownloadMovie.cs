/*
 * Downloads the opening movie before the movie scene runs. FromNext stores the screen passed under
 * "nextScreen". Init gives AppDownloadProgress this scene's tag, nextScene as the completion
 * callback and downloadAsset as the request callback, and UpdateStart then starts the download.
 * When it completes, nextScene either jumps to the story game for a tutorial case or passes the
 * stored screen on to the next scene. UnloadResource releases the progress UI and everything
 * registered under TagName.
 */
using System.Collections;
using System.Collections.Generic;

public class AppSceneDownloadMovie : AppScene<AppSceneDownloadMovie>
	, IAppScene
{
	public const string TagName = "DownloadMovie";

	/// <summary>
	/// Set only by FromNext; keeps the default ScreenType value if no "nextScreen" argument
	/// arrives.
	/// </summary>
	private AppScreen.ScreenType m_nextScreen;


	protected override void onAwake()
	{

	}

	public void FromNext( AppScreen.ScreenType screen, System.Collections.Generic.Dictionary<string, object> args )
	{
		if ( args != null )
		{
			foreach ( var arg in args )
			{
				switch ( arg.Key )
				{
					case "nextScreen":
						// nextScreenをバックアップ
						m_nextScreen = (AppScreen.ScreenType)arg.Value;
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
	
	//-------------------------------------------------
	// リソースダウンロード
	//-------------------------------------------------
	public IEnumerator DownloadResource()
	{
		AppDownloadProgress.DownloadAssetLong(TagName);

		yield return null;
	}

	/// <summary>
	/// リソースを開放
	/// </summary>
	public void UnloadResource()
	{
		AppDownloadProgress.UnloadResource();
		AppTagManager.ReleaseTags(TagName);
	}

	/// <summary>
	/// 初期化
	/// </summary>
	/// <returns></returns>
	public IEnumerator Init()
	{
		AppDownloadProgress.Init(TagName,nextScene, downloadAsset);
		
		yield return null;
	}

	private void nextScene()
	{
		var args = new System.Collections.Generic.KeyValuePair< string, object >[]{
				new System.Collections.Generic.KeyValuePair< string, object >( "nextScreen", m_nextScreen )
			};
		int id = SysUser.Instance.main_tutorial_id;
		// Tutorial case: with tutorial id 2 and flag 1, the flag becomes 2 and the stored next
		// screen is skipped. A later visit sees flag 2 and takes the else branch.
		if(id == 2 && AppGlobalManager.GetInt("IsTutorialMovie", 0) == 1)
		{
			AppGlobalManager.SetInt("IsTutorialMovie", 2);
			AppSceneManager.Jump(AppScreen.ScreenType.Story_Game);
		}
		else
		{
			// The "nextScreen" key matches AppSceneMovie.NextScreenKey, so the movie scene
			// receives the destination saved here.
			AppSceneManager.Next(AppSceneManager.CurrentScreen, args);
		}
	}
	
	/// <summary>
	/// アセットのダウンロードリクエスト
	/// </summary>
	private void downloadAsset()
	{
		// Only one file is requested, and AppSceneMovie.MoviePath picks it by screen aspect. This
		// matches the file the movie scene plays.
		string[] strs = {
			AppSceneMovie.MoviePath
		};

		// パスの登録
		for(int i = 0; i < strs.Length; ++i)
		{
			AppResourceManager.Download(strs[i], TagName);
		}
	}
	
	public void UpdateStart(){
		AppDownloadProgress.DownloadStart();
	}
}
