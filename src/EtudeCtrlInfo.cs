using UnityEngine;

/// <summary>
/// A single note line in the result panel, such as a boost or coefficient note.
/// </summary>
public class EtudeCtrlInfo : MonoBehaviour {
	//==============================================================
	// serialize variable

	[SerializeField]
	private UILabel m_label;
	
	//==============================================================
	// function

	/// <summary>
	/// SetActive.
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void SetActive(bool enable) {
		gameObject.SetActive(enable);
	}

	/// <summary>
	/// SetLabel.
	/// </summary>
	/// <param name="laebl">Laebl.</param>
	public void SetLabel(string laebl) {
		m_label.text = laebl;
	}
}
