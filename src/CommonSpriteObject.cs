/*
 * Wraps one sprite and sets its fill amount, its sprite name, or a name built from a format
 * string.
 */
using UnityEngine;

public class CommonSpriteObject : MonoAutoHierarchy
{
	[SerializeField]
	private UISprite m_sprite;

	[SerializeField]
	private string m_keyword;

	[SerializeField]
	private string m_spriteNameBase;

	protected override void Reset()
	{
		base.Reset();
		// Reset binds the sprite automatically only without a keyword. With a keyword, the
		// "SetHierarchy" context menu binds it by that keyword.
		if (m_keyword == null || m_keyword == string.Empty)
		{
			setHierarchy(out m_sprite);
		}
	}

	[ContextMenu("SetHierarchy")]
	private void setHierarchy()
	{
		if (m_keyword != string.Empty)
		{
			setHierarchy(out m_sprite, m_keyword);
		}
		else
		{
			setHierarchy(out m_sprite);
		}
	}

	public void SetFillAmount(float fillAmount)
	{
		m_sprite.fillAmount = fillAmount;
	}

	public void SetSprite(string spriteName)
	{
		m_sprite.spriteName = spriteName;
	}

	public void SetSpriteInt(int sprite_int)
	{
		// m_spriteNameBase is a format string. For example, "Base_{0}" with 3 gives "Base_3".
		m_sprite.spriteName = string.Format(m_spriteNameBase, sprite_int);
	}
}
