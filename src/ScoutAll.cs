/*
 * Holds one inspector-assigned GameObject reference, ctrlScale, and defines no behaviour.
 */
using UnityEngine;

public class ScoutAll : MonoBehaviour {

	public GameObject	ctrlScale;

}
