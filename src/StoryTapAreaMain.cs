/*
 * Holds a single reference to the story screen's tap area GameObject.
 */
using UnityEngine;

public class StoryTapAreaMain : MonoBehaviour
{
    public GameObject tapArea;
}
