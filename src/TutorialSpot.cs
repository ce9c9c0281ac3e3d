/*
 * Highlight spot with two animators: one plays a named cursor animation through AnimatorHelper,
 * the other switches the scale loop on or off.
 */
using System;
using UnityEngine;

public class TutorialSpot : TutorialAnimator
{
	[ SerializeField ]
	private Animator m_animeCursor;
	[ SerializeField ]
	private Animator m_animScaleLoop;

	private AnimatorHelper m_animeHelper;


	protected override void onAwake()
	{
		// Play relies on this helper, so it needs onAwake to have run.
		m_animeHelper = AnimatorHelper.Get( m_animeCursor );
	}

	public void Play( String animeName )
	{
		m_animeHelper.Play( animeName, null, null );
	}

	private const String ScaleXY_Off = "ScaleXY_Off";
	private const String ScaleXY_Loop = "ScaleXY_Loop";

	/// <summary>
	/// isScale is the manager's isWait, so the loop runs only while a timed callback is pending.
	/// </summary>
	public void PlayScaleLoop( Boolean isScale )
	{
		m_animScaleLoop.Play( isScale ? ScaleXY_Loop : ScaleXY_Off );
	}

}
