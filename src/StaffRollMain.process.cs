/*
 * Runs the staff roll's lifecycle. onAwake creates the managers, loads the asset data and places
 * the content one screen below its start. onStart sets the scroll speeds, starts the music,
 * subscribes to touch input and begins a step sequence: title scroll-in, an intro wait, the main
 * scroll, then the closing animation. Time advances only through the music's delta, so pausing the
 * BGM also freezes the scroll.
 */
using UnityEngine;

public abstract partial class StaffRollMain : MonoBehaviour
{
	#region 読み込み
	protected virtual void init()
	{
		m_dialogManager = new StaffRollDialogManager();
		m_moveManager = new MoveManager( this.gameObject );
	}
	protected virtual void create()
	{
		createSkipDialog();
	}
	protected virtual void setting()
	{
		setLabelAssetData();
		setBGMAssetData();
	}
	#endregion

	protected virtual void prevUpdate()
	{

	}

	protected virtual void lateUpdate()
	{

	}

	public void onAwake()
	{
		// init must run first, because create, setting and setControl use the managers it builds.
		init();
		create();

		setting();
		setControl();

		// An empty step keeps Update working until onStart installs UpdateIntro.
		m_proc = new Procedure( () => { } );
	}

	/// <summary>
	/// 動きの幅設定
	/// </summary>
	void setControl()
	{
		m_control.SetDefaultY();
		// Places the content one display height below its default position, which is where
		// UpdateIntro starts.
		m_control.SetPostionY( m_moveManager.DispHeigtht * -1 );
	}

	void setTime()
	{
		float delta = m_bgmManager.deltaTime;
		m_totalTime += delta;
		m_periodTime += delta;
	}

	public void onStart()
	{
		m_moveManager.SetMaxLength( Data.GetWidgetLength() );
		m_moveManager.SetTitleScrollSpeed( m_titleScrollTime );

		m_bgmManager.Play();

		m_onPressUpFunc = TapSkipEvent;
		if( TouchManager.Instance != null )
		{
			TouchManager.Instance.OnPress += onPress;
		}

		m_proc = new Procedure( UpdateIntro );
	}

	public void OnApplicationPause( bool state_ )
	{
		// Ignored while no tap handler is armed, such as during the skip dialog or after the
		// scroll ends, or before the managers exist.
		if( m_onPressUpFunc == null
		||  m_bgmManager == null
		||  m_dialogManager == null )
		{
			return;
		}

		if( state_ )
		{
			m_bgmManager.Pause();
		}
		else
		{
			// On return, the skip dialog opens instead of the music resuming; choosing cancel
			// there resumes it.
			m_onPressUpFunc = null;
			m_dialogManager.SkipIn();
		}
	}

	void Update()
	{
		prevUpdate();

		m_proc.Update();

		lateUpdate();
	}

	// イントロの位置調整
	public void UpdateIntro()
	{
		setTime();

		if( m_moveManager.IsOneDisp( m_periodTime ) == false )
		{
			m_control.SetPostionY( m_moveManager.GetDistanceIntro( m_periodTime ) );
		}
		else
		{
			m_control.SetPostionY( 0 );
			m_proc.Func = UpdateIntroEndWait;
		}
	}

	// 終了後の待機
	public void UpdateIntroEndWait()
	{
		setTime();
		// m_periodTime has not been reset since the title scroll began, so the intro time counts
		// from the start of the music.
		if( m_introTime <= m_periodTime )
		{
			m_periodTime = 0;
			// The reset makes the main scroll distance start from 0 at the new speed.
			m_moveManager.SetScrollSpeed( m_scrollTime );

			m_proc.Func = UpdateScroll;
		}
	}

	// 本編スクロール
	public void UpdateScroll()
	{
		setTime();

		if( m_moveManager.IsScrollEnd( m_periodTime ) == false )
		{
			m_control.SetPostionY( m_moveManager.GetDistance( m_periodTime ) );
		}
		else
		{
			m_control.SetPostionY( m_moveManager.MaxLength );
			m_proc.Func = null;

			// Taps stay disabled until the closing animation finishes and re-arms them.
			m_onPressUpFunc = null;
			UpdateScrollEnd();
		}
	}

	public void UpdateScrollEnd()
	{
		Last.Finish( () =>
		{
			m_onPressUpFunc = TapEndEvent;
		} );
	}
}
