using System.Collections;

using UnityEngine;

/// <summary>
/// Title panel for the link skills; every transition only forwards to the animator helper along
/// with the caller's callbacks.
/// </summary>
public class EtudeLinkSkillTitle : MonoBehaviour {

	//==============================================================
	// serialize variable

	[SerializeField]
	private EtudeAnimatorHelper m_animatorHelper;

	//==============================================================
	// function

	/// <summary>
	/// OnInit.
	/// </summary>
	public IEnumerator OnInit() {
		yield return true;
	}

	/// <summary>
	/// In.
	/// </summary>
	/// <param name="finishDel">Finish del.</param>
	/// <param name="updateDel">Update del.</param>
	public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null) {
		m_animatorHelper.In(finishDel, updateDel);
	}

	/// <summary>
	/// On.
	/// </summary>
	/// <param name="finishDel">Finish del.</param>
	/// <param name="updateDel">Update del.</param>
	public void On(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null) {
		m_animatorHelper.On(finishDel, updateDel);
	}

	/// <summary>
	/// Out.
	/// </summary>
	/// <param name="finishDel">Finish del.</param>
	/// <param name="updateDel">Update del.</param>
	public void Out(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null) {
		m_animatorHelper.Out(finishDel, updateDel);
	}

	/// <summary>
	/// Off.
	/// </summary>
	/// <param name="finishDel">Finish del.</param>
	/// <param name="updateDel">Update del.</param>
	public void Off(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null) {
		// Off has no helper shortcut, so the state is played by name.
		m_animatorHelper.Play("Off", finishDel, updateDel);
	}
}
