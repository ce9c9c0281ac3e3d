/*
 * Fills one row of the exchange list from an exchange id. InsideCallBack loads the master and user
 * exchange records, then sets up the source icons, the result icon and text, the deadline and
 * remaining-count labels, and finally the exchange button. The setup steps compute the counts the
 * button depends on: how many exchanges each source item allows and how many the cap still allows,
 * with null meaning no constraint. Pressing the button opens either a multi-count dialog or a
 * single confirm dialog based on those counts. Tapping an icon opens a detail dialog chosen by
 * item type.
 */
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.Master.MExchange;
using Comm.Core.Api.GenericObjects.Master.MVoice;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using Comm.Core.Api.GenericObjects.User.UExchange;
using static Sys;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Serialization;

/// <summary>
/// 交換所のスクロールビューのアイテム
/// </summary>
public class ExchangeScrollViewItem : CommonCamScrollViewItem {

	[SerializeField] ExchangeItemIcon m_iconBf01;	// 交換元アイテムアイコンその1
	[SerializeField] ExchangeItemIcon m_iconBf02;	// 交換元アイテムアイコンその2
	[SerializeField] ExchangeItemIcon m_iconAf;		// 交換後アイテムアイコン
	[SerializeField] CommonLabelObject m_labelYear;  // ボイスのみ、交換後アイテムラベル(交換後アイテムに年数を表記)
	[SerializeField] CommonLabelObject m_labelName;  // 交換後アイテムラベル
	[SerializeField] CommonLabelObject m_info;		// 説明文ラベル
	[SerializeField] ExchangeCardParam m_param;		// カードの時のステータス表記エリア
	[SerializeField] CommonLabelObject m_labelLimit;	// 交換期限ラベル
	[SerializeField] CommonButton m_button;			// 交換ボタン
	[SerializeField] CommonLabelObject m_labelRest;	// 交換可能回数ラベル

	MExchangeObject m_exchange;	// マスターデータ
	UExchangeObject u_exchange;	// ユーザーデータ
	ItemEventInfoObject m_info_from01;	// 交換するアイテムの情報その1
	ItemEventInfoObject m_info_from02;	// 交換するアイテムの情報その2
	ItemEventInfoObject m_info_to;	// 交換後アイテムの情報

	/// <summary>
	/// Number of whole exchanges the held amount of the first source covers. Example: 7 held at 3
	/// per exchange gives 2.
	/// </summary>
	int m_countExchangeable_bf01; // 交換可能回数 on 交換元アイテム その1
	/// <summary>
	/// Null when there is no second source, which setup_button and onPressButton treat as
	/// unrestricted.
	/// </summary>
	int? m_countExchangeable_bf02; // 交換可能回数 on 交換元アイテム その2
	/// <summary>
	/// Exchanges left under the cap; null when max_count is 0, meaning unlimited.
	/// </summary>
	int? m_countLimit;   // 交換可能回数 on 交換上限
	int m_exchange_id;

	#region Item初期化

	protected override void Reset( ) {
		base.Reset( );
		setHierarchy<ExchangeItemIcon>( out m_iconBf01, "Ctrl_BfItem01", false );
		setHierarchy<ExchangeItemIcon>( out m_iconBf02, "Ctrl_BfItem02", false );
		setHierarchy<ExchangeItemIcon>( out m_iconAf, "Ctrl_AfItem", false );
		setHierarchy<CommonLabelObject>( out m_labelYear, "Label_Type", false );
		setHierarchy<CommonLabelObject>( out m_labelName, "Label_Name", false );
		setHierarchy<CommonLabelObject>( out m_info, "Label_Info", false );
		setHierarchy<ExchangeCardParam>( out m_param );
		setHierarchy<CommonLabelObject>( out m_labelLimit, "Label_Limit", false );
		setHierarchy<CommonButton>( out m_button );
		setHierarchy<CommonLabelObject>( out m_labelRest, "Label_Rest", false );
	}

	public override void InsideCallBack( int exchange_id ) {
		m_exchange = SysMaster.GetExchangeObject( exchange_id );
		u_exchange = SysUser.GetExchangeObject( exchange_id );
		// Only the first entry of each from/to list is read here; setup_Before02 picks up a second
		// source.
		m_info_from01 = m_exchange.from.item_event_info[ 0 ];
		m_info_to = m_exchange.to.item_event_info[ 0 ];
		m_exchange_id = exchange_id;

		// Order matters: the source setups and setup_LimitCountLabel fill the counts that
		// setup_button reads last.
		setup_Before01( );
		setup_Before02( );
		setup_After( );
		setup_LimitDateLabel( );
		setup_LimitCountLabel( );
		setup_button( );
	}

