/*
 * Wraps one Animator with named In, On and Out transitions that all go through Play. Play starts
 * the named state through AnimatorHelper with an optional finish callback and an optional
 * per-update callback. Out also deactivates this GameObject when its animation finishes, then
 * forwards to the caller's callback.
 */
using UnityEngine;

public class DigestMainAnimator : MonoBehaviour
{
	/// --------------------------------------------------------------
	/// <summary>
	/// アニメーター.
	/// </summary>
	/// --------------------------------------------------------------
    [SerializeField]
    private Animator m_animator;

	#region common function.

	/// --------------------------------------------------------------
	/// <summary>
	/// イン.
	/// </summary>
	/// <param name="finishDel">Finish det.</param>
	/// --------------------------------------------------------------
    public void In(GameObjectDelegate finishDel=null, GameObjectDelegate updateDel=null)
    {
        Play( "In", finishDel, updateDel );
    }

	/// --------------------------------------------------------------
	/// <summary>
	/// オン.
	/// </summary>
	/// <param name="finishDel">Finish det.</param>
	/// --------------------------------------------------------------
    public void On(GameObjectDelegate finishDel=null, GameObjectDelegate updateDel=null)
    {
        Play( "On", finishDel, updateDel );
    }

	/// --------------------------------------------------------------
	/// <summary>
	/// アウト.
	/// </summary>
	/// <param name="finDel">Fin det.</param>
	/// --------------------------------------------------------------
    public void Out(GameObjectDelegate finDel=null, GameObjectDelegate updateDel=null)
    {
        // The wrapper calls SetActive(false) first, so the object is already inactive when finDel
        // runs, and finDel receives the same GameObject argument the wrapper was given.
        GameObjectDelegate endDel = (go)=>{ 
            gameObject.SetActive(false);
            if( finDel != null ){
                finDel(go);
            }
        };
        Play( "Out", endDel, updateDel );
    }

	/// --------------------------------------------------------------
	/// <summary>
	/// Play the specified animeName, finDel and updateDel.
	/// </summary>
	/// <param name="animeName">Anime name.</param>
	/// <param name="finDel">Fin det.</param>
	/// <param name="updateDel">Update det.</param>
	/// --------------------------------------------------------------
    public void Play(string animeName, GameObjectDelegate finDel=null, GameObjectDelegate updateDel=null)
    {
        // Stop runs before every Play, so each new request first halts whatever the helper is
        // currently playing on this animator.
        AnimatorHelper.Get(m_animator).Stop();
        AnimatorHelper.Get(m_animator).Play( animeName, finDel, updateDel );
    }


	#endregion common function.



}
