/*
 * Wraps a label and its colour container. Text can be set directly, from an int or through
 * Sys.GetFixedString, and SetColor both picks a colour index and applies it.
 */
using PrideRia;
using UnityEngine;

public class CommonLabelObject : MonoAutoHierarchy
{
	[SerializeField]
	private UILabel m_label;

	[SerializeField]
	private string m_keyword;

	[SerializeField]
	private UILabelColorContainer m_labelColor;

	protected override void Reset()
	{
		base.Reset();
		// Reset finds the label and colour container automatically only when no keyword is set.
		// With a keyword, the "SetHierarchy" context menu binds the label by that keyword instead.
		if (m_keyword == null || m_keyword == string.Empty)
		{
			setHierarchy(out m_label);
			setHierarchy(out m_labelColor);
		}
	}

	[ContextMenu("SetHierarchy")]
	private void setHierarchy()
	{
		if (m_keyword != string.Empty)
		{
			setHierarchy(out m_label, m_keyword);
		}
		else
		{
			setHierarchy(out m_label);
		}
		setHierarchy(out m_labelColor);
	}

	public void SetLabel(string str)
	{
		m_label.text = str;
	}

	public void SetLabel(int num)
	{
		m_label.text = num.ToString();
	}

	public void SetFixedString(string str)
	{
		m_label.text = Sys.GetFixedString(m_label, str);
	}

	public void SetFixedString(params object[] args)
	{
		m_label.text = Sys.GetFixedString(m_label, args);
	}

	public void SetColor(int index)
	{
		m_labelColor.ApplyColorIndex = index;
		// ApplyColor is called right after the index change so the new colour shows immediately.
		m_labelColor.ApplyColor();
	}
}
