/*
 * Card thumbnail widget. Each nested serializable class wraps one group of NGUI parts: closeness
 * gauges, level, season class icon, group icon, character texture, rarity frames and a season
 * badge. Init with NoNumber hides every overlay and loads the art for card id -1. Any other card
 * number runs SetOption, which reads the user card, master card and chara records to fill each
 * group, and then loads the card art. SetOption hides everything through DisableAll first and
 * re-enables the common groups at the end, so each Set runs before its Enable. Texture loads carry
 * a serial number, so only the newest request writes its result.
 */
using UnityEngine;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.User.UChara;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.Master.MVoice;
using Comm.Core.Api.GenericObjects.Master.MEvent;

public class UICard : MonoBehaviour
{
		/// <summary>
		/// 親密度
		/// </summary>
		[System.Serializable]
		public class Closeness
		{
			public GameObject parentCloseness ;
			public UISprite gauge01 ;
			public UISprite gauge02 ;
			public UISprite gauge03 ;
			public UISprite gaugeBase01 ;
			public UISprite gaugeBase02 ;
			public UISprite gaugeBase03 ;

			public void Enable ( bool enable )
			{
				parentCloseness . SetActive ( enable ) ;
			}
			
			public void Set ( int closenessNum, int rarity )
			{
				// Passes the closeness value and the cap for this rarity, from
				// SysMaster.GetIntimacyMax_02, to SysUser.SetIntimacy, which drives the three
				// gauges and their bases.
				SysUser.SetIntimacy( closenessNum, SysMaster.GetIntimacyMax_02( rarity ), gauge01, gauge02, gauge03, gaugeBase01, gaugeBase02, gaugeBase03, true );
			}
		}

		/// <summary>
		/// レベル
		/// </summary>
		[System.Serializable]
		public class Level
		{
			public GameObject parentLevel ;
			public UILabel title ;
			public UILabel num ;
			public UISprite max ;
			public UISprite allBase ;

			public void Enable ( bool enable )
			{
				parentLevel . SetActive ( enable ) ;
			}

			/// <summary>
			/// 最大レベルが表示されるかの判断
			/// </summary>
			public void EnableMax( bool enable )
			{
				// Toggles only the sprite's enabled flag, not its GameObject. The max mark can
				// therefore be hidden while the level group stays visible.
				max . enabled	= enable ;
			}
			
			public void Set ( int levelNum )
			{
				// Changes only the number label; the title label is left as it is.
				num . text = levelNum . ToString ( ) ;
			}
		}

		/// <summary>
		/// クラス（春、夏、秋、冬）
		/// </summary>
		[System.Serializable]
		public class ClassSeason
		{
			public GameObject parentClassSeason ;
			public UISprite allBase ;

			public void Enable ( bool enable )
			{
				parentClassSeason . SetActive ( enable ) ;
			}
			
			public void Set ( Season type )
			{
				allBase . spriteName = getSeasonName ( type ) ;
			}
			
			private string getSeasonName ( Season type )
			{
				string name = null ;
				switch ( type )
				{
				case Season.Spring : name = "Icon_Class01" ; break ;
				case Season.Summer : name = "Icon_Class02" ; break ;
				case Season.Autumn : name = "Icon_Class03" ; break ;
				case Season.Winter : name = "Icon_Class04" ; break ;
				case Season.Other : name = "Icon_Class05" ; break ;
				// None gives a null sprite name, which clears the icon instead of picking one of
				// the five class sprites.
				case Season.None : name = null ; break ;
				}
				return name ;
			}
		}

		/// <summary>
		/// グループ（可愛い、可憐、格好良い）
		/// </summary>
		[System.Serializable]
		public class GroupType
		{
			public UISprite sprite ;

			public void Enable ( bool enable )
			{
				sprite . gameObject . SetActive ( enable ) ;
			}

			public void Set ( Group group )
			{
				sprite . spriteName = getGroupName ( group ) ;
			}