	// 交換元アイテム設定
	void setup_Before01( ) {
		m_iconBf01.Setup( m_info_from01, "MenuExchange" );
		m_iconBf01.SetDelegate( ( ) => {
			this.onClickIcon( m_info_from01 );
		} );

		int countItem = SysUser.GetRewardItemCount( m_info_from01.type, m_info_from01.option_id );
		m_countExchangeable_bf01 = ( int )( countItem / m_info_from01.num );
	}
	void setup_Before02( ) {
		
		// Cleared first so that a second source from an earlier InsideCallBack on this item cannot
		// carry over. If the icon is missing, the row keeps no second source and that source
		// imposes no limit.
		m_info_from02 = null;
		m_countExchangeable_bf02 = null;
		if( m_iconBf02 == null ) { return; }

		bool isActive = ( m_exchange.from.item_event_info.Length > 1 );
		m_iconBf02.SetActive( isActive );
		if (!isActive) { return; }

		m_info_from02 = m_exchange.from.item_event_info[1];
		m_iconBf02.Setup( m_info_from02, "MenuExchange" );
		m_iconBf02.SetDelegate( ( ) => {
			this.onClickIcon( m_info_from02 );
		} );

		int countItem = SysUser.GetRewardItemCount( m_info_from02.type, m_info_from02.option_id );
		m_countExchangeable_bf02 = ( int )( countItem / m_info_from02.num );
	}

	// 交換後アイテム設定
	void setup_After( ) {
		m_iconAf.Setup( m_info_to, "MenuExchange" );
		m_iconAf.SetDelegate( ( ) => {
			this.onClickIcon( m_info_to );
		} );

		// 交換後アイテム名の設定
		string name = SysString.GetRewardItem( m_info_to.type, m_info_to.option_id, AppSceneExchange.CardNameOnly, SysString.TitleNameType.TwoLine );
		m_labelName.SetLabel( name );

		// カードとそれ以外で表示が異なる
		bool isCard = ( m_info_to.type == ( int )Sys.ItemType.Card );
		if( m_param != null ) { m_param.gameObject.SetActive( isCard ); }
		if( m_info != null ) { m_info.gameObject.SetActive( !isCard ); }

		if( isCard ) {
			//
			// カードの場合
			//

			// ブーストカードのレアリティ
			MEventBoostCardObject boostObject = SysMaster.GetBoostCardObject( AppScene<AppSceneExchange>.Instance.BoostList, m_info_to.option_id.Value );
			// A card absent from the boost list yields 0, which is cast to the badge enum. Any
			// badge other than None turns on the boost colour.
			UICardIcon.SeasonBadge boostType = ( UICardIcon.SeasonBadge )( ( boostObject != null ) ? boostObject.boost_type : 0 );

			// 属性タイプ, ステータスの取得
			MCardObject cardObj = SysMaster.GetCardObject( m_info_to.option_id.Value );
			m_param.SetTypeIcon( ( Sys.AttrType )cardObj.attr_type );
			m_param.SetBoostColor( boostType != UICardIcon.SeasonBadge.None );
			SysMaster.CardParamator param = SysMaster.GetCardParamator( cardObj.card_id, 1, 0, null );
			m_param.SetNum( param.comedy, param.action, param.serious );

		} else {
			// ボイスの場合
			bool isVoice = (m_info_to.type == (int)Sys.ItemType.VoiceSet);
			if (isVoice)
			{
				// ボイスの説明文
				m_info.SetLabel(SysString.GetD_VoiceText((int)m_exchange.exchange_explanation_id));
				// The year label is filled only when the exchange's category equals the voice tab
				// value. The character's first voice supplies the release date the year count is
				// taken from.
				if (m_exchange.exchange_category == (int)AppSceneExchange.TabType_Ex.Voice)
				{
					// 年数表示のためキャラIDを取得
					int charaID = m_info_to.option_id.Value;
					// キャラに紐づくボイスリスト
					List<MVoiceObject> mVoice = SysMaster.GetVoiceObjectList(charaID);
					// 先頭のボイス
					MVoiceObject getVoice = mVoice[0];
					// ボイスの公開日から年数を取得
					int year = Sys.GetYearCount(SysRequest.StringToDate(getVoice.op_date));
					// 年数表示の書式を取得
					string charaAlisa = SysString.GetCommon(FixedStringAppStringCmn.ID.Year0);
					// ラベルの書き換え
					m_labelYear.SetLabel(string.Format(charaAlisa, year));
				}
			} else {
				// ボイス以外の場合(RpBox or Item等…)
				// 説明
				m_info.SetLabel( SysString.GetItemText( ( int )m_exchange.exchange_explanation_id ) );
			}

		}
	}

	// 交換期限ラベルを表示
	void setup_LimitDateLabel( ) {
		// 交換期限の有無によりラベルを分岐
		if( m_exchange.exchange_type == ( int )AppSceneExchange.LimitType_Ex.Limited ) {
			System.DateTime limit = SysRequest.StringToDate( m_exchange.ed_date );
			m_labelLimit.SetLabel( getLimitedString( limit ) );
		} else {
			m_labelLimit.SetLabel( SysString.GetExchange( FixedStringAppStringExchange.ID.Ec_LimitOff ) );
		}
	}

