/*
 * Static helpers that turn ids into display text from the FixedStringManager string database, each
 * helper fixing the category so callers pass only an id. Screens load their category sets with the
 * LoadCategory coroutine and release them with UnloadCategory. Higher helpers join master rows
 * from SysMaster and SysUser with these lookups to build character names, card names and reward
 * texts. GetRewardMany puts these pieces together, building one line per reward from
 * GetRewardItem, GetRewardNum and GetRewardUnit.
 */
using System.Collections;
using System.Collections.Generic;
using Cat = FixedStringAppCategory.ID;
using Cmn = FixedStringAppStringCmn.ID;

/// <summary>
/// 文字列DB(FixedStringManager)から文字列を取得する
/// </summary>
public static class SysString
{
	/// <summary>
	/// カード名の表示形式
	/// </summary>
	public enum CardNameType
	{
		/// <summary>
		/// Default and CardName_CharaName_oneLine have no case of their own in getCardName, so both
		/// reach GetCardNameFull_oneLine and give the same text.
		/// </summary>
		Default,						// 【カード名】キャラ名
		CardName_CharaName_oneLine,		// 【カード名】キャラ名
		CardName_CharaName_twoLine,		// 【カード名】改行キャラ名
		CharaNameOnly,					// キャラ名
		CardNameOnly,					// カード名
		CardNameOnlyBracket,			// 【カード名】
	}

	/// <summary>
	/// 称号名の表示形式(DBの文字列のまま)
	/// </summary>
	public enum TitleNameType
	{
		TwoLine,
	}

	// 画面ごとに読み込むカテゴリ
	public static readonly Cat[] Category_AppSceneMenu		= { Cat.Menu };
	/// <summary>
	/// These arrays go whole to LoadCategory and UnloadCategory(Cat[]), so a category added to one
	/// is loaded and released together with the rest of that array.
	/// </summary>
	public static readonly Cat[] Category_AppSceneFriend	= { Cat.Friend, Cat.D_LeadSkill };
	public static readonly Cat[] Category_AppSceneActing	= { Cat.Acting, Cat.D_Program, Cat.D_Lesson, Cat.D_EventPointName };

	/// <summary>
	/// 起動時に読み込み、常駐させるカテゴリ
	/// </summary>
	public static List<Cat> GetStaticCategory()
	{
		// A new list is built on every call, so a caller can change its copy without affecting the
		// list the next caller gets.
		return new List<Cat> {
			Cat.Cmn, Cat.Dialog, Cat.D_Error, Cat.Title, Cat.Tutorial, Cat.Option, Cat.Support, Cat.D_Push, Cat.D_Profile,
			Cat.DigestUnitSel, Cat.D_ScoutText, Cat.D_FirstName, Cat.D_LastName, Cat.D_CardName, Cat.D_Flavor,
		};
	}

	/// <summary>
	/// カテゴリを順に読み込み、読み込み終わるまで待つ
	/// </summary>
	public static IEnumerator LoadCategory( Cat[] categories )
	{
		// Categories load one after another: the next LoadCategoryAsync is started only once
		// IsLoaded reports the one before it. An empty array ends the coroutine at once.
		var fsm = PrideRia.FixedStringManager.Instance;
		foreach( Cat category in categories )
		{
			fsm.LoadCategoryAsync( category );
			while( !fsm.IsLoaded( category ) )
			{
				// When this runs as a Unity coroutine, yield return null waits one frame, so
				// IsLoaded is checked once per frame. There is no time limit, so a category that
				// never reports loaded keeps the coroutine waiting.
				yield return null;
			}
		}
	}

	public static void UnloadCategory( Cat category )
	{
		PrideRia.FixedStringManager.Instance.UnloadCategory( category );
	}

	/// <summary>
	/// Releases each category in array order through the single-category overload above.
	/// </summary>
	public static void UnloadCategory( Cat[] categories )
	{
		foreach( Cat category in categories )
		{
			UnloadCategory( category );
		}
	}

	/// <summary>
	/// Every category helper below ends here. The enum overloads cast their id to int first, so
	/// both overloads of a pair read the same string.
	/// </summary>
	static string get( Cat category, int id )
	{
		return PrideRia.FixedStringManager.Instance.GetString( category, id );
	}

