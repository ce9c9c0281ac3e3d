/*
 * Plays the scene movie on screenObj and moves to the next screen when the movie finishes or a
 * touch ends, whichever comes first. m_proc.Func also acts as a guard: it is cleared after the
 * first transition, so nextScene ignores the second.
 */
using UnityEngine;
using System;

public class MovieMain : MonoBehaviour {
	// 再生に使うオブジェクト
	public GameObject screenObj;
	public SpriteTexture spriteScript;

	// 再生系
	AppMoviePlayer m_player;
	Procedure m_proc;

	/// <summary>
	/// AppSceneのAwake
	/// </summary>
	public void onAwake(){
		m_proc = new Procedure();

		m_player = MonoSingleton<AppMovieManager>.Instance.CreatePlayer(AppSceneMovie.MoviePath,screenObj);
		
		// Stretches the height to cover the safe area insets. With t 44 and b 34 the scale is (640
		// + 78) / 640 = 1.121875.
		float maxScale = ( 640 + AppView.LocalSafeArea.t + AppView.LocalSafeArea.b)/640f;
		this.transform.localScale = new Vector3(AppView.FullScale, maxScale,1);
	}

	/// <summary>
	/// AppSceneのStart
	/// </summary>
	public void onStart(){
		// 再生開始
		m_proc.Func = () =>{
			if( onClickCheck() ){
				// メインボタン
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				// 遷移後処理停止
				nextScene();
				m_proc.Func = null;
			}
		};

		// 再生完了したら次へ
		m_player.Play(
			()=>{
				// 遷移後処理停止
				nextScene();
				m_proc.Func = null;
			});
	}

	/// <summary>
	/// Update
	/// </summary>
	void Update () {
		m_proc.Update();
	}

	/// <summary>
	/// シーン遷移
	/// </summary>
	private void nextScene()
	{
		// IsTutorialMovieが２のときチュートリアルIdを変更する
		if(m_proc.Func == null)
		{
			return;
		}
		// On tutorial step 2 with IsTutorialMovie 2, the server is first asked to move to step 3.
		// The transition happens only on an OK status, and any other status opens the network
		// error dialog.
		if(SysUser.Instance.main_tutorial_id == 2 && AppGlobalManager.GetInt("IsTutorialMovie", 0) == 2 )
		{
			SysRequestTutorial.SetMainTutorialID(3,
				(Comm.Api.enStatusCode statusCode) =>{
					if (statusCode != Comm.Api.enStatusCode.OK) {
						DialogNetworkError.OpenTop(statusCode);
					}else {
						AppSceneManager.Next(AppScene<AppSceneMovie>.Instance.NextScreen);
					}
				}
			);
		}else{
			AppSceneManager.Next(AppScene<AppSceneMovie>.Instance.NextScreen);
		}
	}

	/// <summary>
	/// 破棄
	/// </summary>
	void OnDestroy()
	{
		m_player = null;
	}

	/// <summary>
	/// タッチ終了の判定
	/// </summary>
	private bool onClickCheck()
	{
		bool isClick = false;
		if (Input.touchCount > 0)
		{
			// Only the first touch is checked, and a tap counts only on the frame that touch ends.
			if (Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				isClick = true;
			}
		}
		return isClick;
	}
}
