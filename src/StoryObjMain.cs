/*
 * Groups a story object's SpriteRenderer, SpriteTexture and StoryTweenPlayer references on one
 * component.
 */
using UnityEngine;

public class StoryObjMain : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;
    public SpriteTexture spriteTexture;
    public StoryTweenPlayer storyTweenPlayer;
}
