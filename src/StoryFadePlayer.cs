/*
 * Fades a Component's alpha between 0 and 1 over a set time, one step per frame. Fade stores the
 * target, range, duration and callback, then gives m_proc either fadeProc for a timed fade or
 * fadeEndProc for an instant finish, and Update drives whichever is installed. fadeProc advances
 * by AppTime.deltaTime and interpolates until time runs out, then installs fadeEndProc.
 * fadeEndProc snaps to the end alpha, resets fadeType to None and runs the callback. Get attaches
 * this component to a GameObject on first use.
 */
using UnityEngine;
using PrideRia;

//トランジションとしてフェードを行う機能
//主な使い道はウィンドウの表示と非表示
public class StoryFadePlayer : MonoBehaviour
{
    public enum FadeType
    {
		FadeIn,
		FadeOut,
		None,
    }


    #region フィールド

	//各種値
	float ALPHA_HIDE = 0f;
	/// <summary>
	/// These are the endpoints of each fade. FadeIn goes from ALPHA_HIDE to ALPHA_VIEW, and any
	/// other FadeType, None included, runs the reverse.
	/// </summary>
	float ALPHA_VIEW = 1f;

	//現在扱っているもの
	string m_waitType;
	Component m_component;

	//フェード時間
	float m_fadeTime;

	//フェード終了時に呼ばれるアクション
	System.Action onFinishFade;

	//フェードの開始・終了アルファ値
	float m_alpha_start;
	float m_alpha_end;

	//現在のフェードの種類
	FadeType m_fadeType;

	//経過時間と現在のアルファ値
	float m_currentTime;
	float m_currentAlpha;

	//処理
	Procedure m_proc = new Procedure();

	#endregion フィールド

	#region プロパティ

	public FadeType fadeType {
		get { return m_fadeType; }
	}

	//プロパティ
	public bool isPlaying {
		get {
			// Reports false while the object is inactive in the hierarchy, because Unity does not
			// call Update then and the fade cannot advance.
			if ( ! gameObject.activeInHierarchy )
			{
				return false;
			}
			return m_proc.Func != null;
		}
	}

	//プロパティ
	public string waitType {
		get {
			return m_waitType;
		}
	}
	#endregion プロパティ
	#region Unityメソッド

	//更新処理
	void Update()
	{
		m_proc.Update();
	}

	#endregion Unityメソッド

	#region フェード
	//フェードスタート
	//type=0でフェードイン,=1でフェードアウト
	public void Fade(string waitType, FadeType type, Component component, float fadeTime, System.Action onFinish)
	{
		m_waitType = waitType;
		m_component = component;
		m_fadeTime = fadeTime;
		onFinishFade = onFinish;

		m_alpha_start = (type == FadeType.FadeIn)?ALPHA_HIDE:ALPHA_VIEW;
		m_alpha_end = (type == FadeType.FadeIn)?ALPHA_VIEW:ALPHA_HIDE;
		m_fadeType = type;
		
		m_currentTime = 0;
		m_currentAlpha = m_alpha_start;

		// A zero or negative time skips interpolation, so fadeProc never divides by a zero
		// fadeTime.
		if( fadeTime > 0 ) 
		{
			//fadeTime秒かけてフェードを実行
			m_proc.FuncUpdate = fadeProc;
		} 
		else 
		{
			//フェードの終了処理を実行
			SkipFade();
		}
	}
	//スキップ処理
	public void SkipFade()
	{
		m_proc.FuncUpdate = fadeEndProc;
	}
	public void ForceEndFade()
	{
		//フェードの終了処理を実行
		m_proc.FuncUpdate = fadeEndProc;
	}
	//フェード中の処理
	void fadeProc()
	{
		// Example: with fadeTime 0.5 and 0.2 s frames, the time goes 0.2, 0.4, then 0.5 (clamped).
		// A FadeIn therefore sets alpha 0.4, 0.8, 1.0 and then installs fadeEndProc.
		m_currentTime += AppTime.deltaTime;
		if( m_currentTime >= m_fadeTime ) 
		{
			m_currentTime = m_fadeTime;
		}
		
		//m_currentTimeの時間経過後のアルファ値算出
		m_currentAlpha = Mathf.Lerp( m_alpha_start, m_alpha_end, m_currentTime / m_fadeTime );
		changeAlpha( m_component, m_currentAlpha );

		if( m_currentTime >= m_fadeTime ) 
		{
			//フェードの終了処理を実行
			m_proc.FuncUpdate = fadeEndProc;
		}
	}
	//フェードの終了時の処理
	void fadeEndProc()
	{
		m_proc.Func = null;
		m_fadeType = FadeType.None;
		// Applies m_alpha_end directly, so a skipped or forced end lands on the same alpha as a
		// completed fade.
		changeAlpha( m_component, m_alpha_end );
		System.Action onFinish = onFinishFade;
		// The callback is dropped before the call, so one fade runs it at most once.
		onFinishFade = null;
		if( onFinish != null )
		{
			onFinish();
		}
	}

	//フェード補助
	static void changeAlpha( Component component, float alpha )
	{
		//型に応じた処理
		//SpriteRendererだった場合
		if( component is SpriteRenderer ) 
		{
			// Only alpha changes and the existing RGB is kept. Component types not handled here
			// are logged and left unchanged.
			SpriteRenderer wRend = component as SpriteRenderer;
			Color color = wRend.color;
			wRend.color = new Color( color.r, color.g, color.b, alpha);
		}
		//NGUIを用いた表示オブジェクトだった場合
		else if( component is UIWidget )
		{
			UIWidget wRend = component as UIWidget;
			wRend.alpha = alpha;
		}
		else if( component is UILabel )
		{
			UILabel wRend = component as UILabel;
			var color = wRend.color;
			wRend.color = new Color( color.r, color.g, color.b, alpha );
		}
		else
		{
			//それ以外(3DMesh等)は未実装
			StoryEngine.Log("コンポーネント定義不足","white");
		}
	}
	#endregion フェード

	public static StoryFadePlayer Get(GameObject go)
	{
		StoryFadePlayer ap = go.GetComponent<StoryFadePlayer>();
		if (ap == null) {
			ap = go.AddComponent<StoryFadePlayer>();
		}
		return ap;
	}
}
