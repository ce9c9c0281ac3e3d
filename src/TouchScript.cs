/*
 * Base MonoBehaviour for touchable objects. It holds a tap type, exposes the current NGUI touch
 * position and camera, and provides empty virtual handlers named after NGUI's touch messages for
 * subclasses to override.
 */
using UnityEngine;

/// <summary>
/// Touchサンプル
/// シーン側で完結しないボタン
/// 3Dコライダー
/// </summary>
public class TouchScript : MonoBehaviour {

	/// <summary>
	/// The last camera seen by m_uiCamera and its UICamera component, kept for the
	/// reference-equality check.
	/// </summary>
	private Camera m_cameraPrev;
	private UICamera m_uiCameraPrev;

	/// <summary>
	/// タップの種類
	/// </summary>
	public TouchScriptTapType type = TouchScriptTapType.NORMAL;

	// 取得したタッチ値
	protected Vector2 m_touchPoint;

	// カレントタッチ座標
	protected Vector2 m_currentTouchPos
	{
		get { return UICamera.currentTouch.pos;}
	}

	// カレントカメラ情報
	protected Camera m_camera
	{
		get { return UICamera.currentCamera; }
	}

	// カレントカメラに登録されているUICamera
	protected UICamera m_uiCamera
	{
		// Caches the UICamera component per camera: while UICamera.currentCamera is the same
		// object as last time, the stored component is returned without another GetComponent call.
		get {
			// 前回のデータと一致しているなら前回データを移行
			if( ReferenceEquals(m_camera, m_cameraPrev) ) return m_uiCameraPrev;

			// 前回のカメラを保存
			m_cameraPrev = m_camera;
			m_uiCameraPrev = m_camera.gameObject.GetComponent<UICamera>();
			return m_uiCameraPrev;
		}
	}

	public virtual void onClick(){ }
	public virtual void onDoubleClick(){ }
	public virtual void onHover( bool isOver ){ }
	public virtual void onPress( bool isDown ){ }
	public virtual void onDragStart(){ }
	public virtual void onDragOver( GameObject draggedObject ){ }
	public virtual void onDragOut(){ }
	public virtual void onDrag( Vector2 delta ){ }
	public virtual void onDragEnd(){ }
	public virtual void onSubmit(){ }	// input起動キー(Enter等)
	public virtual void onSelect( bool selected ){ }
	public virtual void onScroll( float delta ){ }
	public virtual void onDrop( GameObject go ){ }
	public virtual void onKey( KeyCode key ){ }
	public virtual void onTooltip( bool show ){ }

}
