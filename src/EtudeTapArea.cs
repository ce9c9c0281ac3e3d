/*
 * Runs a callback when the object of a serialized box collider is tapped, through UIEventListener.
 */
using UnityEngine;

#pragma warning disable 1591

public class EtudeTapArea : MonoBehaviour
{
    [SerializeField]
    private BoxCollider m_collider;

    public void SetClick(System.Action action)
    {
        // This assigns onClick rather than adding to it, so each call replaces the previous
        // handler; a null action makes taps do nothing.
        UIEventListener.Get(m_collider.gameObject).onClick = (go) =>
        {
            if (action != null)
                action();
        };
    }
}

#pragma warning restore 1591
