/*
 * Pairs a name with a Unity object reference.
 */
using UnityEngine;
using System;

public class AppAssetObject
{
    public string name;
    public UnityEngine.Object obj;
    /// <summary>
    /// Sets only the name; obj stays null until assigned.
    /// </summary>
    public AppAssetObject(string _name)
    {
        name = _name;
    }
}
