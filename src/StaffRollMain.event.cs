/*
 * Routes touch releases to whichever handler is currently stored in m_onPressUpFunc. Each handler
 * clears that field first, so further taps do nothing until it is armed again. The skip handler
 * pauses the music and opens the skip dialog, and the end handler leaves the scene.
 */
using UnityEngine;

public abstract partial class StaffRollMain : MonoBehaviour
{
	StaffRollMain.voidTouchDelegate m_onPressUpFunc;

	/// <summary>
	/// タッチ判定が引けた後、タッチアップで実行
	/// </summary>
	void TapSkipEvent( TouchManager.TouchData touchData, GameObject targetObj )
	{
		m_onPressUpFunc = null;

		AppBasicCueSheet.Instance.ClickPlay();
		m_bgmManager.Pause();
		m_dialogManager.SkipIn( () => { } );
	}

	/// <summary>
	/// タッチ判定が引けた後、タッチアップで実行
	/// </summary>
	void TapEndEvent( TouchManager.TouchData touchData, GameObject targetObj )
	{
		m_onPressUpFunc = null;

		AppBasicCueSheet.Instance.ClickPlay();

		nextScene();
	}

	void onPress( TouchManager.TouchData touchData_, GameObject target_, bool state_ )
	{
		// Only a release (state_ false) triggers the stored handler.
		if( m_onPressUpFunc != null && state_ == false )
		{
			m_onPressUpFunc( touchData_, target_ );
		}
	}
}
