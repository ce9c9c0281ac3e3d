/*
 * Holds public GameObject and Animator fields; it has no behaviour.
 */
using UnityEngine;

public class EmoIconScript : MonoBehaviour
{
	public GameObject ctrlFukiBaseObj;
	public Animator ctrlFukiBaseAnimator;
}