	// カテゴリごとの取得
	public static string GetCommon( Cmn id )										{ return get( Cat.Cmn, (int)id ); }
	public static string GetCommon( int id )										{ return get( Cat.Cmn, id ); }
	public static string GetDialog( FixedStringAppStringDialog.ID id )				{ return get( Cat.Dialog, (int)id ); }
	public static string GetDialog( int id )										{ return get( Cat.Dialog, id ); }
	public static string GetDigestUnitSel( FixedStringAppStringDigestUnitSel.ID id )	{ return get( Cat.DigestUnitSel, (int)id ); }
	public static string GetDigestUnitSel( int id )									{ return get( Cat.DigestUnitSel, id ); }
	public static string GetActing( FixedStringAppStringActing.ID id )				{ return get( Cat.Acting, (int)id ); }
	public static string GetActing( int id )										{ return get( Cat.Acting, id ); }
	public static string GetChallenge( FixedStringAppStringChallenge.ID id )		{ return get( Cat.Challenge, (int)id ); }
	public static string GetChallenge( int id )										{ return get( Cat.Challenge, id ); }
	public static string GetHandover( FixedStringAppStringHandover.ID id )			{ return get( Cat.Handover, (int)id ); }
	public static string GetHandover( int id )										{ return get( Cat.Handover, id ); }
	public static string GetShop( FixedStringAppStringShop.ID id )					{ return get( Cat.Shop, (int)id ); }
	public static string GetShop( int id )											{ return get( Cat.Shop, id ); }
	public static string GetItemText( FixedStringAppStringD_ItemText.ID id )		{ return get( Cat.D_ItemText, (int)id ); }
	public static string GetItemText( int id )										{ return get( Cat.D_ItemText, id ); }
	public static string GetEvent( FixedStringAppStringEvent.ID id )				{ return get( Cat.Event, (int)id ); }
	public static string GetMember( FixedStringAppStringMember.ID id )				{ return get( Cat.Member, (int)id ); }
	public static string GetFriend( FixedStringAppStringFriend.ID id )				{ return get( Cat.Friend, (int)id ); }
	public static string GetExchange( FixedStringAppStringExchange.ID id )			{ return get( Cat.Exchange, (int)id ); }
	public static string GetTitle( FixedStringAppStringTitle.ID id )				{ return get( Cat.Title, (int)id ); }
	public static string GetTutorial( FixedStringAppStringTutorial.ID id )			{ return get( Cat.Tutorial, (int)id ); }
	public static string GetSupport( FixedStringAppStringSupport.ID id )			{ return get( Cat.Support, (int)id ); }
	public static string GetRookie( FixedStringAppStringRookie.ID id )				{ return get( Cat.Rookie, (int)id ); }
	public static string GetStory( FixedStringAppStringStory.ID id )				{ return get( Cat.Story, (int)id ); }
	public static string GetStoryMain( FixedStringAppStringStoryMain.ID id )		{ return get( Cat.StoryMain, (int)id ); }
	public static string GetItemList( FixedStringAppStringItemList.ID id )			{ return get( Cat.ItemList, (int)id ); }
	public static string GetOutingMain( FixedStringAppStringOutingMain.ID id )		{ return get( Cat.OutingMain, (int)id ); }
	public static string GetOutingSpotSel( FixedStringAppStringOutingSpotSel.ID id )	{ return get( Cat.OutingSpotSel, (int)id ); }
	public static string GetD_Error( FixedStringAppStringD_Error.ID id )			{ return get( Cat.D_Error, (int)id ); }
	public static string GetD_MissionName( FixedStringAppStringD_Mission.ID id )	{ return get( Cat.D_Mission, (int)id ); }
	public static string GetD_LeadSkill_Text( FixedStringAppStringD_LeadSkill_Text.ID id )	{ return get( Cat.D_LeadSkill_Text, (int)id ); }
	/// <summary>
	/// These categories have only an int overload. Some are fed by id fields of master rows further
	/// down in this class, e.g. GetD_CardName by card_name_id and GetItem by item_name_id.
	/// </summary>
	public static string GetMenu( int id )											{ return get( Cat.Menu, id ); }
	public static string GetOption( int id )										{ return get( Cat.Option, id ); }
	public static string GetD_Push( int id )										{ return get( Cat.D_Push, id ); }
	public static string GetItem( int id )											{ return get( Cat.D_Item, id ); }
	public static string GetD_CardName( int id )									{ return get( Cat.D_CardName, id ); }
	public static string GetD_FirstName( int id )									{ return get( Cat.D_FirstName, id ); }
	public static string GetD_Program( int id )										{ return get( Cat.D_Program, id ); }
	public static string GetD_LeadSkill( int id )									{ return get( Cat.D_LeadSkill, id ); }
	public static string GetD_ScoutText( int id )									{ return get( Cat.D_ScoutText, id ); }
	public static string GetD_Lesson( int id )										{ return get( Cat.D_Lesson, id ); }
	public static string GetD_StoryEvent( int id )									{ return get( Cat.D_StoryEvent, id ); }
	public static string GetD_AdlibSkill( int id )									{ return get( Cat.D_AdlibSkill, id ); }
	public static string GetD_AdlibSkill_Text( int id )								{ return get( Cat.D_AdlibSkill_Text, id ); }
	public static string GetD_Performance( int id )									{ return get( Cat.D_Performance, id ); }
	public static string GetD_LinkSkill( int id )									{ return get( Cat.D_LinkSkili, id ); }
	public static string GetD_Challenge( int id )									{ return get( Cat.D_Challenge, id ); }
	public static string GetD_Event( int id )										{ return get( Cat.D_Event, id ); }
	public static string GetD_VoiceText( int id )									{ return get( Cat.D_VoiceText, id ); }
	public static string GetD_StoryIllust( int id )									{ return get( Cat.D_StoryIllust, id ); }
	public static string GetD_StoryBack( int id )									{ return get( Cat.D_StoryBack, id ); }
	public static string GetD_Scout( int id )										{ return get( Cat.D_Scout, id ); }
	public static string GetD_RookieText( int id )									{ return get( Cat.D_RookieText, id ); }
	public static string GetD_Rival( int id )										{ return get( Cat.D_Rival, id ); }
	public static string GetD_Flavor( int id )										{ return get( Cat.D_Flavor, id ); }