	void setup_LimitCountLabel( ) {
		// 交換回数の算出
		if( u_exchange == null ) {
			// Without a user record nothing has been exchanged yet, so the full cap remains.
			// Example: cap 5 with get_count 2 leaves 3, shown through Ec_InfoSet02.
			m_countLimit = m_exchange.max_count;
		} else {
			m_countLimit = m_exchange.max_count - u_exchange.get_count;
		}

		// 交換回数ラベルの表示切り替え
		string limitStr = string.Empty;
		// max_count 0 overrides the computed count and clears m_countLimit, so the cap never greys
		// out the button.
		if( m_exchange.max_count == 0 ) {
			// 制限なし
			// ※0で無制限の意味です
			m_countLimit = null;
			limitStr = SysString.GetExchange( FixedStringAppStringExchange.ID.Ec_InfoSet04 );

		} else {

			if( m_countLimit == 0 ) {
				// 制限に達している
				limitStr = SysString.GetExchange( FixedStringAppStringExchange.ID.Ec_InfoSet03 );
			} else {
				// 交換可能
				string str = SysString.GetExchange( FixedStringAppStringExchange.ID.Ec_InfoSet02 );
				limitStr = string.Format( str, m_countLimit );
			}

		}

		m_labelRest.SetLabel( limitStr );
	}

	void setup_button( ) {
		// ボタンのグレーアウト処理
		bool isOk_bf01 = ( 0 < m_countExchangeable_bf01 );
		bool isOk_bf02 = ( m_countExchangeable_bf02.HasValue ) ? ( 0 < m_countExchangeable_bf02 ) : true;
		bool isOk_limit = ( m_countLimit.HasValue ) ? ( 0 < m_countLimit ) : true;
		// The button is live only when every known count is at least 1; a null count is skipped.
		// Example: holding enough of source one but having the cap at 0 greys it out.
		if( isOk_bf01 && isOk_bf02 && isOk_limit ) {
			m_button.EnableCollider( true );
			m_button.SetGreyedOut( false );
		} else {
			m_button.EnableCollider( false );
			m_button.SetGreyedOut( true );
		}

		// ボタン設定
		m_button.SetDelegate( onPressButton );
	}

	// 交換期間までの日時表示
	string getLimitedString( System.DateTime limitDate ) {
		string str = SysString.GetExchange( FixedStringAppStringExchange.ID.Ec_InfoSet01 );
		// Shows whole days while at least one day remains, then whole hours, and 0 hours once
		// under an hour or past the deadline. Example: 2 days 5 hours shows 2 days; 45 minutes
		// shows 0 hours.
		System.TimeSpan span = limitDate - AppUser.Date;

		if( 0 < span.Days ) {
			return string.Format( str, span.Days, SysString.UnitDay );
		} else if( 0 < span.Hours ) {
			return string.Format( str, span.Hours, SysString.UnitHour );
		}

		// 交換期限終了
		return string.Format( str, 0, SysString.UnitHour );
	}

	public override void OutsideCallBack( int index ) {
		// 特に何もしない
	}

	#endregion
	#region コールバック 

	// 交換ボタン押下
	void onPressButton( CommonButton.State state ) {

		// 連続交換ダイアログOP or 交換ダイアログOP
		bool isCount_bf01 = ( 1 < m_countExchangeable_bf01 );
		bool isCount_bf02 = ( m_countExchangeable_bf02.HasValue ) ? ( 1 < m_countExchangeable_bf02 ) : true;
		bool isCount_limit = ( m_countLimit.HasValue ) ? ( 1 < m_countLimit ) : true;
		// The count dialog is used only when every known count allows more than one exchange.
		// Otherwise the confirm dialog opens for a single exchange.
		if( isCount_bf01 && isCount_bf02 && isCount_limit ) {

			// 交換元アイテムその1とその2から少ない方が採用される
			int count = m_countExchangeable_bf01;
			if( m_countExchangeable_bf02.HasValue && ( m_countExchangeable_bf02 < count ) ) {
				count = m_countExchangeable_bf02.Value;
			}

			MonoSingleton<ExchangeDialogManager>.Instance.InCountExchange( count, m_countLimit, m_exchange_id, m_info_from01, m_info_from02, m_info_to );
		} else {
			MonoSingleton<ExchangeDialogManager>.Instance.InConfirmExchange( count: 1, exchange_id: m_exchange_id, bf01: m_info_from01, bf02: m_info_from02, af: m_info_to );
		}
	}

	void onClickIcon( ItemEventInfoObject info ) {

		// アイテムの種類によって挙動が異なる
		switch( ( Sys.ItemType )info.type ) {
			case Sys.ItemType.Card:
				// カードなら詳細表示
				MonoSingleton<ExchangeDialogManager>.Instance.InCardDetail( info );
				break;

			case Sys.ItemType.ConsumeItem:
			case Sys.ItemType.TrainingItem:
			case Sys.ItemType.OthersItem:
				// アイテム情報ダイアログを表示する
				MonoSingleton<ExchangeDialogManager>.Instance.InItemInfo( info );
				break;
			case Sys.ItemType.VoiceSet:
				// ボイスセットダイアログを表示する
				// ボイス交換アイテムのアイコンを押したら交換可能なボイスが見れる
				MonoSingleton<ExchangeDialogManager>.Instance.InViceSet( info );
				break;
		}
	}

	#endregion
}
