/*
 * Shows the unlock message, the experience as "current/need", and a gauge filled by their ratio.
 */
using UnityEngine;

/// <summary>
/// 解放条件ダイアログの中身。本文と、解放に要る経験値までのゲージ
/// </summary>
public class DialogContMStoryOpen : MonoBehaviour
{
	[SerializeField] private UILabel m_label = null;
	[SerializeField] private UILabel m_labelExp = null;
	[SerializeField] private UISprite m_gauge = null;

	public void Init(string message, long currentExp, long needExp)
	{
		m_label.text = message;
		m_labelExp.text = currentExp + "/" + needExp;
		// Clamped to 0..1, so 150/100 fills the gauge fully.
		m_gauge.fillAmount = Mathf.Clamp01((float)currentExp / needExp);
	}
}
