/*
 * Wraps the successful-result panel: its animator object is exposed for playback, SetResult writes
 * the spot name, and SetAnimEvent routes animation events to a callback.
 */
using System;
using UnityEngine;

public class OutingCtrlResultClear : MonoBehaviour
{
	[Header("成功リザルト")]
	[SerializeField]
	private CommonAnimatorObject m_resultClear;

	[Header("スポット名ラベル")]
	[SerializeField]
	private UILabel m_label;

	public CommonAnimatorObject ResultClear
	{
		get{ return m_resultClear; }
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
