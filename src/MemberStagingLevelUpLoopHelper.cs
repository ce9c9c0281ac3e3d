/*
 * Plays an Animator state on layer 0 and, through m_proc, which Update advances, checks each frame
 * whether it has looped enough. Once it has, it stops and hands this GameObject to the stored
 * finish callback.
 */
using UnityEngine;

public class MemberStagingLevelUpLoopHelper : MonoBehaviour
{
	private GameObjectDelegate m_finishDel;
	private float m_loopCount;
	private string m_animName;

	private Procedure m_proc = new Procedure();

	public Animator Animator{ get; set; }

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		m_proc.Update ();
	}

	public void Stop()
	{
		Animator.SetLayerWeight (0, 0.0f);

		m_proc.Func = null;
		m_finishDel = null;
	}

	/// <summary>
	/// Returns the helper already on go, or adds one bound to go's Animator. Returns null when go
	/// has no Animator.
	/// </summary>
	public MemberStagingLevelUpLoopHelper Get(GameObject go)
	{
		MemberStagingLevelUpLoopHelper retObject = go.GetComponent<MemberStagingLevelUpLoopHelper> ();
		if (retObject == null) {
			Animator animator = go.GetComponent<Animator>();
			if(animator == null) {
				return null;
			}
			retObject = go.AddComponent<MemberStagingLevelUpLoopHelper> ();
			retObject.Animator = animator;
		}

		return retObject;
	}

	public void Play(string stateName, float loopCount, GameObjectDelegate finishDel = null)
	{
		m_animName = stateName;
		m_loopCount = loopCount;
		
		Animator.SetLayerWeight (0, 1.0f);
		Animator.Play (stateName, 0, 0.0f);
		// A null finishDel keeps whatever callback an earlier Play stored.
		if (finishDel != null) {
			m_finishDel = finishDel;
		}
		m_proc.Func = procPlay;
	}

	private void procPlay()
	{
		AnimatorStateInfo info = Animator.GetCurrentAnimatorStateInfo (0);
		// The integer part of normalizedTime counts completed loops, so a loopCount of 2 fires
		// after two full plays.
		if (info.IsName (m_animName) && info.normalizedTime >= m_loopCount) 
		{
			// Copied first because Stop clears m_finishDel.
			var finishDel = m_finishDel;

			Stop ();
			if(finishDel != null)
			{
				finishDel(this.gameObject);
			}
		}
	}
}
