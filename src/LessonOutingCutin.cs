/*
 * Holds one public GameObject, ctrlCutin, for other components to read.
 */
using UnityEngine;

public class LessonOutingCutin : MonoBehaviour
{
    public GameObject ctrlCutin;
}
