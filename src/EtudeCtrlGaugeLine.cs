/*
 * One set of bonus step animations. EtudeCtrlGauge shows one set per step index and plays the
 * entry for a threshold number, which must be within the array.
 */
using UnityEngine;

public class EtudeCtrlGaugeLine : MonoBehaviour
{
    [SerializeField]
    private EtudeAnimatorHelper[] m_animatorHelperlist = null;

    public void SetActive(bool enable)
    {
        gameObject.SetActive(enable);
    }

    public void In(int index)
    {
        m_animatorHelperlist[index].In();
    }

    public void On(int index)
    {
        m_animatorHelperlist[index].On();
    }
}
