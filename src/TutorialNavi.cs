/*
 * Shows one navi message, face sprite, text and an optional voice, and reports its close through a
 * callback. A click plays Out first when the message is the last one, otherwise finishes at once
 * so the next message replaces it. m_state tracks whether the panel is already shown, so a
 * follow-up uses On rather than In.
 */
using System;
using UnityEngine;

public class TutorialNavi : TutorialAnimator
{

	[ SerializeField ]
	private GameObject m_button;
	[ SerializeField ]
	private UISprite m_face;
	[ SerializeField ]
	private UILabel m_label;

	private Action m_finishDel;
	private Boolean m_isOut;
	private State m_state;

	private void Start()
	{
		AppClickSoundEventClick.Get( m_button ).onClick += (p) =>
		{
			if ( m_isOut )
			{
				Out( onFinish );
				// Marking Off makes the next Setup play the In animation again.
				m_state = State.Off;
			}
			else
			{
				onFinish();
			}
		};
		gameObject.SetActive( false );
		m_state = State.Off;
	}
	public void Setup( Int32 faceId, Int32 cueId, String text, Action finishDel, Boolean isOut )
	{

		m_isOut = isOut;

		gameObject.SetActive( true );
		// faceId 3 gives "Navi_Face_03"; 12 gives "Navi_Face_12".
		m_face.spriteName = String.Format( "Navi_Face_{0:00}", faceId );
		m_label.text = text;
		m_finishDel = finishDel;

		if ( m_state == State.On )
		{
			On( () =>
			{
				// A cue id of -1 means no voice.
				if ( cueId != -1 )
				{
					TutorialMainManager.PlayVoice( cueId );
				}
			} );
		}
		else
		{
			m_state = State.On;
			In( () =>
			{
				if ( cueId != -1 )
				{
					TutorialMainManager.PlayVoice( cueId );
				}
			} );
		}
	}

	/// <summary>
	/// Deactivates before the delegate runs, so a delegate that calls Setup, such as the manager's
	/// inNavi, reactivates the panel.
	/// </summary>
	private void onFinish()
	{
		gameObject.SetActive( false );
		if ( m_finishDel != null )
		{
			m_finishDel();
		}
	}

	private enum State
	{
		On,
		Off
	}

}
