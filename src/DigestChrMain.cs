/*
 * Holds a character texture and its shadow texture, both assigned in the inspector.
 */
using UnityEngine;

public class DigestChrMain : MonoBehaviour {
	public UITexture imgChr;
  public UITexture imgChrShadow;
}
