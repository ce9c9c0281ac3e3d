/*
 * Holds the road and background animator objects for the level-up staging.
 */
using UnityEngine;

public class MemberStagingLevelUpBg : MonoBehaviour
{
    public GameObject ctrlRoad;    //背景
    public GameObject ctrlBg;

    void Start ()
    {
	
	}

    void Update ()
    {
	
	}
}
