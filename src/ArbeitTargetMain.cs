using UnityEngine;

/// <summary>
/// アルバイトターゲット.
/// </summary>
public class ArbeitTargetMain : MonoBehaviour
{
	/// <summary>
	/// 表示用Sprite.
	/// </summary>
	public UISprite uiBaseSprite;

	/// <summary>
	/// Sets the name of the sprite.
	/// </summary>
	/// <param name="spriteName_">Sprite name.</param>
	public void SetSpriteName(string spriteName_)
	{
		uiBaseSprite.spriteName = spriteName_;
	}

	/// <summary>
	/// Sets the name of the sprite.
	/// </summary>
	/// <param name="idx_">色Id.</param>
	public void SetSpriteName(int idx_)
	{
		// Pads to two digits, so idx 3 selects sprite "Target03" and 12 selects "Target12".
		uiBaseSprite.spriteName = string.Format("Target{0:00}", idx_);
	}
}
