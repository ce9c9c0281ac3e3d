/*
 * Wraps the filter's animator and tap collider. In, Out and Off play named animator states through
 * an AnimatorHelper fetched on first use. SetDelegate replaces the collider's click handler, which
 * UIDialogRankUp switches between its skip and close handlers.
 */
using UnityEngine;
using System;

public class UIDialogRankUp_Filter : MonoAutoHierarchy {

	[SerializeField]
	private UnityEngine.Animator m_animeMain = null;

	[SerializeField]
	private UnityEngine.BoxCollider m_col = null;


	private AnimatorHelper m_anime = null;
	private UIEventListener m_event = null;


	#region Monoオーバーライド
	protected override void Reset() {
		base.Reset();
		this.setHierarchy(out m_animeMain);
		this.setHierarchy(out m_col);
	}

	#endregion Monoオーバーライド

	public void Init() {
		Off ();

		// Installs an empty handler, so taps do nothing until a real one is set.
		SetDelegate (delegate() {
		});
	}

	public void In(GameObjectDelegate finishDel) {
		playAnime ("In" , finishDel);
	}

	public void Out(GameObjectDelegate finishDel) {
		playAnime ("Out" , finishDel);
	}
	public void Off(){
		playAnime ("Off" , null);
	}
	private void playAnime( string name , GameObjectDelegate finishDel )
	{
		if(m_anime == null){
			m_anime = AnimatorHelper.Get(m_animeMain);
		}
		m_anime.Stop();
		m_anime.Play(name , finishDel , null);
	}

	private static System.Action eos;
	public void SetDelegate(System.Action OnTouch)
	{
		if(m_event == null){
			m_event = UIEventListener.Get( m_col.gameObject );
		}
		// Each call replaces onClick, so only the latest handler runs; a null handler makes taps
		// do nothing.
		m_event.onClick = ( GameObject go )=>
		{
			if(OnTouch != null){
				OnTouch();
			}
		};
	}

}