			private string getGroupName ( Group group )
			{
				string name = null ;
				switch ( group )
				{
				case Group . Co : name = "Icon_Type01" ; break ;
				case Group . Ac : name = "Icon_Type02" ; break ;
				case Group . Sr : name = "Icon_Type03" ; break ;
				// None gives a null sprite name, so no type icon is chosen.
				case Group . None : name = null ; break ;
				}
				return name ;
			}
		}

		/// <summary>
		/// キャラクターアイコン
		/// </summary>
		[System.Serializable]
		public class ImgChr 
		{
			public UITexture texture ;
		}

		/// <summary>
		/// レア度
		/// </summary>
		[System.Serializable]
		public class Rarity
		{
			public GameObject rarity01A ;
			public GameObject rarity01B ;
			public GameObject rarity01C ;
			public GameObject rarity02A ;
			public GameObject rarity02B ;
			public GameObject rarity02C ;
			public GameObject rarity03A ;
			public GameObject rarity03B ;
			public GameObject rarity03C ;
			public GameObject rarity04A ;
			public GameObject rarity04B ;
			public GameObject rarity04C ;

			public GameObject currentRarity ;

			public void Enable ( bool enable )
			{
				// All twelve frames are switched off whatever enable is. Only currentRarity then
				// takes the flag, so Set must run first. For example, Set(Rarity02B) followed by
				// Enable(true) shows only rarity02B.
				rarity01A . SetActive ( false ) ;
				rarity01B . SetActive ( false ) ;
				rarity01C . SetActive ( false ) ;
				rarity02A . SetActive ( false ) ;
				rarity02B . SetActive ( false ) ;
				rarity02C . SetActive ( false ) ;
				rarity03A . SetActive ( false ) ;
				rarity03B . SetActive ( false ) ;
				rarity03C . SetActive ( false ) ;
				rarity04A . SetActive ( false ) ;
				rarity04B . SetActive ( false ) ;
				rarity04C . SetActive ( false ) ;

				if ( currentRarity != null )
				{
					currentRarity . SetActive ( enable ) ;
				}
			}

			public void Set ( RarityType rarity )
			{
				switch ( rarity )
				{
				case RarityType . Rarity01A : currentRarity = rarity01A ; break ;
				case RarityType . Rarity01B : currentRarity = rarity01B ; break ;
				case RarityType . Rarity01C : currentRarity = rarity01C ; break ;
				case RarityType . Rarity02A : currentRarity = rarity02A ; break ;
				case RarityType . Rarity02B : currentRarity = rarity02B ; break ;
				case RarityType . Rarity02C : currentRarity = rarity02C ; break ;
				case RarityType . Rarity03A : currentRarity = rarity03A ; break ;
				case RarityType . Rarity03B : currentRarity = rarity03B ; break ;
				case RarityType . Rarity03C : currentRarity = rarity03C ; break ;
				case RarityType . Rarity04A : currentRarity = rarity04A ; break ;
				case RarityType . Rarity04B : currentRarity = rarity04B ; break ;
				case RarityType . Rarity04C : currentRarity = rarity04C ; break ;
				// Clearing currentRarity means a later Enable(true) shows no frame at all.
				case RarityType . None : currentRarity = null ; break ;
				}
			}
		}
		
		/// <summary>
		/// 旬マーク
		/// </summary>
		[System.Serializable]
		public class BestSeason
		{
			[SerializeField]
			private GameObject m_season = null ;

			[SerializeField]
			private UISprite m_base = null ;

			[SerializeField]
			private GameObject m_effSeason = null ;
			
			[SerializeField]
			private UITable m_uiTable = null ;

			//pngキーに使用
			private const string SpriteNameSeason = "Badge_Season" ;
			private const string SpriteNamePutiSeason = "Badge_Season2" ;
			private const string SpriteNameSeasonL = "Badge_SeasonL" ;
			private const string SpriteNamePutiSeasonL = "Badge_SeasonL2" ;

			private bool m_isEff = false ;

