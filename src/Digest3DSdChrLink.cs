/*
 * Holds the scene object that DigestMain uses as the parent for each spawned SD character model.
 */
using UnityEngine;

public class Digest3DSdChrLink : MonoBehaviour {

    public GameObject SdChrBase;


}
