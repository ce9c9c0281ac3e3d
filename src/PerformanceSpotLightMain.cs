/*
 * Exposes a scene reference to the spot light's position control object.
 */
using UnityEngine;

public class PerformanceSpotLightMain : MonoBehaviour {
    public GameObject ctrlPosObj;
}
