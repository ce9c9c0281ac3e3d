/*
 * Drives a group of attribute filter toggle buttons, one of which has type All. Setup finds the
 * All button, gives each button a press handler, then calls On_OneButton, while ResetButton sets
 * the buttons from saved filter data. Both paths, and every press, pass the same three pieces of
 * state to the UIDialogCardFilterMain helpers: the All button, the whole array, and
 * m_onButtonList, which OnButtonList exposes to callers.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Serialization;

public class UIDialogCardFilterAttrMain : MonoAutoHierarchy
{
	[FormerlySerializedAs("m_buttonArray")]
	[SerializeField] UIDialogCardFilterTypeAttrButton[] m_buttonArray;
	/// <summary>
	/// Set in Setup from the last button whose type is All, and stays null if there is no such
	/// button.
	/// </summary>
	UIDialogCardFilterTypeAttrButton m_allButton;
	private List<UIDialogCardFilterTypeAttrButton> m_onButtonList = new List<UIDialogCardFilterTypeAttrButton>();

	protected override void Reset()
	{
		base.Reset();
		
		setHierarchyArray( out m_buttonArray );
	}

	public List<UIDialogCardFilterTypeAttrButton> OnButtonList
	{
		get { return m_onButtonList; }
	}
	
	public void Setup()
	{
		for ( int i = 0, max = m_buttonArray.Length; i < max; i++ )
		{
			UIDialogCardFilterTypeAttrButton button = m_buttonArray[i];

			if ( button.ButtonType == SortFilterCommon.FilterTypeAttr.All )
			{
				m_allButton = button;
			}

			// ボタンが押された時の処理.
			System.Action<CommonSortButton.State> press = state =>
			{
				switch ( state )
				{
					case CommonSortButton.State.SelectOff: press_off( button ); break;
					case CommonSortButton.State.SelectOn:  press_on( button ); break;
				}
				// The handler reads m_allButton when it runs rather than when it is built, so
				// buttons placed before the All button in the array still see it.
				UIDialogCardFilterMain.Check_state( m_allButton, m_buttonArray, m_onButtonList );
			};
			
			// イベント登録.
			button.SetDelegate( press );
		}

		// 全てのボタンを On にする.
		UIDialogCardFilterMain.On_OneButton( m_allButton, m_buttonArray, m_onButtonList );
	}

	public void ResetButton( SortFilterCommon.FilterData filterData )
	{
		for ( int i = 0, max = m_buttonArray.Length; i < max; i++ )
		{
			UIDialogCardFilterTypeAttrButton button = m_buttonArray[i];

            int max2 = filterData.filterTypeAttrList.Count;

            // Set when a list entry matches this button. Duplicate entries are harmless because
            // the scan stops at the first match. An empty list turns every button off.
            bool jump = false;
            for (int j = 0; j < max2; j++)
            {
                SortFilterCommon.FilterTypeAttr type = filterData.filterTypeAttrList[j];

                if (type == button.ButtonType)
			{
				UIDialogCardFilterMain.On( button, m_onButtonList );
                    jump = true;
                    break;
			}
            }

            if (jump == false) { 
                UIDialogCardFilterMain.Off( button, m_onButtonList );
            }
		}

		UIDialogCardFilterMain.Check_state( m_allButton, m_buttonArray, m_onButtonList );
        
	}
	
	void press_off( UIDialogCardFilterTypeAttrButton button )
	{
		if ( button.ButtonType == SortFilterCommon.FilterTypeAttr.All )
		{
			// リストの中を全て off にする.
			UIDialogCardFilterMain.All_off( m_buttonArray, m_onButtonList );

			// 押したボタンは On にする.
			UIDialogCardFilterMain.On( button, m_onButtonList );
		}
		else
		{
			// All をオフにする.
			UIDialogCardFilterMain.Off( m_allButton, m_onButtonList );
			
			// 押したボタンは On にする.
			UIDialogCardFilterMain.On( button, m_onButtonList );
		}
	}

	void press_on( UIDialogCardFilterTypeAttrButton button )
	{
		if ( button.ButtonType != SortFilterCommon.FilterTypeAttr.All )
		{
			UIDialogCardFilterMain.Off( button, m_onButtonList );
		}
	}
}
