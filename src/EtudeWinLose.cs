/*
 * Sets an image on a serialized UITexture and text on a UILabel, each through its own setter, with
 * no required order between them.
 */
using UnityEngine;

#pragma warning disable 1591

public class EtudeWinLose : MonoBehaviour
{
    [SerializeField]
    private UITexture m_texture;

    [SerializeField]
    private UILabel m_label;

    public void SetTexture(Texture texture)
    {
        m_texture.mainTexture = texture;
    }

    public void SetLabel(string label)
    {
        m_label.text = label;
    }
}

#pragma warning restore 1591
