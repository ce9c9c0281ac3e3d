/*
 * Drives the exchange screen's main panel. Init wires the static menu's back and top handlers, the
 * title bar, the list, three tab buttons and the sort button, then selects the requested tab. Tab
 * presses switch the list between card, item and voice views, and the sort button is shown only
 * for voice. The sort button's filter and order choices go to the voice list. The last filter
 * choice is kept in m_enumList, so the filter dialog reopens with it.
 */
using Comm.Core.Api.GenericObjects.Master.MExchange;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// 交換所
public class ExchangeMain : MonoAutoHierarchy {
	[SerializeField] CommonTab m_tab;
	[SerializeField] ExchangeList m_list;

	[SerializeField] CommonSortButtonSet m_sortButton;

	// ヘッダー
	ExchangeHeader m_header;

	protected override void Reset( ) {
		base.Reset( );
		setHierarchy<CommonTab>( out m_tab );
		setHierarchy<ExchangeList>( out m_list );
		setHierarchy<CommonSortButtonSet>( out m_sortButton );
	}

	// スタティックメニューからの呼び出し
	public void Init( AppSceneExchange.TabType_Ex exchange_type, ExchangeHeader header ) {
		// The header must be stored first, because Refresh below uses it and so does EndScreen,
		// which the static menu handlers call.
		m_header = header;

		initMain( );
		initList( );
		initTab( );
		// Runs after initList, so the list has its callback before init_sortButton pushes the
		// default filter into it.
		init_sortButton( );

		m_header.Refresh( );
		SelectTab( exchange_type );
	}

	// 表示アニメーション(スタティックメニューから表示)
	public void StartAnimation( AppSceneExchange.TabType_Ex exchange_type ) {
		// Only the tab's in-animation gets a callback, which switches AppUICollider off. The sort
		// button animates in only when the screen opens on the voice tab.
		m_tab.In( ( ) => AppUICollider.Off( ) );
		m_list.In( null );
		m_header.In( null );
		if( exchange_type == AppSceneExchange.TabType_Ex.Voice) {
			sortButton_in( );
		}
	}

	// 表示リストの更新
	public void RefreshList( AppSceneExchange.TabType_Ex exchange_type ) {
		m_list.RefreshScrollView( exchange_type, false );
		m_header.Refresh( );
	}

	// タブ(カード or アイテム or ボイス)の切り替え
	public void SelectTab( AppSceneExchange.TabType_Ex exchange_type ) {
		m_list.SetActive( exchange_type );
		// Tab buttons are zero-based and the enum is offset by one. This matches the delegate
		// slots in initTab: 0 card, 1 item, 2 voice.
		m_tab.SelectOneButton( ( int )exchange_type - 1 );
	}

	// 背景・スタティックメニュー・ヘッダーの初期化
	void initMain( ) {
		setStaticMenu( );
		setTitleBarText( );
	}

	// スタティックメニューの設定
	void setStaticMenu( ) {
		// スタティックメニューの戻る
		MonoSingleton<StaticMenu>.Instance.SetBeginDelegate( ( ) => {
			// 終了処理
			EndScreen( MonoSingleton<StaticMenu>.Instance.Finish );
		} );

		// スタティックメニューのTOPへ戻る
		MonoSingleton<StaticMenu>.Instance.SetPageTop( ( ) => {
			// 終了処理
			EndScreen( ( ) => {
				AppSceneManager.Next( AppScreen.ScreenType.Menu_Top );
			} );
		} );
	}

	// スタティックメニューのタイトルバー文字を設定
	void setTitleBarText( ) {
		// エリア名
		string area_str = SysString.GetExchange( FixedStringAppStringExchange.ID.Ec_Title01 );
		string flow_str_1 = SysString.GetExchange( FixedStringAppStringExchange.ID.Ec_Title01_FlowText01 );
		string flow_str_2 = SysString.GetExchange( FixedStringAppStringExchange.ID.Ec_Title01_FlowText02 );
		string flow_str_3 = SysString.GetExchange( FixedStringAppStringExchange.ID.Ec_Title01_FlowText03 );
		MonoSingleton<StaticMenu>.Instance.SetTitleBarText( area_str, flow_str_1, flow_str_2, flow_str_3 );
	}

	// 終了処理
	public void EndScreen( Action finishDel ) {
		// The finish callback rides on the tab's out animation, and the list and header get none.
		// The sort button animates out only when the voice list is current, mirroring
		// StartAnimation.
		m_tab.Out( finishDel );
		m_list.Out( null );
		m_header.Out( null );
		if( m_list.CurrentTabType == AppSceneExchange.TabType_Ex.Voice ) {
			sortButton_out( );
		}
	}

	// カード or アイテム のタブの初期化
	void initTab( ) {
		// Slot 0 reacts only to the Off state. Unlike the other two slots it has no greyed-out
		// branch, so pressing a greyed card tab does nothing.
		m_tab.SetDelegate( 0, ( CommonTabButton.State state ) => {
			// Off状態以外ではなにもしない
			if( state != CommonTabButton.State.Off ) { return; }

			// カード or アイテム の切り替え
			m_list.SetActive( AppSceneExchange.TabType_Ex.Card );
			view_sortButton( AppSceneExchange.TabType_Ex.Card );

		} );
		m_tab.SetDelegate( 1, ( CommonTabButton.State state ) => {

			// マスター空ならタップできないようにする
			switch( state ) {
				// A tab greyed out through greyedOutTab, which the list receives in initList,
				// opens the InCloseLimited dialog instead of switching.
				case CommonTabButton.State.GreyedOut:
					MonoSingleton<ExchangeDialogManager>.Instance.InCloseLimited( );
					break;
				case CommonTabButton.State.Off:
					// カード or アイテム の切り替え
					m_list.SetActive( AppSceneExchange.TabType_Ex.Item );
					view_sortButton( AppSceneExchange.TabType_Ex.Item );
					break;
			}
		} );
		m_tab.SetDelegate( 2, ( CommonTabButton.State state ) => {

			// マスター空ならタップできないようにする
			switch( state ) {
				case CommonTabButton.State.GreyedOut:
					MonoSingleton<ExchangeDialogManager>.Instance.InCloseLimited( );
					break;
				case CommonTabButton.State.Off:
					// ボイス の切り替え
					m_list.SetActive( AppSceneExchange.TabType_Ex.Voice );
					view_sortButton( AppSceneExchange.TabType_Ex.Voice );
					// A blank voice list resets the sort button to its defaults: ascending arrow,
					// All label and the all-All filter.
					if( m_list.IsBlank( AppSceneExchange.TabType_Ex.Voice ) ) {
						// ソートボタン表示(デフォルト)
						setDefault_sortButton( );
					}
					break;
			}
		} );
	}

