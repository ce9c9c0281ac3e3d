/*
 * Starts the "Loop" state of the gauge glow, which EtudeMain plays when the overflow bar begins to
 * fill or when a skip shows it.
 */
using UnityEngine;

/// <summary>
/// ゲージの輝きアニメーション操作
/// </summary>
public class EtudeCtrlMankaiGauge : MonoBehaviour
{
    [SerializeField]
    private EtudeAnimatorHelper m_animatorHelper = null;

    public void In()
    {
        m_animatorHelper.Play("Loop");
    }
}
