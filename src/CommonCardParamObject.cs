/*
 * Shows three numeric card parameters, each label paired with a colour container, and switches all
 * three between colour indices together.
 */
using PrideRia;
using UnityEngine;
using UnityEngine.Serialization;

public class CommonCardParamObject : MonoAutoHierarchy
{
	[FormerlySerializedAs("m_coNum")]
	[SerializeField]
	private UILabel m_coNum;

	[FormerlySerializedAs("m_coColor")]
	[SerializeField]
	private UILabelColorContainer m_coColor;

	[FormerlySerializedAs("m_acNum")]
	[SerializeField]
	private UILabel m_acNum;

	[FormerlySerializedAs("m_acColor")]
	[SerializeField]
	private UILabelColorContainer m_acColor;

	[FormerlySerializedAs("m_srNum")]
	[SerializeField]
	private UILabel m_srNum;

	[FormerlySerializedAs("m_srColor")]
	[SerializeField]
	private UILabelColorContainer m_srColor;

	protected override void Reset()
	{
		base.Reset();
		setHierarchy(out m_coColor, "01");
		setHierarchy(out m_acColor, "02");
		setHierarchy(out m_srColor, "03");
		// Each label is taken from the same GameObject as its colour container (children "01",
		// "02" and "03"), so a number and its colour always stay on one object.
		m_coNum = m_coColor.GetComponent<UILabel>();
		m_acNum = m_acColor.GetComponent<UILabel>();
		m_srNum = m_srColor.GetComponent<UILabel>();
	}

	public void SetNum(int co, int ac, int sr)
	{
		// Concatenating with string.Empty turns the int into its decimal text.
		m_coNum.text = co + string.Empty;
		m_acNum.text = ac + string.Empty;
		m_srNum.text = sr + string.Empty;
	}

	public void SetBoostColor(bool enabled)
	{
		// Boost on selects colour index 1 and off selects index 0, the same for all three labels.
		int applyColorIndex = (enabled ? 1 : 0);
		m_coColor.ApplyColorIndex = applyColorIndex;
		m_acColor.ApplyColorIndex = applyColorIndex;
		m_srColor.ApplyColorIndex = applyColorIndex;
	}
}