			/// <summary>
			/// 表示
			/// </summary>
			/// <param name="cardNum_">共通定義されたIDじゃ</param>
			public void Set( long cardNum_ , Sys.UnitType unitType_ , bool isEff_ = false )
			{
				m_isEff		= isEff_ ;

				// The user card number is turned into a master card id, because boost entries are
				// looked up by card_id.
				int cardId	= SysUser.GetCardObject( cardNum_ ) . card_id ;

				List< MEventBoostCardObject > list = new List< MEventBoostCardObject >( ) ;
				MEventBoostCardObject[] boostList = SysMaster . Instance . m_event_boost_card ;

				// The master boost array is copied into a list, because GetBoostCardObject takes a
				// List.
				list. AddRange ( boostList ) ;

				MEventBoostCardObject obj = SysMaster.GetBoostCardObject( list , cardId );

				// A card with no boost entry still calls setSeasonBadge, with None, so the badge
				// and effect end up hidden.
				if( obj != null )
				{
					// boost_type is cast directly, so its numbers must match SeasonBadge: 1 and 2
					// are the season badges, 3 and 4 the Exp badges.
					setSeasonBadge( (SeasonBadge)obj.boost_type, true, unitType_, isEff_);
				}else{
					setSeasonBadge( SeasonBadge.None, false, unitType_, isEff_);
				}
			}

			public void Enable( bool enable_ )
			{
				// Always passes None, which reaches the default branch, so the badge and effect
				// end up hidden whatever enable_ is. Only Set can show the badge.
				setSeasonBadge( SeasonBadge.None, enable_, Sys.UnitType.None, false);
			}

			/// <summary>
			/// バッチの制御（疑似的な共通化を行ってる）
			/// </summary>
			private void setSeasonBadge( SeasonBadge boostType_, bool Enable_, Sys.UnitType unitType_ = Sys.UnitType.None, bool isEff = false )
			{
				// BestSeason and PutiSeason badges show only for Performance units, with the
				// effect following isEff. The Exp badges show only for Lesson units and never show
				// the effect. Any other pairing hides the badge. Example: ExpBestSeason with
				// Lesson sets Badge_SeasonL, shows the badge when Enable_ is true, and keeps the
				// effect off.
				switch( boostType_ )
				{
					case SeasonBadge.BestSeason:
						switch( unitType_)
						{
							default:
								m_season.SetActive( false );
								m_effSeason . SetActive ( false ) ;
								break;
							case Sys.UnitType.Performance:
								m_base.spriteName = SpriteNameSeason;
								m_season.SetActive( Enable_ );
								m_effSeason . SetActive ( isEff ) ;
								break;
						}
						break;
					case SeasonBadge.PutiSeason:
						switch( unitType_)
						{
							default:
								m_season.SetActive( false );
								m_effSeason . SetActive ( false ) ;
								break;
							case Sys.UnitType.Performance:
								m_base.spriteName = SpriteNamePutiSeason;
								m_season.SetActive( Enable_ );
								m_effSeason . SetActive ( isEff ) ;
								break;
						}
						break;
					case SeasonBadge.ExpBestSeason:
						m_effSeason . SetActive ( false ) ;
						switch( unitType_)
						{
							default:
								m_season.SetActive( false );
								break;
							case Sys.UnitType.Lesson:
								m_base.spriteName = SpriteNameSeasonL;
								m_season.SetActive( Enable_ );
								break;
						}
						break;
					case SeasonBadge.ExpPutiSeason:
						m_effSeason . SetActive ( false ) ;
						switch( unitType_)
						{
							default:
								m_season.SetActive( false );
								break;
							case Sys.UnitType.Lesson:
								m_base.spriteName = SpriteNamePutiSeasonL;
								m_season.SetActive( Enable_ );
								break;
						}
						break;
					default:
						m_season.SetActive( false );
						m_effSeason . SetActive ( false ) ;
						break;
				}

				// The table is re-laid out after each change, so the badge's shown or hidden state
				// updates the positions of the other items in the table.
				m_uiTable . Reposition ( ) ;
			}
		}

