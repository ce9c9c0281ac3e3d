/*
 * Wraps the failed-result panel: its animator object is exposed for playback, SetResult writes the
 * spot name, and SetAnimEvent routes animation events to a callback.
 */
using System;
using UnityEngine;

public class OutingCtrlResultFailure : MonoBehaviour
{
	[Header("失敗リザルト")]
	[SerializeField]
	private CommonAnimatorObject m_resultFailure;

	[Header("スポット名ラベル")]
	[SerializeField]
	private UILabel m_label;

	public CommonAnimatorObject ResultFailure
	{
		get{ return m_resultFailure; }
	}

	public void SetResult( string spotName_ )
	{
		m_label.text = spotName_;
	}

	public void SetAnimEvent( Action<int> eventAction_ )
	{
		// Needs an AnimationEventHelper on the same GameObject; if there is none, GetComponent
		// returns null and this assignment throws.
		gameObject.GetComponent<AnimationEventHelper>().Event = eventAction_;
	}
}
