/*
 * Tracks which of the two tabs, box or history, is current, and calls the matching callback only
 * when the user switches to the other tab.
 */
using System;
using PrideRia;
using UnityEngine;

[Serializable]
public class PresentMainTab : PresentMainBase
{
    public enum Tab
    {
        Box, 
        History,
    }

    [SerializeField] CommonTab m_tab;
    /// <summary>
    /// Defaults to Box, so a Box click before TabBox or TabHistory is ignored.
    /// </summary>
    Tab m_current;

    //------------------------------------------
    public CommonTabButton Box => m_tab.Button[0];
    public CommonTabButton History => m_tab.Button[1];


    public void SetUp(Action clickBox_ , Action clickHistory_ )
    {
        Box.SetDelegate(
            delegate
            {
                if( m_current == Tab.Box ) return;
                m_current = Tab.Box;
                clickBox_?.Invoke();
            }
        );
        
        History.SetDelegate(
            delegate
            {
                if( m_current == Tab.History ) return;
                m_current = Tab.History;
                clickHistory_?.Invoke();
            }
        );
    }

    public void TabBox()
    {
        // Sets the state and selects the button without invoking the SetUp callbacks.
        m_current = Tab.Box;
        m_tab.SelectOneButton(0);
    }

    public void TabHistory()
    {
        m_current = Tab.History;
        m_tab.SelectOneButton(1);
    }
}
