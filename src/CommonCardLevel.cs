/*
 * Shows a card level number in the "Num" label and toggles the "Max" sprite. Both are found by
 * child name on Reset.
 */
using UnityEngine;

public class CommonCardLevel : MonoAutoHierarchy
{
	[SerializeField]
	private UILabel m_label_num;

	[SerializeField]
	private UISprite m_sprite_max;

	protected override void Reset()
	{
		base.Reset();
		setHierarchy(out m_label_num, "Num");
		setHierarchy(out m_sprite_max, "Max");
	}

	public void SetLabel(int level_num)
	{
		SetLabel(level_num.ToString());
	}

	public void SetLabel(string level_num)
	{
		m_label_num.text = level_num;
	}

	public void EnableMax(bool enable)
	{
		m_sprite_max.enabled = enable;
	}
}
