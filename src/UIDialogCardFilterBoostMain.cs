/*
 * Drives the boost filter buttons the same way as the attribute group, except that the filter data
 * holds a single boost type rather than a list. Setup finds the All button and registers press
 * handlers. Presses and resets then update the buttons through UIDialogCardFilterMain helpers that
 * share m_allButton, m_buttonArray and m_onButtonList.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Serialization;

public class UIDialogCardFilterBoostMain : MonoAutoHierarchy
{
	[FormerlySerializedAs("m_buttonArray")]
	[SerializeField] UIDialogCardFilterTypeBoostButton[] m_buttonArray;
	/// <summary>
	/// Null until Setup runs, and the press handlers read it when they are called.
	/// </summary>
	UIDialogCardFilterTypeBoostButton m_allButton;
	private List<UIDialogCardFilterTypeBoostButton> m_onButtonList = new List<UIDialogCardFilterTypeBoostButton>();

	protected override void Reset()
	{
		base.Reset();
		
		setHierarchyArray( out m_buttonArray );
	}

	public List<UIDialogCardFilterTypeBoostButton> OnButtonList
	{
		get { return m_onButtonList; }
	}
	
	public void Setup()
	{
		for ( int i = 0, max = m_buttonArray.Length; i < max; i++ )
		{
			UIDialogCardFilterTypeBoostButton button = m_buttonArray[i];

			if ( button.ButtonType == SortFilterCommon.FilterTypeBoost.All )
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
			UIDialogCardFilterTypeBoostButton button = m_buttonArray[i];

			// Only buttons whose type equals the single saved value are turned on. For example, a
			// saved All turns on just the All button and turns every other button off.
			if ( button.ButtonType == filterData.filterTypeBoost )
			{
				UIDialogCardFilterMain.On( button, m_onButtonList );
			}
			else
			{
				UIDialogCardFilterMain.Off( button, m_onButtonList );
			}
		}

		UIDialogCardFilterMain.Check_state( m_allButton, m_buttonArray, m_onButtonList );
	}
	
	void press_off( UIDialogCardFilterTypeBoostButton button )
	{
		if ( button.ButtonType == SortFilterCommon.FilterTypeBoost.All )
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

	/// <summary>
	/// A button reporting SelectOn is passed to Off, except the All button, which is left for
	/// Check_state.
	/// </summary>
	void press_on( UIDialogCardFilterTypeBoostButton button )
	{
		if ( button.ButtonType != SortFilterCommon.FilterTypeBoost.All )
		{
			UIDialogCardFilterMain.Off( button, m_onButtonList );
		}
	}
}
