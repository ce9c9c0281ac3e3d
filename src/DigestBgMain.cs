/*
 * Exposes one SpriteTexture reference for a background, assigned in the inspector.
 */
using UnityEngine;

public class DigestBgMain : MonoBehaviour {
  public SpriteTexture spriteTexture;
}
