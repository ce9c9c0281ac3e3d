/*
 * Shows a fill bar by setting its sprite's fill amount to the given ratio of current to maximum
 * points.
 */
using UnityEngine;

public class EtudeGauge : MonoBehaviour
{
    [SerializeField]
    private UISprite m_sprite = null;

    public void SetGauge(float gauge)
    {
        m_sprite.fillAmount = gauge;
    }
}
