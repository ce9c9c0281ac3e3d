/*
 * Holds the chosen count in the multi-exchange dialog. Init sets the count to 1 and wires the
 * minus and plus buttons, and SetDefault sets the two caps. refresh redraws the number, greys the
 * buttons and shows a warning for each cap that is reached.
 */
using System.Collections.Generic;
using UnityEngine;

// 交換ダイアログ
public class Menu_DialogContM_CountExchange : MonoAutoHierarchy {
	[SerializeField] CommonLabelObject m_labelCount;
	[SerializeField] CommonButton m_buttonMinus;
	[SerializeField] CommonButton m_buttonPlus;
	[SerializeField] CommonLabelObject m_labelAssert;

	int m_countExchange;    // ダイアログ表示時の交換回数
	int m_max_count_bf;  // 交換元アイテム所持数による交換可能回数
	int? m_max_count_limit; // 交換回数上限による交換可能回数

	protected override void Reset( ) {
		base.Reset( );

		setHierarchy<CommonLabelObject>( out m_labelCount, "Label_CountNum", true );
		setHierarchy<CommonButton>( out m_buttonMinus, "Btn_Minus", true );
		setHierarchy<CommonButton>( out m_buttonPlus, "Btn_Plus", true );
		setHierarchy<CommonLabelObject>( out m_labelAssert, "Label_Text02", true );
	}

	// 交換回数の取得
	public int Count { get { return m_countExchange; } }

	public void Init( ) {
		m_countExchange = 1;
		refresh( );

		m_buttonMinus.SetDelegate( ( CommonButton.State state ) => {
			// Both buttons count on the NonGreyedOut state, which is the press state these buttons report.
			if( state == CommonButton.State.NonGreyedOut ) {
				m_countExchange--;
				refresh( );
			}
		} );
		m_buttonPlus.SetDelegate( ( CommonButton.State state ) => {
			if( state == CommonButton.State.NonGreyedOut ) {
				m_countExchange++;
				refresh( );
			}
		} );
	}
	public void SetDefault( int max_count_bf, int? max_count_limit ) {
		m_max_count_bf = max_count_bf;
		m_max_count_limit = max_count_limit;
		m_countExchange = 1;

		refresh( );
	}
	void refresh( ) {

		// 上限に達しているかどうか
		bool isLimitBf = ( m_max_count_bf == m_countExchange );
		// A null exchange cap never blocks the plus button.
		bool isLimitLimit = ( m_max_count_limit.HasValue ) ? ( m_max_count_limit.GetValueOrDefault( ) == m_countExchange ) : false;


		// 交換回数ラベルの表示切り替え
		m_labelCount.SetLabel( m_countExchange.ToString( ) );

		// マイナスボタンのグレーアウト
		bool isMin = ( m_countExchange <= 1 );
		m_buttonMinus.SetGreyedOut( isMin );
		m_buttonMinus.EnableCollider( !isMin );

		// プラスボタンのグレーアウト判定
		bool isMax = ( isLimitBf || isLimitLimit );
		m_buttonPlus.SetGreyedOut( isMax );
		m_buttonPlus.EnableCollider( !isMax );

		// 注意文の表示切り替え
		string assertStr = string.Empty;
		if( isLimitBf ) {
			assertStr += SysString.GetExchange( FixedStringAppStringExchange.ID.Ec_Dialog_Text10 );
		}
		if( isLimitLimit ) {
			// When both caps are reached, both warnings show, separated by a line break.
			assertStr = assertStr + "\n" + SysString.GetExchange( FixedStringAppStringExchange.ID.Ec_Dialog_Text11 );
		}
		m_labelAssert.SetLabel( assertStr );
	}
}
