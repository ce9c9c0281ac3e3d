/*
 * Runs the closeness filter row. Its buttons share one on-list with an All button, presses go
 * through press_off or press_on and are then normalized by UIDialogCardFilterMain.Check_state, and
 * Setup starts with All alone on. UIDialogCardFilterMain.GetFilterData reads back only the first
 * on button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public class UIDialogCardFilterClosenessMain : MonoAutoHierarchy
{
    [FormerlySerializedAs("m_buttonArray")]
    [SerializeField]
    private UIDialogCardFilterTypeClosenessButton[] m_buttonArray;

    private UIDialogCardFilterTypeClosenessButton m_allButton;
    private List<UIDialogCardFilterTypeClosenessButton> m_onButtonList = new List<UIDialogCardFilterTypeClosenessButton>();

    protected override void Reset()
    {
        base.Reset();

        setHierarchyArray( out m_buttonArray );
    }

    public List<UIDialogCardFilterTypeClosenessButton> OnButtonList
    {
        get { return m_onButtonList; }
    }

    public void Setup()
    {
        var len = m_buttonArray.Length;
        for ( var i = 0; i < len; i ++ )
        {
            var button = m_buttonArray[i];
            // The All button is the one whose ButtonType is FilterTypeIntimacy.All. Delegates read
            // m_allButton when they run, so its position in the array does not matter.
            if ( button.ButtonType == SortFilterCommon.FilterTypeIntimacy.All ) m_allButton = button;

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

            // Exactly the matching button goes on and every other goes off. If none matches, the
            // on-list is empty and Check_state turns All on.
            if ( button.ButtonType == filterData.filterTypeIntimacy )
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
    /// Pressing All clears the others and keeps All on. Pressing another type turns All off and
    /// adds this one without turning other types off.
    /// </summary>
    private void press_off( UIDialogCardFilterTypeClosenessButton button )
    {
        if ( button.ButtonType == SortFilterCommon.FilterTypeIntimacy.All )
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

    private void press_on( UIDialogCardFilterTypeClosenessButton button )
    {
        if ( button.ButtonType != SortFilterCommon.FilterTypeIntimacy.All )
        {
            UIDialogCardFilterMain.Off( button, m_onButtonList );
        }
    }

}
