/*
 * Plays the full-score flower's In state when the overflow bar fills, or its On state when a skip
 * shows the end result.
 */
using UnityEngine;

public class EtudeCtrlFlowerL : MonoBehaviour
{
    [SerializeField]
    EtudeAnimatorHelper m_animatorHelper = null;

    public void In()
    {
        m_animatorHelper.In();
    }

    public void On()
    {
        m_animatorHelper.On();
    }
}
