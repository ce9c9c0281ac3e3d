using UnityEngine;

/// <summary>
/// Text 表示
/// </summary>
public class ShowLabelScript : MonoBehaviour
{
	/// <summary>
	/// Holds inspector-assigned label and widget references; no logic here.
	/// </summary>
	public UILabel label;
	public UIWidget widget;
}
