using UnityEngine;
using System;

/// <summary>
/// Title bar shown on most screens, with the back button and text. m_titleBarState guards In/Out so
/// repeated calls do not restart the animation.
/// </summary>
public class CommonTitleBarManager : MonoBehaviour
{
	/// <summary>
	/// 現在のステート
	/// </summary>
	public enum CurrentState
	{
		/// <summary>
		/// 表示
		/// </summary>
		On,
		
		/// <summary>
		/// 非表示
		/// </summary>
		Off,
		
		/// <summary>
		/// アニメーション中
		/// </summary>
		Play
	}
	
	[SerializeField]
	private Animator m_animeMain = null;			// TitleBarのアニメの親
	[SerializeField]
	private TitleBarButton m_titleBarButton = null;	// TitleBarのボタンの制御スクリプト
	[SerializeField]
	private TitleBarText m_titleBarText = null;		// TitleBarのテキストの制御スクリプト
	
	private AnimatorHelper m_anime = null;
	private CurrentState m_titleBarState = CurrentState.Off;

	/// <summary>
	/// ステートを返却
	/// </summary>
	public CurrentState State
	{
		get { return m_titleBarState; }
	}

	/// <summary>
	/// 戻るボタンが押下されるとこのデリゲートを実行
	/// </summary>
	public Action Next
	{ 
		get{ return m_titleBarButton.Next; }
		set { m_titleBarButton.Next = value; }
	}
	
	/// <summary>
	/// 初期化
	/// 一度だけ呼ばれる
	/// </summary>
	public void Init()
	{
		// スクリプトの初期化
		m_titleBarButton.Init();
		m_titleBarText.Init();
		m_anime = AnimatorHelper.Get(m_animeMain);
		Off();
	}
	
	/// <summary>
	/// 表示にするアニメーションの再生
	/// 
	/// 内部で表示状態にし
	/// アニメーション終了時に操作可能の状態に戻す
	/// </summary>
	public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		// Play is not blocked, so calling In during an Out animation restarts it. "In" activates
		// and sets On before the animation starts.
		if (m_titleBarState == CurrentState.On) return;
		m_titleBarState = CurrentState.Play;
		playAnime("In", activeTrue, null, finishDel, updateDel);
	}
	
	/// <summary>
	/// 非表示にするアニメーションの再生
	/// 
	/// 内部で操作不可の状態にし
	/// アニメーション終了時に非表示にする
	/// </summary>
	public void Out(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		// Deactivation and the Off state wait for the animation's finish callback, so the bar
		// stays visible while it slides out.
		if (m_titleBarState == CurrentState.Off) return;
		m_titleBarState = CurrentState.Play;
		playAnime("Out", null, activeFalse, finishDel, updateDel);
	}
	
	/// <summary>
	/// 表示状態にするアニメーションの再生
	/// 
	/// 内部で操作可能の状態にし
	/// アニメーション終了時の処理は特に存在しない
	/// </summary>
	public void On(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		// On and Off skip the state guard and always replay.
		playAnime("On", activeTrue, null, finishDel, updateDel);
	}
	
	/// <summary>
	/// 非表示状態にするアニメーションの再生
	/// 
	/// 内部で非表示の状態にし
	/// アニメーション終了時の処理は特に存在しない
	/// 
	/// </summary>
	public void Off(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		playAnime("Off", null, activeFalse, finishDel, updateDel);
	}

	/// <summary>
	/// アニメーションの再生
	/// </summary>
	private void playAnime(string animeState, Action beforeAnime, Action afterAnime, GameObjectDelegate finish = null, GameObjectDelegate update = null)
	{
		// アニメーション前に行う処理
		if (beforeAnime != null)
		{
			beforeAnime();
		}

		// Deactivation runs before the caller's finish delegate, so finish sees the final state.
		GameObjectDelegate animeFinish = delegate(GameObject go)
		{
			// アニメーション後に行う処理
			if (afterAnime != null)
			{	
				afterAnime();
			}
				
			if (finish != null)
			{
				finish(go);
			}
		};

		// アニメーションの再生
		m_anime.Stop();
		m_anime.Play(animeState, animeFinish, update);
	}

	/// <summary>
	/// 表示
	/// </summary>
	private void activeTrue()
	{
		gameObject.SetActive(true);
		m_titleBarState = CurrentState.On;
	}

	/// <summary>
	/// 非表示
	/// </summary>
	private void activeFalse()
	{
		gameObject.SetActive(false);
		m_titleBarState = CurrentState.Off;
	}
	
	/// <summary>
	/// TitleBarのテキストを設定する
	/// </summary>
	public void SetText(string titleText, string infoText_1, string infoText_2, string infoText_3)
	{	
		m_titleBarText.SetText(titleText, infoText_1, infoText_2, infoText_3);
	}
	
	/// <summary>
	/// アニメーション系の更新
	/// </summary>
	public void OnFixedUpdate()
	{
		m_titleBarText.OnFixedUpdate();
	}

	/// <summary>
	/// 戻るボタンの追加
	/// 設定し戻るボタンに反映する
	/// </summary>
	public void AddBack(int enum_id, AppScreen.ScreenType? screenType = null)
	{
		m_titleBarButton.AddBack(enum_id, screenType);
	}
	
	/// <summary>
	/// 戻るボタンのデリゲートの追加
	/// </summary>
	public void AddDelegate(Action areaBackDelegate)
	{
		m_titleBarButton.AddDelegate(areaBackDelegate);
	}

	/// <summary>
	/// 一つ前の戻るボタンのIDで戻るボタンの設定をする
	/// </summary>
	public void SubBack()
	{
		m_titleBarButton.SubBack();
	}

	/// <summary>
	/// 戻るボタンに反映されているIDをクリアし
	/// 戻るボタンも使用不可にする
	/// </summary>
	public void ClearBack()
	{
		m_titleBarButton.ClearBack();
	}
	
	/// <summary>
	/// 反映されている戻る動作
	/// 
	/// 反映されているかは
	/// CanBackボタンで判定をとる
	/// </summary>
	public void Back()
	{
		m_titleBarButton.Back();
	}
	
	/// <summary>
	/// 戻るボタンが有効か否か
	/// </summary>
	public bool CanBack()
	{
		return m_titleBarButton.CanBack();
	}
	
	/// <summary>
	/// アクションを解除する
	/// </summary>
	public void ClearDelegateList()
	{
		m_titleBarButton.ClearDelegateList();
	}	
	
	/// <summary>
	/// 画面切り替え処理
	/// </summary>
	public void ChangeScene()
	{
		// 戻るボタンの切り替え
		m_titleBarButton.ChangeScene();
		
		// TitleBarを切り替える
		// 画面遷移では
		// 操作不可のアニメーションの再生後は
		// 操作可能の状態にする
		//
		changeTitleBar();
		
		// テキストを初期化する
		SetText(string.Empty, string.Empty, string.Empty, string.Empty );
	}

	/// <summary>
	/// TitleBaeの切り替え
	/// </summary>
	private void changeTitleBar()
	{
        var nextScreen = AppSceneManager.NextScreen;
        var nextHeader = AppScreen.GetHeader(nextScreen);
        var nextScene = AppScreen.GetScene(nextScreen);

        if (nextHeader != AppScreen.HeaderType.None
            && nextScene != AppSceneType.SceneType.Mypage)
        {
            In();

        }
        else
        {
            Out();
        }
    }
}
