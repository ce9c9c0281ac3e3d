/*
 * Toggles the lead and guest icons, then has the table lay out its children again so the icons are
 * placed to match their new active states.
 */
using UnityEngine;

public class EtudeCtrlIcon : MonoBehaviour
{
    [SerializeField]
    private UITable m_ctrlIcon = null;
    [SerializeField]
    private GameObject m_ctrlLeadIcon = null;
    [SerializeField]
    private GameObject m_ctrlGuestIcon = null;

    public void SetActiveIcon(bool enableLead, bool enableGuest)
    {
        m_ctrlLeadIcon.SetActive(enableLead);
        m_ctrlGuestIcon.SetActive(enableGuest);
        m_ctrlIcon.Reposition();
    }
}
