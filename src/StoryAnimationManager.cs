using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the script's Animator states through AnimatorHelper and keeps the ones still running, so a
/// command can wait on them, or on a tap once they are done.
/// </summary>
public class StoryAnimationManager : MonoBehaviour
{
	// 履歴スキップ中はアニメを最後のフレームから再生する
	public bool IsAnimeSkip;

	private Dictionary< AnimatorHelper, string > m_currentAnimes = new Dictionary< AnimatorHelper, string >();
	private bool m_isTouch;

	/// <summary>
	/// A state still playing on the same Animator is stopped first, without its finish callback,
	/// because AnimatorHelper refuses to replace a play that has one.
	/// </summary>
	public void Play( string waitType, Animator animator, string animeName, Action onFinish = null )
	{
		AnimatorHelper helper = AnimatorHelper.Get( animator );
		if( helper.IsPlay ) {
			helper.Stop();
		}
		m_currentAnimes[ helper ] = waitType;
		m_isTouch = false;
		helper.Play( animeName, IsAnimeSkip ? 1f : 0f, ( GameObject go ) => {
			m_currentAnimes.Remove( helper );
			if( onFinish != null ) {
				onFinish();
			}
		} );
	}

	public void Stop( Animator animator )
	{
		AnimatorHelper helper = AnimatorHelper.Get( animator );
		helper.Stop();
		m_currentAnimes.Remove( helper );
	}

	/// <summary>
	/// Returns 1 while an animation started without "NoWait" is playing.
	/// </summary>
	public sbyte WaitAllWaitAnime()
	{
		foreach( KeyValuePair< AnimatorHelper, string > pair in m_currentAnimes )
		{
			if( pair.Value != StorySetting.WaitType.NoWait && pair.Key != null && pair.Key.IsPlay ) {
				return 1;
			}
		}
		return 0;
	}

	/// <summary>
	/// Waits for the animations, then for a tap; taps made while they play are dropped.
	/// </summary>
	public sbyte WaitTap()
	{
		if( WaitAllWaitAnime() == 1 ) {
			m_isTouch = false;
			return 1;
		}
		if( m_isTouch ) {
			m_isTouch = false;
			return 0;
		}
		return 1;
	}

	public void StoryInputTouch()
	{
		m_isTouch = true;
	}

	// 強制停止: 終了コールバックは呼ばない
	public void ForceStopAll()
	{
		foreach( AnimatorHelper helper in m_currentAnimes.Keys )
		{
			if( helper != null ) {
				helper.Stop();
			}
		}
		m_currentAnimes.Clear();
	}
}
