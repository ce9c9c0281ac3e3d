/*
 * Shows the rank and LP max changes after a rank-up, or only the rank in the max-rank case.
 * InitRankUp and InitLimit reset the panel to Off, choose which roots are active and fill the
 * labels. In, Out, On and Off then play the named animator states, and In and Out report
 * completion through their callback.
 */
using UnityEngine;

using Comm.Core.Api.GenericObjects.Master;


public class UIDialogRankUp_UpList : MonoAutoHierarchy {

	[SerializeField]
	private Animator m_animeMain = null;

	[SerializeField]
	private Transform	m_root_rankup = null;

	[SerializeField]
	private Transform	m_root_ranklimit = null;

	[SerializeField]
	private Transform	m_root_Lp = null;

	[SerializeField]
	private UILabel		m_labelRank = null;

	[SerializeField]
	private UILabel		m_labelLPMax = null;

	private AnimatorHelper m_anime = null;


	#region Monoオーバーライド
	protected override void Reset() {
		base.Reset();
		this.setHierarchy(out m_animeMain);
		this.setHierarchy(out m_root_rankup , "" , true);
		this.setHierarchy(out m_root_ranklimit , "" , true);
		this.setHierarchy(out m_root_Lp , "" , true);
		this.setHierarchy(out m_labelRank ,  "" , true);
		this.setHierarchy(out m_labelLPMax ,  "" , true);
	}
	#endregion Monoオーバーライド

	public void InitRankUp( int rankBefore , int rankAfter, int LPMaxbefore , int LPMaxAfter) {
		Off ();

		m_root_rankup.gameObject.SetActive (true);
		m_root_Lp.gameObject.SetActive (true);

		setRank (rankBefore , rankAfter);
		setLPMax (LPMaxbefore , LPMaxAfter);

		m_root_ranklimit.gameObject.SetActive (false);
	}

	public void InitLimit() {
		Off ();

		m_root_ranklimit.gameObject.SetActive (true);
		// Passing the max rank as both values leaves the after number without the prefix.
		setRank (AppUser.RankMax , AppUser.RankMax);

		m_root_rankup.gameObject.SetActive (false);
		m_root_Lp.gameObject.SetActive (false);
	}

	public void In(GameObjectDelegate finishDel) {
		playAnime ("In" , finishDel);
	}

	public void Out(GameObjectDelegate finishDel) {
		playAnime ("Out" , finishDel);
	}
	public void On(){
		playAnime ("On" , null);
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


	private void setRank( int before , int after){

		string afterText;
		
		// A higher after value gets the fixed prefix string before the number; otherwise the bare
		// number is used. For example, 5 to 6 marks the 6, while 10 to 10 does not.
		if( before < after ){
			afterText = "[FF0099FF]" + after;

		}else{
			afterText = "" + after;

		}

		m_labelRank.text = Sys.GetFixedString( m_labelRank , before , afterText );
	}
	/// <summary>
	/// Uses the same rule as setRank, applied to the LP max label.
	/// </summary>
	private void setLPMax( int before , int after){

		string afterText;

		if( before < after ){
			afterText = "[FF0099FF]" + after;

		}else{
			afterText = "" + after;

		}

		m_labelLPMax.text = Sys.GetFixedString( m_labelLPMax , before , afterText );
	}
}
