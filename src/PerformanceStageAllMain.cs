/*
 * Exposes scene references for the stage's scale control and linked objects.
 */
using UnityEngine;

public class PerformanceStageAllMain : MonoBehaviour {
    public GameObject ctrlScaleObj;
    public GameObject linkSdChrObj;
    public GameObject linkObj;
}
