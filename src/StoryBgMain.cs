/*
 * Loads the texture named by BgPath into the sprite texture at most once, clears the texture when
 * the path is empty, and Release returns a loaded texture to the resource manager.
 */
using UnityEngine;

public class StoryBgMain : MonoBehaviour {
	public UnityEngine.SpriteRenderer spriteRenderer;
	public SpriteTexture spriteTexture;
    public StoryTweenPlayer storyTweenPlayer;

	public string BgPath { get; set; }

	public void SetTextrue()
	{
		// BgPath must be set before this call; reading Length on null throws.
		if (this.BgPath.Length > 0)
		{
			if (this.spriteTexture.Texture == null)
			{
				// 画像が設定されてなかったら.
				this.spriteTexture.Texture = AppResourceManager.Load<Texture>(this.BgPath, "StoryMain");
			}
		}
		else
		{
			this.spriteTexture.Texture = null;
		}
	}

    public void Release()
    {
        if(this.spriteTexture.Texture != null)
        {
            AppResourceManager.Release(this.spriteTexture.Texture, "StoryMain");
        }
    }
}
