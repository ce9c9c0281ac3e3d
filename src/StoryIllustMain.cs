using UnityEngine;

/// <summary>
/// イラスト
/// </summary>
public class StoryIllustMain : MonoBehaviour
{
	// Renderer
	public SpriteRenderer spriteRenderer;

	// テクスチャ
	public SpriteTexture spriteTexture;

	// フィルター用
	public SpriteRenderer spriteRendererFilter;
}
