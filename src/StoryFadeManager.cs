using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Starts the script's fades through StoryFadePlayer and keeps the players, so a command can wait
/// on them and a history step can stop them.
/// </summary>
public class StoryFadeManager : MonoBehaviour
{
	private List< StoryFadePlayer > m_currentFades = new List< StoryFadePlayer >();

	/// <summary>
	/// One player serves each GameObject, so a second fade on the same object replaces the first.
	/// </summary>
	public void Fade( string waitType, StoryFadePlayer.FadeType type, Component component, float fadeTime, System.Action onFinish = null )
	{
		StoryFadePlayer player = StoryFadePlayer.Get( component.gameObject );
		if( !m_currentFades.Contains( player ) ) {
			m_currentFades.Add( player );
		}
		player.Fade( waitType, type, component, fadeTime, onFinish );
	}

	/// <summary>
	/// Returns 1 while a fade started without "NoWait" is still playing; a "NoWait" caller never
	/// waits. Players that have ended or were destroyed are dropped on the way.
	/// </summary>
	public sbyte WaitAllWaitFade( string waitType )
	{
		if( waitType == StorySetting.WaitType.NoWait ) {
			return 0;
		}

		sbyte ret = 0;
		for( int n = m_currentFades.Count - 1; n >= 0; n-- )
		{
			StoryFadePlayer player = m_currentFades[ n ];
			if( player == null || !player.isPlaying ) {
				m_currentFades.RemoveAt( n );
			} else if( player.waitType != StorySetting.WaitType.NoWait ) {
				ret = 1;
			}
		}
		return ret;
	}

	// 強制終了: 各フェードは次のUpdateで終端の値になる
	public void ForceStopAll()
	{
		for( int n = m_currentFades.Count - 1; n >= 0; n-- )
		{
			if( m_currentFades[ n ] != null ) {
				m_currentFades[ n ].ForceEndFade();
			}
		}
		m_currentFades.Clear();
	}
}
