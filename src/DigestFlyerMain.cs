/*
 * Exposes the skinned mesh renderer of a flyer model, assigned in the inspector.
 */
using UnityEngine;

public class DigestFlyerMain : MonoBehaviour {
  public SkinnedMeshRenderer flyerModel;
}