		[HeaderAttribute( "親密度" )]
		public Closeness closeness ;
		[HeaderAttribute( "レベル" )]
		public Level level ;
		[HeaderAttribute( "季節" )]
		public ClassSeason classSeason ;
		[HeaderAttribute( "タイプ" )]
		public GroupType type ;
		[HeaderAttribute( "キャラクターアイコン" )]
		public ImgChr imgChr ;
		[HeaderAttribute( "レア度" )]
		public Rarity rarity ;
		[HeaderAttribute( "旬" )]
		public BestSeason bestSeason ;

		/// <summary>
		/// Explicit numbers, because setSeasonBadge gets these values by casting the master
		/// boost_type.
		/// </summary>
		public enum SeasonBadge
		{
			None							= 0 ,
			BestSeason						= 1 ,
			PutiSeason						= 2 ,
			ExpBestSeason					= 3 ,
			ExpPutiSeason					= 4 ,
		}

		public enum Season
		{
			Spring ,
			Summer ,
			Autumn ,
			Winter ,
			Other ,
			None ,
		}
		
		public enum Group
		{
			Co ,
			Ac ,
			Sr ,
			None ,
		}

		public enum RarityType
		{
			Rarity01A ,
			Rarity01B ,
			Rarity01C ,
			Rarity02A ,
			Rarity02B ,
			Rarity02C ,
			Rarity03A ,
			Rarity03B ,
			Rarity03C ,
			Rarity04A ,
			Rarity04B ,
			Rarity04C ,
			None,
		}

		/// <summary>
		/// Sentinel card number for an empty slot. Init turns a null card number into this value.
		/// </summary>
		public const int NoNumber =  -1 ;

		private UIScrollViewItem m_uiScrollViewItem ;
		private bool m_initDone ;
		private bool m_readEnd ;

		private UCardObject[] m_userCardDataList ;
		private Comm.Core.Api.GenericObjects.Master.MCard.MCardObject[] m_masterCardDataList ;

		private AppResourceManager.Request m_request ;
		private int m_textureSerial ;

		public UserObject UserData
		{
			get { return SysUser.Instance ; }
		}

		public MasterObject MasterData
		{ 
			get { return SysMaster.Instance ; }
		}

		public void Init ( long? cardNumber, string tagName, Sys.UnitType unitType, bool isSeasonEff_ = false )
		{
			long temp = NoNumber;
			if (cardNumber.HasValue)
			{
				temp = cardNumber.Value;
			}
			Init( temp , tagName , unitType , isSeasonEff_ );
		}

		public void Init ( long cardNumber , string tagName , Sys.UnitType unitType , bool isSeasonEff_ = false )
		{
			// Empty slot: the overlays are hidden, art for card id -1 is requested, and the method
			// returns before the load flags are reset.
			if ( cardNumber == NoNumber )
			{
				DisableAll ( ) ;
				SetTexture ( -1 , true, tagName ) ;
				return ;
			}

			m_initDone	= false ;
			// m_readEnd becomes true only in loadAsync's callback, and StopSetTexture reads it.
			m_readEnd	= false ;

			m_userCardDataList		= UserData . u_card ;
			m_masterCardDataList	= MasterData . m_card ;
				
			SetOption ( cardNumber , unitType , isSeasonEff_ ) ;
			
			UCardObject uCard = SysUser . GetCardObject ( cardNumber ) ;
				
			// The art is chosen by the master card id of the user card, not by the user card
			// number.
			SetTexture ( uCard . card_id , true , tagName ) ;
			m_initDone	= true ;
		}

		public void SetTexture ( int cardID , bool isLoadAsync , string tagName )
		{
			string path = SysPath.GetCard05( cardID );
			// Each call raises the serial, the synchronous path included, so any earlier async
			// load is discarded when it arrives. Example: call A takes serial 1 and call B takes
			// serial 2. If A finishes later, 1 does not equal 2, so A's texture is dropped.
			int serial = ++ m_textureSerial ;
			if ( isLoadAsync )
			{
				System.Action<Texture> del = ( Texture texture ) =>
				{
					if ( serial != m_textureSerial )
					{
						return ;
					}
					imgChr . texture . mainTexture = texture;
				};
				// The callback only writes to the texture if no later request has been made since.
				AppResourceManager.LoadAsync<Texture> ( del , path, tagName );
			}
			else
			{
				// Assigns the texture at once, and the raised serial cancels any async result
				// still pending.
				imgChr.texture.mainTexture = AppResourceManager.Load<Texture> ( path, tagName );
			}
		}

