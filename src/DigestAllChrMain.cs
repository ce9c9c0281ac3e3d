/*
 * Holds five inspector-assigned character texture slots and has no behavior of its own.
 */
using UnityEngine;

public class DigestAllChrMain : MonoBehaviour {
	public UITexture imgChr01;
  public UITexture imgChr02;
  public UITexture imgChr03;
  public UITexture imgChr04;
  public UITexture imgChr05;
}
