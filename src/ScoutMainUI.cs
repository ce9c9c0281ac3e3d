/*
 * Inspector references to a button-set Animator and a skip button object.
 */
using UnityEngine;

public class ScoutMainUI : MonoBehaviour
{
	public Animator ctrlBtnSet;

	public GameObject btnSkip;
}
