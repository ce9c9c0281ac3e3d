/*
 * Plays the rank-up panel's animator states: Init and Off play the Off state, and In plays InOut
 * and calls back when it finishes.
 */
using UnityEngine;

public class UIDialogRankUp_RankUp : MonoAutoHierarchy {

	[SerializeField]
	private Animator m_animeMain = null;

	private AnimatorHelper m_anime = null;


	#region Monoオーバーライド
	protected override void Reset() {
		base.Reset();
		this.setHierarchy(out m_animeMain);
	}
	#endregion Monoオーバーライド

	public void Init() {
		Off ();
	}

	public void In(GameObjectDelegate finishDel) {
		playAnime ("InOut" , finishDel);
	}

	public void Off(){
		playAnime ("Off" , null);
	}
	private void playAnime( string name , GameObjectDelegate finishDel )
	{
		// The helper is fetched on first use, not in Awake.
		if(m_anime == null){
			m_anime = AnimatorHelper.Get(m_animeMain);
		}
		m_anime.Stop();
		m_anime.Play(name , finishDel , null);
	}
}
