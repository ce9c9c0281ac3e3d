/*
 * Holds the serif label references: a shadow label, a dummy label pair, and a TextFxNGUI pair with
 * Sdw counterparts.
 */
using UnityEngine;

public class DigestChrSerifMain : MonoBehaviour {
  public UILabel labelSerifShadow;
  public UILabel labelSerifDummy;
  public UILabel labelSerifDummySdw;
  public TextFx.TextFxNGUI labelFxSerif;
  public TextFx.TextFxNGUI labelFxSerifSdw;
}
