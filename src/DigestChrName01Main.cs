/*
 * Holds two TextFxNGUI name labels: the main one and its Sdw counterpart.
 */
using UnityEngine;

public class DigestChrName01Main : MonoBehaviour {
  public TextFx.TextFxNGUI labelFxName;
  public TextFx.TextFxNGUI labelFxNameSdw;
}
