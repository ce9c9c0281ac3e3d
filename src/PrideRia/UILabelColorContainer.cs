/*
 * Copies a chosen color preset onto the UILabel on the same GameObject, setting its gradient top
 * and bottom, effect color and tint. Update reapplies only when ApplyColorIndex differs from the
 * last applied index.
 */
using UnityEngine;

namespace PrideRia
{
public class UILabelColorContainer : MonoBehaviour
{
	[System.Serializable]
	public class UILabelColors
	{
		public enum enKind
		{
			GradientTop,
			GradientBottom,
			Effect,
			Tint,

			Max,
		}
		
		public string		Brief		= "";
		/// <summary>
		/// Indexed by enKind, so Max sizes it to four entries.
		/// </summary>
		public Color[]		Colors		= new Color[(int)enKind.Max];
	}

	public UILabelColors[]	UILabelColor		= null;
	public int				ApplyColorIndex		= 0;
	/// <summary>
	/// Starting at -1, which matches no index, makes the first check apply the preset.
	/// </summary>
	private int				m_applyColorIndexPrev = -1;

	/* initialise
	------------------------------------------------------------ */
	private void OnEnable()
	{
		this.Update();
	}
	
	/* start
	------------------------------------------------------------ */
	private void Start()
	{
		this.ApplyColor();
		this.m_applyColorIndexPrev = ApplyColorIndex;
	}

	/* update function
	------------------------------------------------------------ */
	private void Update()
	{
		if (this.m_applyColorIndexPrev != this.ApplyColorIndex)
		{
			this.ApplyColor();
			this.m_applyColorIndexPrev = ApplyColorIndex;
		}
	}
	
	/* ApplyColor / color change
	------------------------------------------------------------ */
	public void ApplyColor()
	{
		// An out-of-range index leaves the label unchanged. Callers still record it as applied, so
		// it is not retried until the index changes again.
		if (ApplyColorIndex >= 0 && ApplyColorIndex < UILabelColor.Length)
		{
			UILabel uiLabel = this.gameObject.GetComponent<UILabel>();
			uiLabel.gradientTop = UILabelColor[ApplyColorIndex].Colors[(int)UILabelColors.enKind.GradientTop];
			uiLabel.gradientBottom = UILabelColor[ApplyColorIndex].Colors[(int)UILabelColors.enKind.GradientBottom];
			uiLabel.effectColor = UILabelColor[ApplyColorIndex].Colors[(int)UILabelColors.enKind.Effect];
			uiLabel.color = UILabelColor[ApplyColorIndex].Colors[(int)UILabelColors.enKind.Tint];
		}
	}
}
} // namespace
