/*
 * Controls the button set's clickable collider and its In, On, Out and Off animations. Out hides
 * the object when it ends, but Off does not.
 */
using System;
using System.Collections;
using UnityEngine;

public class EtudeCtrlBtnSet : MonoBehaviour
{
    [SerializeField]
    private EtudeAnimatorHelper m_animatorHelper = null;
    [SerializeField]
    private BoxCollider m_collider = null;

    public void SetClick(System.Action action)
    {
        // Assigning onClick replaces any earlier handler, so only the latest action runs. A null
        // action makes clicks do nothing.
        UIEventListener.Get(m_collider.gameObject).onClick = (GameObject go_) =>
        {
            if (action != null)
            {
                action();
            }
        };
    }

    public IEnumerator OnInit()
    {
        yield return true;
    }

    public void In()
    {
        m_animatorHelper.In();
    }

    public void On()
    {
        m_animatorHelper.On();
    }

    public void Out()
    {
        m_animatorHelper.Out();
    }

    public void Off()
    {
        m_animatorHelper.Play("Off");
    }
}