		public void SetTexture ( Texture texture )
		{
			// Does not raise the serial, so an async load started earlier can still overwrite this
			// texture when it finishes.
			imgChr . texture . mainTexture = texture;
		}

		private void setTexture ( int cardId )
		{
			try
			{
				loadAsync(cardId);
			}
			catch ( System.Exception )
			{

			}
		}

		private void loadAsync ( int cardId )
		{
			string path;
			
			// Any id of -1 or below uses a fixed placeholder image path and hides the overlays.
			if( cardId <= -1 )
			{
				path = "Img/Card05/Card05_000_000.png";
				DisableAll( );
			}
			else
			{
				path = SysPath.GetCard05( cardId );
			}
			System.Action<Texture> del = ( Texture texture ) =>
			{
				imgChr . texture . mainTexture = texture;
				// Marks the load as finished, so StopSetTexture no longer aborts this request.
				m_readEnd	= true ;
			};
			// Only this path stores its request in m_request. Loads made through SetTexture(int)
			// are not kept there.
			m_request = AppResourceManager.LoadAsync < Texture > ( del , path , "Card" );
		}
		
		public void DisableAll ( )
		{
			// Hides the six overlay groups. The character texture is left untouched.
			EnableCloseness ( false ) ;
			EnableClass ( false ) ;
			EnableGroup ( false ) ;
			EnableLevel ( false ) ;
			EnableRarity ( false ) ;
			EnableBestSeason ( false ) ;
		}

		public void EnableCloseness ( bool enable )
		{
			closeness . Enable ( enable ) ;
		}

		public void SetCloseness ( int closenessNum , int rarity )
		{
			closeness . Set ( closenessNum, rarity ) ;
		}

		public void EnableLevel ( bool enable )
		{
			level . Enable ( enable ) ;
		}
		
		public void SetLevel ( int levelNum )
		{
			level . Set ( levelNum ) ;
		}

		public void EnableLevelMax ( bool enable )
		{
			level . EnableMax ( enable ) ;
		}
		
		public void EnableClass ( bool enable )
		{
			classSeason . Enable ( enable ) ;
		}

		public void SetClass ( Season type )
		{
			classSeason . Set ( type ) ;
		}

		public void EnableGroup ( bool enable )
		{
			type . Enable ( enable ) ;
		}
		
		public void SetGroup ( Group group )
		{
			type . Set ( group ) ;
		}
	
		public void EnableRarity ( bool enable )
		{
			rarity . Enable ( enable ) ;
		}
		
		public void SetRarity ( RarityType rarityType )
		{
			rarity . Set ( rarityType ) ;
		}
		
		public void SetBestSeason ( long cardNum_ , Sys.UnitType unitType_ , bool isEff = false )
		{
			bestSeason . Set ( cardNum_ , unitType_ , isEff ) ;
		}

		public void EnableBestSeason( bool enable )
		{
			bestSeason . Enable ( enable ) ;
		}

