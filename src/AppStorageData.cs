/*
 * A Unity asset that stores one path string.
 */
using UnityEngine;

public class AppStorageData : ScriptableObject
{
    public string path;
}