	// タブをグレーアウトする
	void greyedOutTab( AppSceneExchange.TabType_Ex exchange_type ) {
		// ExchangeMainのタブの取り回しがこのオフセットで行われている
		m_tab.SetGreyedOut( ( int )exchange_type - 1, true );
	}

	// リストの初期化
	void initList( ) {
		m_list.Init( greyedOutTab );
	}

	// リストの昇順降順切り替え
	void reverse_List( AppSceneExchange.TabType_Ex tabType, CommonSortButtonSet.ArrowType type ) {
		m_list.Reverse( tabType, type );
	}

	// ヘッダー更新
	public void Refresh_Header( ) {
		// ヘッダーの更新
		m_header.Refresh( );
	}

	// ソートボタンの初期化
	void init_sortButton( ) {
		// メインボタン
		m_sortButton.SetDelegateMain( sortButton_onClickMain );
		// サブボタン
		m_sortButton.SetDelegateSub( sortButton_onClickSub );

		// デフォルト表示
		setDefault_sortButton( );
	}

	// ソートボタン表示
	void view_sortButton( AppSceneExchange.TabType_Ex tabType ) {

		// ボイスのタブのみ表示.それ以外は非表示.
		if( tabType == AppSceneExchange.TabType_Ex.Voice ) {
			sortButton_on( );
		} else {
			sortButton_off( );
		}
	}

	// ソートボタンデフォルト表示
	void setDefault_sortButton( ) {
		// 昇順に並ぶ
		m_sortButton.SetArrow( CommonSortButtonSet.ArrowType.Up );
		// Calls the sub handler directly, so the voice list is put in ascending order along with
		// the arrow.
		sortButton_onClickSub( CommonSortButtonSet.ArrowType.Up );

		// ラベル表示"すべて・・・"
		m_sortButton.SetLabel( SysString.All );

		// 選択肢リストを初期化
		List<Enum> enumList = new List<Enum>( ) {
			Sys.Filter.Year.All,
			Sys.Filter.Class.All,
			Sys.Filter.ObtainState.All,
		};
		// Going through onFilter also stores this list in m_enumList and sets the label again. For
		// three All values that label is again All.
		onFilter( enumList );

		// フィルタダイアログの選択肢の表示を初期化
		if( MonoSingleton<ExchangeDialogManager>.Instance != null ) {
			MonoSingleton<ExchangeDialogManager>.Instance.ResetFilterDialog( );
		}
	}

	// ソートボタン(メイン)
	void sortButton_onClickMain( ) {

		// ソートボタンメインが押されたらフィルタ選択ダイアログが表示されるようにする
		if( MonoSingleton<ExchangeDialogManager>.Instance != null ) {
			// Opens the filter dialog seeded with the current m_enumList; onFilter runs when the
			// user confirms.
			MonoSingleton<ExchangeDialogManager>.Instance.InFilterDialog( m_enumList, onFilter );
		}
	}

	List<Enum> m_enumList;
	// 検索条件を選んで「OK」を押した時に実行する
	void onFilter( List<Enum> enumList ) {
		m_enumList = enumList;
		m_list.OnFilter( AppSceneExchange.TabType_Ex.Voice, enumList );

		// ラベル表示の更新
		bool isMix = false;
		// An element counts as mixed only when it differs from the All value of all three filter
		// enums. One such element makes the label Mix, otherwise it reads All. Example: the
		// default list of three All values keeps the All label.
		for( int i = 0, imax = enumList.Count; i < imax; i++ ) {
			Enum e = enumList[ i ];
			if( (Sys.Filter.Year)( object )e != Sys.Filter.Year.All
					&& ( Sys.Filter.Class )( object )e != Sys.Filter.Class.All
					&& ( Sys.Filter.ObtainState )( object )e != Sys.Filter.ObtainState.All ) {
				isMix = true;
				break;
			}
		}

		string str = ( isMix ) ? SysString.Mix : SysString.All;
		m_sortButton.SetLabel( str );
	}

	// ソートボタン(サブ)(昇順と降順が切り替わった時に反応)
	void sortButton_onClickSub( CommonSortButtonSet.ArrowType type ) {
		reverse_List( AppSceneExchange.TabType_Ex.Voice, type );
	}

	// ソートボタン 表示アニメーション
	void sortButton_in( ) {
		m_sortButton.In( null );
	}

	// ソートボタン 終了アニメーション
	void sortButton_out( ) {
		m_sortButton.Out( null );
	}

	// ソートボタン 非表示→表示
	void sortButton_on( ) {
		m_sortButton.On( null );
		m_sortButton.SetActiveScale( true );
	}

	// ソートボタン 表示→非表示
	void sortButton_off( ) {
		m_sortButton.SetActiveScale( false );
	}
}