		public void SetOption ( long cardNum , Sys.UnitType unitType, bool isSeasonEff_ = false )
		{
			// Every overlay starts hidden. commonEnable at the end shows class, group, rarity and
			// level, and the switch on unitType adds the rest.
			DisableAll ( ) ;
			
			UCardObject uCard = SysUser.GetCardObject( cardNum ) ;
			Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCard = SysMaster.GetCardObject( uCard.card_id ) ;
			MCharaObject mChara = SysMaster.GetCharaObject( mCard.chara_id ) ;
			
			Season season = Season.None;
			// Each season and its Ensemble team map to the same class icon. Team types not listed
			// leave Season.None, which clears the sprite.
			switch((Sys.TeamType)mChara.team_type)
			{
			case Sys.TeamType.Spring:
			case Sys.TeamType.SpringEnsemble:
				season = Season.Spring;
				break;
			case Sys.TeamType.Summer:
			case Sys.TeamType.SummerEnsemble:
				season = Season.Summer;
				break;
			case Sys.TeamType.Autumn:
			case Sys.TeamType.AutumnEnsemble:
				season = Season.Autumn;
				break;
			case Sys.TeamType.Winter:
			case Sys.TeamType.WinterEnsemble:
				season = Season.Winter;
				break;
			case Sys.TeamType.Others:
				season = Season.Other;
				break;
			}
			SetClass(season);
			
			Group group = Group.None;
			// Attribute types not listed leave Group.None, so no type icon is chosen.
			switch((Sys.AttrType)mCard.attr_type)
			{
			case Sys.AttrType.Comedy:
				group = Group.Co;
				break;
			case Sys.AttrType.Action:
				group = Group.Ac;
				break;
			case Sys.AttrType.Serious:
				group = Group.Sr;
				break;
			}
			SetGroup(group);
			
			SetLevel( uCard . card_level ) ;

			// The max mark shows once the level reaches the card's maximum. With a maximum of 50,
			// level 50 shows it and level 49 hides it.
			if( SysMaster.GetCardMaxLevel( mCard.card_id ) <= uCard . card_level )
			{
				EnableLevelMax( true );
			}
			else
			{
				EnableLevelMax( false );
			}

			SetCloseness( SysUser.GetIntimacy( cardNum ) , mCard.rarity );
			
			RarityType rarity = RarityType.None;
			// Rarity and bloom 0 to 2 together pick one of twelve frames. For example, SR with
			// bloom 1 gives Rarity03B. Any other bloom, or an unlisted rarity, leaves None, so no
			// frame shows.
			int bloom = mCard.bloom;
			switch((Sys.Rarity)mCard.rarity)
			{
			case Sys.Rarity.N:
				switch(bloom)
				{
				case 0: rarity = RarityType.Rarity01A; break;
				case 1: rarity = RarityType.Rarity01B; break;
				case 2: rarity = RarityType.Rarity01C; break;
				}
				break;
			case Sys.Rarity.R:
				switch(bloom)
				{
				case 0: rarity = RarityType.Rarity02A; break;
				case 1: rarity = RarityType.Rarity02B; break;
				case 2: rarity = RarityType.Rarity02C; break;
				}
				break;
			case Sys.Rarity.SR:
				switch(bloom)
				{
				case 0: rarity = RarityType.Rarity03A; break;
				case 1: rarity = RarityType.Rarity03B; break;
				case 2: rarity = RarityType.Rarity03C; break;
				}
				break;
			case Sys.Rarity.SSR:
				switch(bloom)
				{
				case 0: rarity = RarityType.Rarity04A; break;
				case 1: rarity = RarityType.Rarity04B; break;
				case 2: rarity = RarityType.Rarity04C; break;
				}
				break;
			}
			SetRarity(rarity);

			switch(unitType)
			{
			case Sys.UnitType.Lesson:
				// Closeness gauges are shown only for Lesson units. Lesson and Performance units
				// both get the season badge, and Favorite leaves the badge hidden from DisableAll.
				EnableCloseness( true );
				SetBestSeason( cardNum , unitType, isSeasonEff_ );
				break;
			case Sys.UnitType.Performance:
				//card表示する場合の旬フラグ
				SetBestSeason( cardNum , unitType, isSeasonEff_ );
				break;
			case Sys.UnitType.Favorite:
				break;
			}
			// Runs after all the Set calls, so Rarity.Enable sees the chosen frame.
			commonEnable ( ) ;
		}
		
		/// <summary>
		/// デフォルトオプション
		/// </summary>
		private void commonEnable()
		{
			EnableClass ( true ) ;
			EnableGroup ( true ) ;
			EnableRarity ( true ) ;
			EnableLevel ( true ) ;
		}

		public void StopSetTexture ( )
		{
			// Aborts only a request from loadAsync that exists and whose callback has not yet run.
			if ( m_request != null && m_readEnd == false )
			{
				m_request . Abort ( ) ;
			}
		}
}
