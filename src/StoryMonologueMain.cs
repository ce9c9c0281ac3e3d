/*
 * Holds references to two monologue label base objects and a monologue UITable.
 */
using UnityEngine;

public class StoryMonologueMain : MonoBehaviour
{
    public GameObject labelMonologueBase01;
    public GameObject labelMonologueBase02;
    public UITable monologueTable;
}
