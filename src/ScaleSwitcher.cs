/*
 * Applies a preset scale picked by index; Z becomes 0 through the Vector2 conversion.
 */
using UnityEngine;
public class ScaleSwitcher : MonoBehaviour {
	[SerializeField]
	private Vector2[] m_vecs; // インデックスごとのスケール値

	public void SwitchScale(int index) {
		transform.localScale = m_vecs[index];
	}
}
