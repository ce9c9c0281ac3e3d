/*
 * Controls the receive-all button. SetUp stores the filter and the click callback and hooks the
 * button; Update enables the button only while the current filter has entries; Enable and Disable
 * show or hide it.
 */
using UnityEngine;

[System.Serializable]
public class PresentMainBtn : PresentMainBase {
    [SerializeField]
    private CommonButton m_all = null;
    private System.Action m_click;
    private PresentMainFilter m_filter;

    public void SetUp(PresentMainFilter filter_, System.Action click_) {
        m_filter = filter_;
        m_click = click_;
        setUp();
    }

    public void Update() {
        // A hidden button is left unchanged, so calling Update while the history tab is shown does
        // nothing.
        if(isActive() == false) { return; }
        if(m_filter.Count > 0) {
            m_all.Enable();
        } else {
            m_all.Disable();
        }
    }

    private void setUp() {
        clickEvent();
    }

    private void clickEvent() {
        // The click callback runs for whatever button state is passed in.
        m_all.SetDelegate((CommonButton.State state_) => {
            if(m_click != null) { m_click(); }
        });
    }

    private bool isActive() {
        return m_all.IsActive;
    }

    public void Enable() {
        m_all.SetActive(true);
    }

    public void Disable() {
        m_all.SetActive(false);
    }
} 
