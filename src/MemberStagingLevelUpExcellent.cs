/*
 * Holds the Excellent result animator object for the level-up staging.
 */
using UnityEngine;

public class MemberStagingLevelUpExcellent : MonoBehaviour
{
    public GameObject ctrlExcellent;    //Excellent

    void Start ()
    {
	
	}

    void Update ()
    {
	
	}
}
