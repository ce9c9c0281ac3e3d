/*
 * Component that only stores three GameObject references, with no behavior of its own.
 */
using UnityEngine;


public class ScoutNGUIItem : MonoBehaviour
{
    public GameObject ctrlCard;
    public GameObject imgCard;
    public GameObject plusMark;
}
