using UnityEngine;

/// <summary>
/// フィルター
/// </summary>
public class StoryFilterMain : MonoBehaviour
{
	// UIWidget
	public UIWidget filterUIWidget;

	// UISprite
	public UISprite filterUISprite;

	// BoxCollider
	public BoxCollider filterBoxCollider;
}
