/*
 * Holds the name, cast and cast description labels, each paired with an Sdw counterpart, for
 * inspector wiring.
 */
using UnityEngine;

public class DigestChrNameMain : MonoBehaviour {
  public UILabel labelName;
  public UILabel labelNameSdw;
  public UILabel labelCast;
  public UILabel labelCastSdw;
  public UILabel labelCastDescription;
  public UILabel labelCastDescriptionSdw;
}
