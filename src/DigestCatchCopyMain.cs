/*
 * Holds four catch-copy labels: an effect label and a plain label, each with its Sdw counterpart.
 */
using UnityEngine;

public class DigestCatchCopyMain : MonoBehaviour {
  public UILabel labelFxCatchCopy;
  public UILabel labelFxCatchCopySdw;
  public UILabel labelCatchCopy;
  public UILabel labelCatchCopySdw;
}
