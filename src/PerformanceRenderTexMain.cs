/*
 * Exposes a scene reference to a render texture panel object.
 */
using UnityEngine;

public class PerformanceRenderTexMain : MonoBehaviour {
    public GameObject panelRenderTexObj;
}
