/*
 * Inspector holder that exposes a BoxCollider for use as a tap area.
 */
using UnityEngine;

public class ScoutMainTapArea : MonoBehaviour
{
	public BoxCollider Collider;
}
