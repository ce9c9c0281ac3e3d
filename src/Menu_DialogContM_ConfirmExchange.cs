/*
 * Fills the exchange confirmation dialog's labels for a given count, up to two sources and one
 * result. Setup shows the item layout with three NameAria rows. SetupCard switches to the card
 * layout, where the result row also gets a character-name line. Each row prints the item name and
 * the per-exchange amount multiplied by count.
 */
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using UnityEngine;
using UnityEngine.Serialization;

// 交換ダイアログ
public class Menu_DialogContM_ConfirmExchange : MonoAutoHierarchy {
	[FormerlySerializedAs( "m_rootItem" ), SerializeField] GameObject m_rootItem;
	[FormerlySerializedAs( "m_iconBf01" ), SerializeField] NameAria m_before01;
	[FormerlySerializedAs( "m_iconBf02" ), SerializeField] NameAria m_before02;
	[FormerlySerializedAs( "m_iconAf" ), SerializeField] NameAria m_after;
	[FormerlySerializedAs( "m_rootCard" ), SerializeField] GameObject m_rootCard;
	[FormerlySerializedAs( "m_beforeCard" ), SerializeField] NameAria m_beforeCard;
	[FormerlySerializedAs( "m_afterCard" ), SerializeField] NameAria m_afterCard;

	[System.Serializable]
	public class NameAria {
		[FormerlySerializedAs( "m_labelname01" ), SerializeField] UILabel m_labelName01;
		[FormerlySerializedAs( "m_labelname02" ), SerializeField] UILabel m_labelName02;
		[FormerlySerializedAs( "m_labelnum" ), SerializeField] UILabel m_labelNum;
		public UILabel LabelName01 { get { return m_labelName01; } }
		public UILabel LabelName02 { get { return m_labelName02; } }
		public UILabel LabelNum { get { return m_labelNum; } }

		public void Setup( int count, ItemEventInfoObject info ) {
			if( info != null ) {
				string str = SysString.GetRewardItem( info.type, info.option_id, AppSceneExchange.CardNameOnly, SysString.TitleNameType.TwoLine );
				m_labelName01.text = str;
				string unit = SysString.GetRewardUnit( info.type, info.option_id );
				// The per-exchange num is multiplied by count, then the unit is appended. Example:
				// num 3 with count 4 shows 12 and the unit.
				m_labelNum.text = ( info.num * count ) + unit;

			} else {
				// A null info, such as an absent second source, blanks the name and amount labels.
				m_labelName01.text = string.Empty;
				m_labelNum.text = string.Empty;
			}
		}

		public void SetupCard( int count, ItemEventInfoObject info ) {
			if( info != null ) {
				string str = SysString.GetRewardItem( info.type, info.option_id, AppSceneExchange.CardNameOnlyBracket, SysString.TitleNameType.TwoLine );
				m_labelName01.text = str;
				string str2 = SysString.GetRewardItem( info.type, info.option_id, AppSceneExchange.CharaNameOnly, SysString.TitleNameType.TwoLine );
				m_labelName02.text = str2;
				string unit = SysString.GetRewardUnit( info.type, info.option_id );
				m_labelNum.text = ( info.num * count ) + unit;

			} else {
				m_labelName01.text = string.Empty;
				m_labelNum.text = string.Empty;
			}
		}
	}

	public void Setup( int count, ItemEventInfoObject bf01, ItemEventInfoObject bf02, ItemEventInfoObject af ) {
		m_rootItem.SetActive( true );
		m_rootCard.SetActive( false );
		m_before01.Setup( count, bf01 );
		m_before02.Setup( count, bf02 );
		m_after.Setup( count, af );
	}

	public void SetupCard( int count, ItemEventInfoObject bf01, ItemEventInfoObject bf02, ItemEventInfoObject af ) {
		if( bf02 != null ) {
			// The assert fires when a card exchange has a second source, but setup continues and
			// bf02 is not shown in the card layout.
			App.Assert( "[交換所Error]管理ツールの値が不適切. カード交換では交換元アイテムに2つ目を指定することは出来ません." );
		}
		m_rootItem.SetActive( false );
		m_rootCard.SetActive( true );
		// The card layout's source row uses the plain Setup, so only the result row gets the card
		// name and character name lines.
		m_beforeCard.Setup( count, bf01 );
		m_afterCard.SetupCard( count, af );
	}
}
