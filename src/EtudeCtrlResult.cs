using UnityEngine;

/// <summary>
/// Plays the result panel's entry animation.
/// </summary>
public class EtudeCtrlResult : MonoBehaviour {

	//==============================================================
	// serialize variable

	[SerializeField]
	private EtudeAnimatorHelper m_animatorHelper;

	//==============================================================
	// funciton

	/// <summary>
	/// In.
	/// </summary>
	/// <param name="finishDel">Finish del.</param>
	/// <param name="updateDel">Update del.</param>
	public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null) {
		m_animatorHelper.In(finishDel, updateDel);
	}
}
