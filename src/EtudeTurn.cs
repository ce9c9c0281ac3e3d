/*
 * Sets the text of two serialized labels, one for the team and one for the act, each through its
 * own setter.
 */
using UnityEngine;

#pragma warning disable 1591

public class EtudeTurn : MonoBehaviour
{
    [SerializeField]
    private UILabel m_labelTeam;

    [SerializeField]
    private UILabel m_labelAct;

    public void SetLabelAct(string label)
    {
        m_labelAct.text = label;
    }

    public void SetLabelTeam(string label)
    {
        m_labelTeam.text = label;
    }
}

#pragma warning restore 1591