	// 名前IDが無いイベントは空文字
	public static string GetEventUnitName( int? id )	{ return id == null ? string.Empty : GetD_Event( id.Value ); }
	/// <summary>
	/// A null id returns an empty string without touching the database. A value reads category
	/// D_EventPointName, which has no named helper of its own.
	/// </summary>
	public static string GetEventPointName( int? id )	{ return id == null ? string.Empty : get( Cat.D_EventPointName, id.Value ); }

	// 共通の単語
	public static string Close			{ get { return GetCommon( Cmn.Btn_Close ); } }
	public static string OK				{ get { return GetCommon( Cmn.Btn_Ok ); } }
	public static string Cancel			{ get { return GetCommon( Cmn.Btn_Cancel ); } }
	public static string Yes			{ get { return GetCommon( Cmn.Btn_Yes ); } }
	public static string No				{ get { return GetCommon( Cmn.Btn_No ); } }
	public static string Error			{ get { return GetCommon( Cmn.Error ); } }
	public static string Level			{ get { return GetCommon( Cmn.Level ); } }
	public static string All			{ get { return GetCommon( Cmn.All ); } }
	public static string Mix			{ get { return GetCommon( Cmn.Mix ); } }
	public static string Sp				{ get { return GetCommon( Cmn.Sp ); } }
	public static string Exp			{ get { return GetCommon( Cmn.Exp ); } }
	public static string Diamond		{ get { return GetCommon( Cmn.Diamond ); } }
	public static string OhineriPt		{ get { return GetCommon( Cmn.OhineriPt ); } }
	public static string Co				{ get { return GetCommon( Cmn.Co ); } }
	public static string Ac				{ get { return GetCommon( Cmn.Ac ); } }
	public static string Sr				{ get { return GetCommon( Cmn.Sr ); } }
	public static string UnitDay		{ get { return GetCommon( Cmn.UnitDay ); } }
	public static string UnitHour		{ get { return GetCommon( Cmn.UnitHour ); } }
	public static string ClassType		{ get { return GetCommon( Cmn.ClassType ); } }
	public static string ClassSpring	{ get { return GetCommon( Cmn.ClassSpring ); } }
	public static string ClassSummer	{ get { return GetCommon( Cmn.ClassSummer ); } }
	public static string ClassAutumn	{ get { return GetCommon( Cmn.ClassAutumn ); } }
	public static string ClassWinter	{ get { return GetCommon( Cmn.ClassWinter ); } }
	public static string Act			{ get { return GetCommon( Cmn.Act ); } }
	public static string ActNum01		{ get { return GetCommon( Cmn.ActNum01 ); } }
	public static string ActNum02		{ get { return GetCommon( Cmn.ActNum02 ); } }
	public static string GetSituation	{ get { return GetCommon( Cmn.GetSituation ); } }
	public static string NotGet			{ get { return GetCommon( Cmn.NotGet ); } }
	public static string ReleaseYear	{ get { return GetCommon( Cmn.ReleaseYear ); } }
	public static string Year2017		{ get { return GetCommon( Cmn.Year2017 ); } }
	public static string Year2018		{ get { return GetCommon( Cmn.Year2018 ); } }

