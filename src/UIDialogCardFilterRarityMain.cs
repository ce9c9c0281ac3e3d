/*
 * Runs the rarity filter row. The button whose ButtonType is FilterTypeRarity.All plays the All
 * role, each press goes through press_off or press_on and is then normalized by
 * UIDialogCardFilterMain.Check_state, and Setup starts with All alone on. Several rarities may be
 * on at once, and GetFilterData copies the type of each on button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public class UIDialogCardFilterRarityMain : MonoAutoHierarchy
{
    [FormerlySerializedAs("m_buttonArray")]
    [SerializeField]
    private UIDialogCardFilterTypeRarityButton[] m_buttonArray;

    private UIDialogCardFilterTypeRarityButton m_allButton;
    private List<UIDialogCardFilterTypeRarityButton> m_onButtonList = new List<UIDialogCardFilterTypeRarityButton>();

    protected override void Reset()
    {
        base.Reset();

        setHierarchyArray( out m_buttonArray );
    }

    public List<UIDialogCardFilterTypeRarityButton> OnButtonList
    {
        get { return m_onButtonList; }
    }

    public void Setup()
    {
        var len = m_buttonArray.Length;
        for ( var i = 0; i < len; i ++ )
        {
            var button = m_buttonArray[i];
            if ( button.ButtonType == SortFilterCommon.FilterTypeRarity.All ) m_allButton = button;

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

    /// <summary>
    /// Each button goes on when its type appears anywhere in the saved rarity list, and off
    /// otherwise. The inner loop stops at the first match, so a type listed twice still adds the
    /// button once. An empty saved list turns everything off, and Check_state then lights All.
    /// </summary>
    public void ResetButton ( SortFilterCommon.FilterData filterData )
    {
        var len = m_buttonArray.Length;
        for ( var i = 0; i < len; i ++ )
        {
            var button = m_buttonArray[i];
            var raritys = filterData.filterTypeRarityList;

            var rarityLen = raritys.Count;
            var flag = false;
            for ( var j = 0; j < rarityLen; j ++ )
            {
                var rarityFilter = raritys[j];
                if ( rarityFilter == button.ButtonType ) 
                {
                    UIDialogCardFilterMain.On( button, m_onButtonList );
                    flag = true;
                    break;
                }
            }

            if ( !flag ) UIDialogCardFilterMain.Off( button, m_onButtonList );
        }

        //　 全てOnかOffかのみしか選択できないよう調整
        UIDialogCardFilterMain.Check_state( m_allButton, m_buttonArray, m_onButtonList );
    }

    /// <summary>
    /// All clears the row and stays on. Any other rarity turns All off and adds itself beside any
    /// others already on.
    /// </summary>
    private void press_off( UIDialogCardFilterTypeRarityButton button )
    {
        if ( button.ButtonType == SortFilterCommon.FilterTypeRarity.All )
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

    /// <summary>
    /// Pressing an on rarity turns it off; pressing All while it is on leaves it on.
    /// </summary>
    private void press_on( UIDialogCardFilterTypeRarityButton button )
    {
        if ( button.ButtonType != SortFilterCommon.FilterTypeRarity.All )
        {
            UIDialogCardFilterMain.Off( button, m_onButtonList );
        }
    }

}
