/*
 * Plays the "On" state of the rank bar mark, which EtudeCtrlGauge triggers as its win effect.
 */
using UnityEngine;

/// <summary>
/// 順位バーマーク操作
/// </summary>
public class EtudeCtrlBordMark : MonoBehaviour
{
    [SerializeField]
    private EtudeAnimatorHelper m_animatorHelper = null;

    public void On()
    {
        m_animatorHelper.On();
    }
}
