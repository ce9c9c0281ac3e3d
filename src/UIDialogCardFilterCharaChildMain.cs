/*
 * Drives the character filter buttons for one team by binding a variable set of character ids to a
 * fixed pool of buttons plus an All button. Setup hides unneeded buttons, gives the rest their ids
 * and press handlers, and then turns on only the All button, while Reset restores a selection by
 * id. As in the other filter groups, the shared state is m_allButton, m_buttonArray and
 * m_onButtonList, and it is updated through UIDialogCardFilterMain helpers.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Serialization;


public class UIDialogCardFilterCharaChildMain : MonoAutoHierarchy
{
	[FormerlySerializedAs("m_buttonClass")]
	[SerializeField] UIDialogCardFilterTypeCharaButton[] m_buttonArray;

	[FormerlySerializedAs("m_classType")]
	[SerializeField] Sys.TeamType m_teamType;
	
	
	UIDialogCardFilterTypeCharaButton m_allButton;
	
	private List<UIDialogCardFilterTypeCharaButton> m_onButtonList = new List<UIDialogCardFilterTypeCharaButton>();

	protected override void Reset()
	{
		base.Reset();
		
		setHierarchyArray( out m_buttonArray );
	}

	public Sys.TeamType TeamType
	{
		get { return m_teamType; }
	}
	
	public List<UIDialogCardFilterTypeCharaButton> OnButtonList
	{
		get { return m_onButtonList; }
	}
	
	public void Setup( List<int> chara_ids )
	{
		int listDataCount = chara_ids.Count;
		
		int buttonMax = m_buttonArray.Length;
		
		// One button is reserved for All, so the ids must fit in the rest: with 5 buttons at most
		// 4 ids are accepted. On failure nothing is set up and m_allButton stays unset.
		if ( listDataCount > buttonMax - 1 )
		{
			App.Assert( "ボタンの個数が足りません." );
			return;
		}
		
		for ( int i = 0; i < buttonMax; i++ )
		{
			UIDialogCardFilterTypeCharaButton button = m_buttonArray[i];

			// リストの個数が少ない場合は、ボタンを非表示にする.
			if ( i >= listDataCount && button.IsAll == false )
			{
				// With 3 ids and 5 buttons, indexes 3 and 4 are hidden and get no press handler
				// unless they are the All button, which stays visible at any index.
				button.gameObject.SetActive( false );
				continue;
			}
			
			button.gameObject.SetActive( true );

			
			if ( button.IsAll == false )
			{
				// 女神のセットアップ.
				int chara_id = chara_ids[i];
				
				// Ids are taken by button position, so chara_ids[i] goes to m_buttonArray[i].
				button.Setup( chara_id );
			}


			if ( button.IsAll )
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

		On_AllButtonOnly();
	}

	public void On_AllButtonOnly()
	{
		UIDialogCardFilterMain.On_OneButton( m_allButton, m_buttonArray, m_onButtonList );
	}

	public void Reset( List<int> chara_ids, bool isAll )
	{
		// isAll takes priority, and chara_ids is then ignored.
		if ( isAll )
		{
			On_AllButtonOnly();
			return;
		}


		for ( int i = 0, max = m_buttonArray.Length; i < max; i++ )
		{
			UIDialogCardFilterTypeCharaButton button = m_buttonArray[i];

			if ( chara_ids.Contains( button.CharaID ) )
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

	void press_off( UIDialogCardFilterTypeCharaButton button )
	{
		if ( button.IsAll )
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

	void press_on( UIDialogCardFilterTypeCharaButton button )
	{
		if ( button.IsAll == false )
		{
			UIDialogCardFilterMain.Off( button, m_onButtonList );
		}
	}
}
