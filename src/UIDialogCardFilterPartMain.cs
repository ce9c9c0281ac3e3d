/*
 * Runs the part filter row, whose buttons carry act numbers plus an All button. Setup hides
 * buttons past the highest act, and only the shown ones get delegates and count in Check_state.
 * Presses and the initial All-alone state follow the same rules as the other filter rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public class UIDialogCardFilterPartMain : MonoAutoHierarchy
{
    [FormerlySerializedAs("m_buttonArray")]
    [SerializeField]
    private UIDialogCardFilterTypePartButton[] m_buttonArray;

    private UIDialogCardFilterTypePartButton m_allButton;
    private List<UIDialogCardFilterTypePartButton> m_onButtonList = new List<UIDialogCardFilterTypePartButton>();

    protected override void Reset()
    {
        base.Reset();

        setHierarchyArray( out m_buttonArray );
    }

    public List<UIDialogCardFilterTypePartButton> OnButtonList
    {
        get { return m_onButtonList; }
    }

    public void Setup( int MaxActNum )
    {
        var actNum = MaxActNum;

        var len = m_buttonArray.Length;
        for ( var i = 0; i < len; i ++ )
        {
            var button = m_buttonArray[i];
            // A hidden button, All included if its ActNum is too high, is skipped before delegate
            // wiring and before it can become m_allButton.
            if ( button.ActNum > actNum ) { button.gameObject.SetActive( false ); continue; }
            button.gameObject.SetActive( true );

            if ( button.IsAll ) m_allButton = button;

            Action<CommonSortButton.State> Dele = ( State ) =>
            {
                switch ( State )
                {
                    case CommonSortButton.State.SelectOff: // Off
                        press_off( button );
                        break;
                    case CommonSortButton.State.SelectOn: // On
                        press_on( button );
                        break;
                }

                //　全てOnかOffかのみしか選択できないよう調整
                UIDialogCardFilterMain.Check_state( m_allButton, m_buttonArray, m_onButtonList );
            };

            button.SetDelegate( Dele );
        }

        UIDialogCardFilterMain.On_OneButton( m_allButton, m_buttonArray, m_onButtonList );
    }

    public void ResetButton ( SortFilterCommon.FilterData filterData )
    {
        var len = m_buttonArray.Length;
        for ( var i = 0; i < len; i ++ )
        {
            var button = m_buttonArray[i];

            // Example: the highest act is 3, the buttons are All, 1, 2 and 3, and the saved list
            // is [1, 2, 3]. If All's ActNum is not in that list, three of the four active buttons
            // are on, so Check_state collapses the row back to All alone.
            var contains = filterData.filterTypePartList.Contains( button.ActNum ); 
            if ( contains )
            {
                UIDialogCardFilterMain.On( button, m_onButtonList );
            }
            else
            {
                UIDialogCardFilterMain.Off( button, m_onButtonList );
            }
        }

        //　 全てOnかOffかのみしか選択できないよう調整
        UIDialogCardFilterMain.Check_state( m_allButton, m_buttonArray, m_onButtonList );
    }

    /// <summary>
    /// All clears the row and stays on. Any other act turns All off and adds itself.
    /// </summary>
    private void press_off( UIDialogCardFilterTypePartButton button )
    {
        if ( button.IsAll )
        {
            UIDialogCardFilterMain.All_off( m_buttonArray, m_onButtonList );
            UIDialogCardFilterMain.On( button, m_onButtonList );
        }
        else
        {
            UIDialogCardFilterMain.Off( m_allButton, m_onButtonList );
            UIDialogCardFilterMain.On( button, m_onButtonList );
        }
    }

    private void press_on( UIDialogCardFilterTypePartButton button )
    {
        if ( !button.IsAll ) UIDialogCardFilterMain.Off( button, m_onButtonList );
    }
}
