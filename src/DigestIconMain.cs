/*
 * Exposes one NGUI sprite for other code to set.
 */
using UnityEngine;

public class DigestIconMain : MonoBehaviour
{
    public UISprite sprite;

} // DigestIconMain
