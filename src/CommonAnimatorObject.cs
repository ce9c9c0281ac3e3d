/*
 * Plays named Animator clips through a cached AnimatorHelper, and calls AppUICollider.On before
 * each clip and, when asked, AppUICollider.Off afterwards. Every public entry goes through play.
 * play can reactivate the object, stops any clip still running, stores the collider flag and
 * finish callback, and passes onFinish to the helper. onFinish then releases the collider and runs
 * the stored callback. SetActiveScale hides the object by scaling it to zero and remembers the
 * scale it had before.
 */
using UnityEngine;

[System.Serializable]
public class CommonAnimatorObject : MonoAutoHierarchy
{
	[UnityEngine.Serialization.FormerlySerializedAsAttribute("m_anime")]
	[UnityEngine.SerializeField]
	private Animator m_anime;

	private AnimatorHelper m_animeHelper;

	private System.Action m_finishDel;

	private bool m_colliderOff;

	private Vector3 m_defaultLocalScale = Vector3.zero;

	protected string anim_in = "In";

	protected string anim_out = "Out";

	protected string anim_on = "On";

	protected string anim_off = "Off";

	/// <summary>
	/// Uses an Animator on this GameObject when there is one; otherwise it searches the hierarchy
	/// for one under "Ctrl".
	/// </summary>
	protected override void Reset()
	{
		base.Reset();
		Animator component = base.gameObject.GetComponent<Animator>();
		if (component != null)
		{
			m_anime = component;
		}
		else
		{
			this.setHierarchy<Animator>(out m_anime, "Ctrl", false);
		}
	}

	/// <summary>
	/// The helper is built from m_anime on first access and then kept, so assigning a different
	/// Animator later does not reach it.
	/// </summary>
	public AnimatorHelper Anime
	{
		get
		{
			if (m_animeHelper == null)
			{
				m_animeHelper = AnimatorHelper.Get(m_anime);
			}
			return m_animeHelper;
		}
	}

	public void In(System.Action finishDel = null, bool colliderOff = true)
	{
		play(finishDel, anim_in, colliderOff);
	}

	public void Out(System.Action finishDel = null, bool colliderOff = true)
	{
		play(finishDel, anim_out, colliderOff);
	}

	public void On(System.Action finishDel = null, bool colliderOff = true)
	{
		play(finishDel, anim_on, colliderOff);
	}

	public void Off(System.Action finishDel = null, bool colliderOff = true)
	{
		play(finishDel, anim_off, colliderOff);
	}

	/// <summary>
	/// The zero check stops a second hide from overwriting the remembered scale. For example, scale
	/// (1,1,1) hidden twice still restores to (1,1,1). Showing before any hide leaves the scale
	/// unchanged.
	/// </summary>
	public void SetActiveScale(bool enable)
	{
		if (enable)
		{
			if (m_defaultLocalScale != Vector3.zero)
			{
				base.transform.localScale = m_defaultLocalScale;
			}
		}
		else
		{
			if (base.transform.localScale != Vector3.zero)
			{
				m_defaultLocalScale = base.transform.localScale;
			}
			base.transform.localScale = Vector3.zero;
		}
	}

	public void Play(System.Action finishDel, string animeName, bool colliderOff = true)
	{
		play(finishDel, animeName, colliderOff);
	}

	private void play(System.Action finishDel, string animeName, bool colliderOff = true)
	{
		// Only the In and On clip names bring back an inactive object; Out, Off and custom names
		// play on it as it is.
		bool flag = animeName == anim_in || animeName == anim_on;
		bool flag2 = !base.gameObject.activeInHierarchy;
		if (flag && flag2)
		{
			base.gameObject.SetActive(true);
		}
		// An interrupted clip has its collider released here using its own flag, before
		// m_colliderOff and m_finishDel are overwritten for the new clip.
		if (Anime.IsPlay)
		{
			Anime.Stop();
			if (m_colliderOff)
			{
				AppUICollider.Off();
			}
		}
		m_colliderOff = colliderOff;
		AppUICollider.On();
		m_finishDel = finishDel;
		Anime.Play(animeName, new GameObjectDelegate(onFinish), null);
	}

	/// <summary>
	/// Helper callback for the end of a clip; it reads the flag and callback stored by the most
	/// recent play.
	/// </summary>
	private void onFinish(GameObject go)
	{
		if (m_colliderOff)
		{
			AppUICollider.Off();
		}
		if (m_finishDel != null)
		{
			m_finishDel();
		}
	}
}
