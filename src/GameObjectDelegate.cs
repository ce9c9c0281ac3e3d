/*
 * Callback type that takes a single GameObject and returns nothing.
 */
using UnityEngine;

public delegate void GameObjectDelegate( GameObject go );
