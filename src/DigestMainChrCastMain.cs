using UnityEngine;

/// <summary>
/// Cast labels with their shadow copies.
/// </summary>
public class DigestMainChrCastMain : MonoBehaviour {
  public UILabel labelCast;
  public UILabel labelCastSdw;
  public UILabel labelCastDescription;
  public UILabel labelCastDescriptionsdw;
}
