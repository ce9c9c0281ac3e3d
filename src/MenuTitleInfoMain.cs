/*
 * Holds the texture and three labels of a menu frame's title area for other code to set.
 */
using UnityEngine;

/// <summary>
/// MenuTitleInfoMain.cs
/// 外枠タイトルの情報
/// </summary>
public class MenuTitleInfoMain : MonoBehaviour {

	public UITexture titleTexture;

	public UILabel titleLabel;
	public UILabel rewardLabel;
	public UILabel explainLabel;
}
