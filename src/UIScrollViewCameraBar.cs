/*
 * Sizes a scroll bar's thumb from the ratio of camera-visible bounds to total content bounds,
 * along x or y. It then hides both bar widgets when the thumb would nearly fill the track and
 * shows them again otherwise, invoking HideCallBack or DisplayCallBack. Press state on either
 * widget is mirrored into IsPress.
 */
using UnityEngine;

public class UIScrollViewCameraBar : MonoBehaviour {

	[Header("自身のスクロールバー")][SerializeField]
	UIScrollBar m_scrollBar;

	/// <summary>
	/// Listeners on the bar's foreground and background widgets, fetched lazily by Start or
	/// checkDisplay, whichever runs first.
	/// </summary>
	UIEventListener m_frontEListener = null;

	UIEventListener m_backEListener = null;

	public System.Action HideCallBack ;
	public System.Action DisplayCallBack;


	/// <summary>
	/// バーを使用しているかどうか
	/// </summary>
	public bool IsPress
	{
		get ;
		set ;
	}

	/// <summary>
	/// バーの数値
	/// </summary>
	public float BarValue
	{
		set
		{
			m_scrollBar.value = value;
		}

		get
		{
			return m_scrollBar.value;
		}
	}

	/// <summary>
	/// バーの更新
	/// </summary>
	/// <param name="allBounds">対象すべての大きさ</param>
	/// <param name="cameraBounds">カメラにうつっている大きさ</param>
	/// <param name="isSideScroll">横スクロール</param>
	public void Refresh(Bounds allBounds , Bounds cameraBounds , bool isSideScroll = false )
	{
		setBarSize(allBounds,cameraBounds,isSideScroll);
	}

	/// <summary>
	/// 数値が変更されたときの設定
	/// </summary>
	/// <param name="del">イベント</param>
	public void OnValueChange(EventDelegate.Callback del)
	{
		EventDelegate.Add(m_scrollBar.onChange,del);
	}

	/// <summary>
	/// 数値が変更されたときに行うイベント削除
	/// </summary>
	public void OnValueChangeDelete(EventDelegate.Callback del)
	{
		EventDelegate.Remove(m_scrollBar.onChange,del);
	}

	void Start()
	{
		// One delegate serves both widgets: IsPress becomes true on press and false on release of
		// either.
		UIEventListener.BoolDelegate d = delegate ( GameObject go , bool bo )
		{
			IsPress = bo;
		};
		//ドラッグの検知
		if( m_frontEListener == null )m_frontEListener = UIEventListener.Get(m_scrollBar.foregroundWidget.gameObject);
		if( m_backEListener == null )m_backEListener = UIEventListener.Get(m_scrollBar.backgroundWidget.gameObject);
		m_frontEListener.onPress += d;
		m_backEListener.onPress += d;
	}

	/// <summary>
	/// バーのサイズを対象とカメラバウンダリから算出変更
	/// </summary>
	private void setBarSize(Bounds allBounds , Bounds cameraBounds , bool isSideScroll )
	{
		//横スクロール
		if( isSideScroll )
		{
			// Example: visible width 5 over content width 20 gives a thumb size of 0.25.
			m_scrollBar.barSize = cameraBounds.size.x / allBounds.size.x ;
			// Zero or negative content width replaces the ratio with 1, which checkDisplay then
			// treats as hidden.
			if( allBounds.size.x <= 0 )
			{
				m_scrollBar.barSize = 1.0f;
			}
		}
		//縦スクロール
		else
		{
			m_scrollBar.barSize = cameraBounds.size.y / allBounds.size.y ;
			if( allBounds.size.y <= 0 )
			{
				m_scrollBar.barSize = 1.0f;
			}
		}

		checkDisplay();
	}

	/// <summary>
	/// バーの表示
	/// </summary>
	private void checkDisplay()
	{
		// Refresh may run before Start, so the listeners are fetched here too.
		if( m_frontEListener == null )m_frontEListener = UIEventListener.Get(m_scrollBar.foregroundWidget.gameObject);
		if( m_backEListener == null )m_backEListener = UIEventListener.Get(m_scrollBar.backgroundWidget.gameObject);

		// Above 0.99 the camera shows nearly all content; HideCallBack fires on every such
		// Refresh, even if already hidden.
		if( 0.99f < m_scrollBar.barSize )
		{
			m_scrollBar.foregroundWidget.gameObject.SetActive(false);
			m_scrollBar.backgroundWidget.gameObject.SetActive(false);
			if( HideCallBack != null ) HideCallBack();

		}
		else if( !m_frontEListener.gameObject.activeSelf && !m_backEListener.gameObject.activeSelf)
		{
			m_scrollBar.foregroundWidget.gameObject.SetActive(true);
			m_scrollBar.backgroundWidget.gameObject.SetActive(true);
			if( DisplayCallBack != null ) DisplayCallBack();
		}
	}
}
