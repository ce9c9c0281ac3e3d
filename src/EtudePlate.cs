/*
 * Shows a text caption on a serialized UILabel.
 */
using UnityEngine;

#pragma warning disable 1591

public class EtudePlate : MonoBehaviour
{
    [SerializeField]
    private UILabel m_label;

    /// <summary>
    /// Overwrites the label text on each call.
    /// </summary>
    public void SetLabel(string label)
    {
        m_label.text = label;
    }
}

#pragma warning restore 1591
