/*
 * Exposes three public GameObject references, assignable in the Unity Inspector, and has no
 * behaviour of its own.
 */
using UnityEngine;

public class RenderSpotLightMain : MonoBehaviour
{
	public GameObject	ctrlLightA1;
	public GameObject	ctrlLightA2;
	public GameObject	ctrlLightB;
}
