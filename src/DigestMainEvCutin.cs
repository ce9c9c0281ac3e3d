/*
 * Exposes the cut-in control object for other code to reach.
 */
using UnityEngine;

public class DigestMainEvCutin : MonoBehaviour
{
    public GameObject ctrlCutin;
} // DigestMainEvCutin