	// エラーダイアログ(コード別の文言は無く、共通の文言)
	public static string GetErrorNetWorkTitle( Comm.Api.enStatusCode statusCode )	{ return Error; }
	public static string GetErrorNetWork( Comm.Api.enStatusCode statusCode )		{ return GetD_Error( FixedStringAppStringD_Error.ID.Error_001 ); }
	public static string GetErrorResource( AppResource.ErrorType type )				{ return GetD_Error( FixedStringAppStringD_Error.ID.Error_001 ); }

	public static string GetNeedEXPForAct2()
	{
		return GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Text06 );
	}

	/// <summary>
	/// The int is cast to Sys.Rarity. Any value that matches none of N, R, SR and SSR gives an
	/// empty string rather than an error.
	/// </summary>
	public static string GetRarityName( int rarity )
	{
		switch( (Sys.Rarity)rarity )
		{
		case Sys.Rarity.N:		return GetCommon( Cmn.Rarity_N );
		case Sys.Rarity.R:		return GetCommon( Cmn.Rarity_R );
		case Sys.Rarity.SR:		return GetCommon( Cmn.Rarity_SR );
		case Sys.Rarity.SSR:	return GetCommon( Cmn.Rarity_SSR );
		}
		return string.Empty;
	}

	/// <summary>
	/// The raw team type first goes through Sys.ConvertTeam, so only the converted value has to be
	/// one of the four seasons. Anything else gives an empty string.
	/// </summary>
	public static string GetClassString( int teamType )
	{
		switch( Sys.ConvertTeam( (Sys.TeamType)teamType ) )
		{
		case Sys.TeamType.Spring:	return ClassSpring;
		case Sys.TeamType.Summer:	return ClassSummer;
		case Sys.TeamType.Autumn:	return ClassAutumn;
		case Sys.TeamType.Winter:	return ClassWinter;
		}
		return string.Empty;
	}

	/// <summary>
	/// LP has no shortcut property and is read straight from Cmn.Lp, while SP and EXP reuse the Sp
	/// and Exp properties. Other effect types give an empty string.
	/// </summary>
	public static string GetItemTypeString( Sys.ItemEffectType effectType )
	{
		switch( effectType )
		{
		case Sys.ItemEffectType.LP:		return GetCommon( Cmn.Lp );
		case Sys.ItemEffectType.SP:		return Sp;
		case Sys.ItemEffectType.EXP:	return Exp;
		}
		return string.Empty;
	}

	/// <summary>
	/// 入力可能な文字でなければ■に置き換える
	/// </summary>
	public static char CheckInputString( char input, List<ushort> charaList )
	{
		// The char is mapped to a ushort code by CharacterDataSet.ConvertCharacter before the
		// test, so charaList holds those codes, not raw chars. List.Contains scans the whole list
		// on each call.
		return charaList.Contains( CharacterDataSet.ConvertCharacter( input ) ) ? input : '■';
	}

	// キャラ名(姓　名)
	public static string GetCharaFullName( int charaId )
	{
		// The last name comes from D_LastName, which has no helper of its own, and is joined to
		// the first name with a full-width space.
		var chara = SysMaster.GetCharaObject( charaId );
		return get( Cat.D_LastName, chara.chara_last_name_id ) + "　" + GetD_FirstName( chara.chara_first_name_id );
	}

	public static string GetCharaFirstName( int charaId )
	{
		return GetD_FirstName( SysMaster.GetCharaObject( charaId ).chara_first_name_id );
	}

	// カード名
	public static string GetCardName_bracket( int cardId )
	{
		// Bracket02 from the common category serves as the format string, and the card name fills
		// its {0}. A format string without that placeholder would leave the name out.
		return string.Format( GetCommon( Cmn.Bracket02 ), GetD_CardName( SysMaster.GetCardObject( cardId ).card_name_id ) );
	}

	public static string GetCardNameFull_oneLine( int cardId )
	{
		// The card row is fetched twice, once inside GetCardName_bracket and once here for
		// chara_id. The result is the bracketed card name directly followed by the character's
		// full name.
		return GetCardName_bracket( cardId ) + GetCharaFullName( SysMaster.GetCardObject( cardId ).chara_id );
	}

	public static string GetCardNameFull_twoLine( int cardId )
	{
		// Same as the one-line form but with a newline between the two parts, so the character
		// name sits on the second line.
		return GetCardName_bracket( cardId ) + "\n" + GetCharaFullName( SysMaster.GetCardObject( cardId ).chara_id );
	}

	/// <summary>
	/// cardNameType picks the layout. Default, CardName_CharaName_oneLine and any undefined value
	/// have no case here, so they reach the final one-line return.
	/// </summary>
	static string getCardName( int cardId, CardNameType cardNameType )
	{
		var card = SysMaster.GetCardObject( cardId );
		switch( cardNameType )
		{
		case CardNameType.CharaNameOnly:				return GetCharaFullName( card.chara_id );
		case CardNameType.CardNameOnly:					return GetD_CardName( card.card_name_id );
		case CardNameType.CardNameOnlyBracket:			return GetCardName_bracket( cardId );
		case CardNameType.CardName_CharaName_twoLine:	return GetCardNameFull_twoLine( cardId );
		}
		return GetCardNameFull_oneLine( cardId );
	}

	public static string GetVoicePackageTitleName( int voicePackageId )
	{
		// The package row's voice_type is cast to Sys.MypageVoiceType. Both birthday kinds share
		// the Bday heading, and every other type falls back to Vo_Heading01.
		switch( (Sys.MypageVoiceType)SysMaster.GetVoicePackageObject( voicePackageId ).voice_type )
		{
		case Sys.MypageVoiceType.Season:			return get( Cat.Voice, (int)FixedStringAppStringVoice.ID.Vo_Mypage_Season );
		case Sys.MypageVoiceType.CharacterBirthday:
		case Sys.MypageVoiceType.UserBirthday:		return get( Cat.Voice, (int)FixedStringAppStringVoice.ID.Vo_Mypage_Bday );
		}
		return get( Cat.Voice, (int)FixedStringAppStringVoice.ID.Vo_Heading01 );
	}

	// アイテム
	public static string GetItemName( int itemId )		{ return GetItem( SysMaster.GetItemObject( itemId ).item_name_id ); }
	public static string GetItemDetail( int itemId )	{ return GetItemText( SysMaster.GetItemObject( itemId ).detail_name_id ); }

	// 報酬(typeはSys.ItemType)
	public static string GetRewardItem( int type, int? itemID, CardNameType cardNameType = CardNameType.Default, TitleNameType titleNameType = TitleNameType.TwoLine )
	{
		// Sys.ItemType decides the source. FreeDiamond, Coin, FriendPoint and VotePoint give fixed
		// common words and ignore itemID. Card through OthersItem read itemID.Value, which throws
		// InvalidOperationException when itemID is null. Unknown types give an empty string.
		switch( (Sys.ItemType)type )
		{
		case Sys.ItemType.FreeDiamond:	return Diamond;
		case Sys.ItemType.Coin:			return GetCommon( Cmn.Coin );
		case Sys.ItemType.FriendPoint:	return GetCommon( Cmn.FriendPoint );
		case Sys.ItemType.VotePoint:	return OhineriPt;
		// cardNameType matters only for the two card cases. A training card is first resolved
		// through the user's event training card to its card_id, then named like a plain card.
		case Sys.ItemType.Card:			return getCardName( itemID.Value, cardNameType );
		case Sys.ItemType.TrainingCard:	return getCardName( SysUser.GetEventTrainingCardObject( itemID.Value ).card_id, cardNameType );
		case Sys.ItemType.Music:		return get( Cat.D_Music, SysMaster.GetMusicObject( itemID.Value ).music_name_id );
		case Sys.ItemType.Title:		return get( Cat.D_Title, SysMaster.GetTitleObject( itemID.Value ).title_name_id );
		case Sys.ItemType.VoiceSet:		return GetVoicePackageTitleName( itemID.Value );
		case Sys.ItemType.EventStory:
			// A linear search of m_story_event finds the row whose event_story_id equals itemID.
			// That row's event_story_name_id then picks the D_StoryEvent text.
			var story = System.Array.Find( SysMaster.Instance.m_story_event, s => s.event_story_id == itemID.Value );
			return GetD_StoryEvent( story.event_story_name_id );
		case Sys.ItemType.ConsumeItem:
		case Sys.ItemType.TrainingItem:
		case Sys.ItemType.OthersItem:	return GetItemName( itemID.Value );
		}
		return string.Empty;
	}

	// 数えないもの(楽曲、称号、ボイス、ストーリー)は空文字
	static bool isCounted( int type )
	{
		// Only Music, Title, VoiceSet and EventStory are treated as not counted. Every other type,
		// unknown ones included, counts.
		switch( (Sys.ItemType)type )
		{
		case Sys.ItemType.Music:
		case Sys.ItemType.Title:
		case Sys.ItemType.VoiceSet:
		case Sys.ItemType.EventStory:	return false;
		}
		return true;
	}

	public static string GetRewardNum( int type, int num, int? itemID )
	{
		// For example, Coin with num 500 gives "500", while Music with num 1 gives an empty
		// string.
		return isCounted( type ) ? num.ToString() : string.Empty;
	}

	public static string GetRewardUnit( int type, int? itemID )
	{
		// Card kinds take the sheet unit, point kinds the pt unit, and diamond and item kinds the
		// piece unit. Coin has no case, so its number is shown with an empty unit.
		switch( (Sys.ItemType)type )
		{
		case Sys.ItemType.Card:
		case Sys.ItemType.TrainingCard:	return GetCommon( Cmn.UnitSheet );
		case Sys.ItemType.FriendPoint:
		case Sys.ItemType.VotePoint:	return GetCommon( Cmn.UnitPt );
		case Sys.ItemType.FreeDiamond:
		case Sys.ItemType.ConsumeItem:
		case Sys.ItemType.TrainingItem:
		case Sys.ItemType.OthersItem:	return GetCommon( Cmn.UnitPiece );
		}
		return string.Empty;
	}

	public static string GetRewardDetail( int type, int? itemID )
	{
		// Only the three item types have a detail text from the item master. For them itemID must
		// have a value.
		switch( (Sys.ItemType)type )
		{
		case Sys.ItemType.ConsumeItem:
		case Sys.ItemType.TrainingItem:
		case Sys.ItemType.OthersItem:	return GetItemDetail( itemID.Value );
		}
		return string.Empty;
	}

	// 1行1報酬(名前 数単位)
	public static string GetRewardMany( Sys.RewardItem[] items )
	{
		// GetRewardItem runs with its default name types, so cards appear in the one-line form.
		// Each line is the name, a space, then number and unit with no space between. For example,
		// Coin 500 gives the coin word, a space and 500, while a Music reward leaves the line
		// ending in that space.
		var lines = new List<string>();
		foreach( Sys.RewardItem item in items )
		{
			lines.Add( GetRewardItem( item.type, item.option_id ) + " " + GetRewardNum( item.type, item.num, item.option_id ) + GetRewardUnit( item.type, item.option_id ) );
		}
		// Lines are joined with "\n" and no trailing newline. An empty array gives an empty
		// string.
		return string.Join( "\n", lines );
	}
}
