/*
 * Shows and edits the player profile panel. On Start it builds a ProfileUserData snapshot from
 * SysUser and from the profile scene's title plate paths. It fills the serialized sub-panels:
 * title plates, rank, birthday, name, ID, heroine name, comment and favorite unit. Each editable
 * label opens a MenuProfileDialogManager dialog whose callback writes the new text back to the
 * snapshot and the label. Birthday visibility is an ON/OFF flag kept in save data. In the favorite
 * unit, the first card is drawn large and the rest as icons; tapping an icon moves that card to
 * the large slot while the lead ribbon stays with the original lead card.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class MenuProfileUserInfo : MonoBehaviour
{
    [Serializable]
    public class Title
    {
        public UITexture texture;
        public UITexture texture02;

        /// <summary>
        /// Both textures load under the "Profile" tag. A null second path clears the second plate
        /// instead of leaving the previous texture.
        /// </summary>
        public void SetTexture( string titlePlatePath, string titlePlatePath02 )
        {
            this.texture.mainTexture = AppResourceManager.Load<Texture>( titlePlatePath, "Profile" );

            if ( titlePlatePath02 != null )
            {
                this.texture02.mainTexture = AppResourceManager.Load<Texture>( titlePlatePath02, "Profile" );
            }
            else
            {
                this.texture02.mainTexture = null;
            }
        }
    }

    [Serializable]
    public class Rnak
    {
        public UILabel label;
        public UILabel exp;
        public UISprite gauge;

        /// <summary>
        /// gage_ goes straight to the gauge's fillAmount, and the rank and exp are shown as plain
        /// integer text.
        /// </summary>
        public void Init( int rank_, long exp_, float gage_ )
        {
            this.label.text  = rank_.ToString();
            this.exp.text    = exp_.ToString();
            this.gauge.fillAmount = gage_;
        }
    }

    [Serializable]
    public class BirthDay
    {
        public UILabel label;
        /// <summary>
        /// Key of the saved birthday-visibility flag: 0 means OFF and 1 means ON. A missing key
        /// reads as 0, so the birthday starts hidden.
        /// </summary>
        private const string BrthdayActiveKey = "BRTHDAYACTIVEKEY";
        [SerializeField] private GameObject m_btnDisp = null;

        [SerializeField] private UILabel m_labelBtn = null;

        private enum BrthdayActive
        {
            OFF,
            ON
        }

        public void SetLabel( string str )
        {
            this.label.text = str;
        }

        /// <summary>
        /// Hides the toggle button when the label is empty, which is what setUserData produces for
        /// a user with no birthday. It then applies the saved flag to the label and the button
        /// text. A stored value other than 0 or 1 matches neither case and leaves both unchanged.
        /// The click handler is added with +=; Start calls this once.
        /// </summary>
        public void SetBtn()
        {
            if ( this.label.text == string.Empty )
            {
                this.m_btnDisp.SetActive( false );
            }
            else
            {
                this.m_btnDisp.SetActive( true );
            }

            int brthdayActive = AppSaveDataManager.GetInt( BrthdayActiveKey, 0 );

            switch ( (BrthdayActive)brthdayActive )
            {
                case BrthdayActive.OFF:
                    this.label.gameObject.SetActive( false );
                    this.m_labelBtn.text = SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Off );
                    break;

                case BrthdayActive.ON:
                    this.label.gameObject.SetActive( true );
                    this.m_labelBtn.text = SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_On );
                    break;
            }

            AppClickSoundEventClick.Get( this.m_btnDisp ).onClick += ( go ) =>
            {
                this.brthdayActiveBtn();
            };
        }

        /// <summary>
        /// Flips the saved state: OFF goes to ON and ON goes to OFF. Any other stored value does
        /// nothing.
        /// </summary>
        private void brthdayActiveBtn()
        {
            int brthdayActive = AppSaveDataManager.GetInt( BrthdayActiveKey, 0 );

            switch ( (BrthdayActive)brthdayActive )
            {
                case BrthdayActive.OFF:
                    this.changeBrthdayActive( BrthdayActive.ON );
                    break;

                case BrthdayActive.ON:
                    this.changeBrthdayActive( BrthdayActive.OFF );
                    break;
            }
        }

        /// <summary>
        /// OFF is applied and saved at once. ON is applied and saved only inside the callback
        /// passed to BirthdayActiveDialogOpen, so nothing changes until that dialog invokes it.
        /// </summary>
        private void changeBrthdayActive( BrthdayActive brthdayActive_ )
        {
            switch ( brthdayActive_ )
            {
                case BrthdayActive.OFF:// Setting での OFF処理
                    this.label.gameObject.SetActive( false );
                    AppSaveDataManager.SetInt( BrthdayActiveKey, 0 );
                    AppSaveDataManager.Save();
                    this.m_labelBtn.text = SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Off );
                    break;

                case BrthdayActive.ON:// Setting での ON処理
                    MonoSingleton<MenuProfileDialogManager>.Instance.BirthdayActiveDialogOpen( () =>
                    {
                        this.label.gameObject.SetActive( true );
                        AppSaveDataManager.SetInt( BrthdayActiveKey, (int)BrthdayActive.ON );
                        AppSaveDataManager.Save();
                        this.m_labelBtn.text = SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_On );
                    } );
                    break;
            }
        }

        /// <summary>
        /// Casts the int to the enum. Values other than 0 and 1 fall through both cases and change
        /// nothing.
        /// </summary>
        private void changeBrthdayActive( int brthdayActive_ )
        {
            this.changeBrthdayActive( (BrthdayActive)brthdayActive_ );
        }
    }

    [Serializable]
    public class UserName
    {
        public UILabel label;
        public BoxCollider col;

        public void SetLabel( string str )
        {
            this.label.text = str;
        }
    }

    [Serializable]
    public class ID
    {
        public UILabel label;
        public BoxCollider col;

        public void SetLabel( uint value )
        {
            this.label.text = value.ToString();
        }
    }

    [Serializable]
    public class HeroineName
    {
        public UILabel label;
        public BoxCollider col;

        public void SetLabel( string str )
        {
            this.label.text = str;
        }
    }

    [Serializable]
    public class Comment
    {
        public UILabel label;
        public BoxCollider col;

        public void SetLabel( string str )
        {
            this.label.text = str;
        }
    }

    [Serializable]
    public class ButtonBase
    {
        /// <summary>
        /// Hidden from the inspector because CardIconData.Init fills it from the created icon. It
        /// must be set before Set is called.
        /// </summary>
        [HideInInspector] public BoxCollider col;

        private Action m_del;

        /// <summary>
        /// Clearing onClick first means only one handler is attached. That handler reads m_del when
        /// it runs, so a later Set swaps the action without rebinding.
        /// </summary>
        public void Set( Action del_ )
        {
            this.m_del = del_;

            AppClickSoundEventClick.Get( this.col.gameObject ).onClick = null;
            AppClickSoundEventClick.Get( this.col.gameObject ).onClick += ( go ) =>
            {
                if ( this.m_del != null )
                {
                    this.m_del();
                }
            };
        }
    }


    [Serializable]
    private class CardIconData : ButtonBase
    {
        [SerializeField, Header( "リンクアイコン" )] private GameObject m_linkIcon = null;

        private UICardIcon      m_uiCardIcon;
        private long?           m_cardNum;

        /// <summary>
        /// The wrapper passes m_cardNum as it is at click time, so after SetCard replaces the card
        /// the callback reports the new number.
        /// </summary>
        public void DelSet( Action<long?> del_ )
        {
            this.Set( () =>
            {
                if ( del_ != null )
		        {
			        del_( this.m_cardNum );
		        }
            });
        }

        /// <summary>
        /// Creates the CardIcon prefab under m_linkIcon and uses its BoxCollider as col, so clicks
        /// from ButtonBase land on the icon. Init is meant to be called once per slot; later
        /// changes go through SetCard.
        /// </summary>
        public void Init( long? cardNum_, bool isLead_ = false )
        {
            this.m_uiCardIcon = AppUIManager.CreateInstance( "Prefab/UI/CardIcon/CardIcon", this.m_linkIcon, "Profile" ).GetComponent<UICardIcon>();
            this.col = this.m_uiCardIcon.gameObject.GetComponent<BoxCollider>();
            this.SetCard( cardNum_, isLead_ );
        }

        /// <summary>
        /// An empty slot shows texture -1 and hides the group, class and ribbon. Otherwise it looks
        /// up the user card, then the master card, then the character, to get attribute and team.
        /// The lead ribbon is set but shown only when isLead_ is true.
        /// </summary>
        public void SetCard( long? cardNum_, bool isLead_ = false )
        {
            this.m_cardNum = cardNum_;
            this.setLongTap();

            if ( !cardNum_.HasValue )
            {
                this.m_uiCardIcon.SetTexture( -1, true, "Profile" );
                this.m_uiCardIcon.EnableGroup( false );
                this.m_uiCardIcon.EnableClass( false );
                this.m_uiCardIcon.EnableRibbon( false );
                return;
            }

            var ucardObject = SysUser.GetCardObject( cardNum_.Value );
            var mcardObject = SysMaster.GetCardObject( ucardObject.card_id );
            var mcharaObject = SysMaster.GetCharaObject( mcardObject.chara_id );

            this.m_uiCardIcon.SetTexture( ucardObject.card_id, true, "Profile" );
            this.m_uiCardIcon.SetGroup( (Sys.AttrType)mcardObject.attr_type );
            this.m_uiCardIcon.EnableGroup( true );
            this.m_uiCardIcon.SetClass( (Sys.TeamType)mcharaObject.team_type );
            this.m_uiCardIcon.EnableClass( true );
            this.m_uiCardIcon.SetRibbon( UICardIcon.Ribbon.Lead );
            this.m_uiCardIcon.EnableRibbon( isLead_ );
        }

        /// <summary>
        /// OnLongTap is cleared on every SetCard, so an empty slot ends up with no long-tap action.
        /// The handler reads m_cardNum when the long tap happens.
        /// </summary>
        private void setLongTap()
        {
            LongTapHelper longTapHelper = LongTapHelper.Get( this.m_uiCardIcon.gameObject );
            longTapHelper.OnLongTap = null;

            if ( this.m_cardNum != null )
            {
                longTapHelper.OnLongTap += () =>
                {
                    MonoSingleton<MenuProfileDialogManager>.Instance.ProfileDialogOpen( this.m_cardNum.Value );
                };
            }
        }
    }

    [Serializable]
    private class CardData
    {
        [SerializeField, Header( "プラスマーク" )] private GameObject m_plusMark = null;
        [SerializeField, Header( "テクスチャ" )] private UITexture m_uiTexture = null;
        [SerializeField, Header( "主演リボン" )] private GameObject m_ribbon = null;

        private long?           m_cardNum;

        /// <summary>
        /// cardId stays -1 for an empty slot and is still passed to setTexture. The plus mark
        /// appears only when bloom is 2 or more, with the sprite chosen by rarity. Example: an SR
        /// card with bloom 2 shows "Plus02_Rarity03". A rarity outside the four cases keeps the
        /// previous sprite name but is still shown.
        /// </summary>
        public void SetCard( long? cardNum_, bool isLead_ = false )
        {
            int cardId = -1;

            this.m_cardNum = cardNum_;
            this.setLongTap();

            if ( cardNum_.HasValue )
            {
                var ucardObject = SysUser.GetCardObject( cardNum_.Value );
                cardId = ucardObject.card_id;

                var mcardObject = SysMaster.GetCardObject( cardId );
                int rarity = mcardObject.rarity;
                int bloom = mcardObject.bloom;

                if ( bloom >= 2 )
                {
                    switch ( (Sys.Rarity)rarity )
                    {
                        case Sys.Rarity.N:
                            this.m_plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity01";
                            break;

                        case Sys.Rarity.R:
                            this.m_plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity02";
                            break;

                        case Sys.Rarity.SR:
                            this.m_plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity03";
                            break;

                        case Sys.Rarity.SSR:
                            this.m_plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity04";
                            break;
                    }

                    this.m_plusMark.SetActive( true );
                }
                else
                {
                    this.m_plusMark.SetActive( false );
                }
            }
            else
            {
                this.m_plusMark.SetActive( false );
            }

            this.m_ribbon.SetActive( isLead_ );
            this.setTexture( cardId );
        }

        private void setTexture( int cardId_ )
        {
            var mcardObject = SysMaster.GetCardObject( cardId_ );

            // The card image is loaded by cardId under the "Profile" tag, including -1 for an
            // empty slot.
            string path = SysPath.GetCard02( cardId_ );
            this.m_uiTexture.mainTexture = AppResourceManager.Load<Texture>( path, "Profile" );
        }

        private void setLongTap()
        {
            LongTapHelper longTapHelper = LongTapHelper.Get( this.m_uiTexture.gameObject );
            longTapHelper.OnLongTap = null;

            if ( this.m_cardNum != null )
            {
                longTapHelper.OnLongTap += () =>
                {
                    MonoSingleton<MenuProfileDialogManager>.Instance.ProfileDialogOpen( this.m_cardNum.Value );
                };
            }
        }
    }

    [Serializable]
    private class Unit
    {
        [SerializeField, Header( "カードアイコン" )]
        private CardIconData[] m_cardIconDatas = null;

        [SerializeField, Header( "カード" )]
        private CardData m_cardData = null;

        private List<long?> m_favoriteDataList;
        private int m_favoriteDataCount;

        /// <summary>
        /// Entry 0 goes to the large card with the lead ribbon, and every later entry creates its
        /// icon. The list reference is kept and read again by every onTap.
        /// </summary>
        public void Init( List<long?> favoriteData_ )
        {
            this.m_favoriteDataList = favoriteData_;
            this.m_favoriteDataCount = this.m_favoriteDataList.Count;

            for ( int i = 0; i < this.m_favoriteDataCount; ++i )
            {
                if ( i == 0 )
                {
                    this.m_cardData.SetCard( this.m_favoriteDataList[i], true );
                }
                else
                {
                    this.m_cardIconDatas[i - 1].Init( this.m_favoriteDataList[i] );
                    this.m_cardIconDatas[i - 1].DelSet( this.onTap );
                }
            }
        }

        /// <summary>
        /// Works on a copy, so m_favoriteDataList keeps its original order, and each tap reorders
        /// from that order. Example: [A,B,C,D,E,F] with C tapped shows [C,A,B,D,E,F]. C is drawn
        /// large without a ribbon, and A is the icon that keeps the lead ribbon. Matching uses ==,
        /// so a null tap matches the first empty slot. If the lead entry is null, every null entry
        /// is marked lead.
        /// </summary>
        private void onTap( long? cardNum_ )
        {
            List<long?> tmpList = new List<long?>( this.m_favoriteDataList );
            var tmpData = this.m_favoriteDataList[0];

            for ( int i = 0; i < this.m_favoriteDataCount; ++i )
            {
                if ( this.m_favoriteDataList[i] == cardNum_ )
                {
                    tmpList.RemoveAt( i );
                    tmpList.Insert( 0, cardNum_ );
                    break;
                }
            }

            for ( int i = 0; i < this.m_favoriteDataCount; ++i )
            {
                bool isLead = false;

                if ( tmpList[i] == tmpData )
                {
                    isLead = true;
                }

                if ( i == 0 )
                {
                    this.m_cardData.SetCard( tmpList[i], isLead );
                }
                else
                {
                    this.m_cardIconDatas[i - 1].SetCard( tmpList[i], isLead );
                    this.m_cardIconDatas[i - 1].DelSet( this.onTap );
                }
            }
        }
    }

    [SerializeField, Header( "称号" )]
    private Title m_title;

    [SerializeField, Header( "ランク" )]
    private Rnak m_rank;

    [SerializeField, Header( "誕生日" )]
    private BirthDay m_birthDay;

    [SerializeField, Header( "ユーザー名" )]
    private UserName m_userName;

    [SerializeField, Header( "ID" )]
    private ID m_id;

    [SerializeField, Header( "ヒロイン名" )]
    private HeroineName m_heroineName;

    [SerializeField, Header( "コメント" )]
    private Comment    m_comment;

    [SerializeField, Header( "推しメンユニット" )]
    private Unit       m_unit;

    private Action<long>  m_cardNumDel;
    private bool          m_initCardSetFlag;

    /// <summary>
    /// profileData is captured by the click closures. Each edit callback updates it, so the next
    /// dialog opens with the latest text. These callbacks change only the snapshot and the label.
    /// </summary>
    private void Start()
    {
        ProfileUserData profileData = new ProfileUserData();

        //称号
        this.m_title.SetTexture( profileData.TitlePath, profileData.TitlePath02 );

        //ランク
        this.m_rank.Init( profileData.CurrentRank, profileData.RankExp, profileData.RankGage );

        //誕生日
        this.m_birthDay.SetLabel( profileData.BirthDay );
        this.m_birthDay.SetBtn();

        //ユーザー名
        this.m_userName.SetLabel( profileData.UserName );
        AppClickSoundEventClick.Get( this.m_userName.col.gameObject ).onClick += ( go ) =>
        {
            MonoSingleton<MenuProfileDialogManager>.Instance.UserNameChangeDialogOpen( profileData.UserName, ( str ) =>
            {
                profileData.UserName = str;
                this.m_userName.SetLabel( profileData.UserName );
            }, null );
        };

        //ID
        this.m_id.SetLabel( profileData.PublicId );
        // Shows a notice and copies the public ID to the clipboard as decimal text. The "[000000]"
        // prefix is an NGUI colour tag that makes the message black.
        AppClickSoundEventClick.Get( this.m_id.col.gameObject ).onClick += ( go ) =>
        {
            string title = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Profile, 1793 );
            string message = "[000000]" + PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Profile, 1794 );
            MonoSingleton<MenuProfileDialogManager>.Instance.SimpleMiDialogOpen( title, message, UIDialog.Icon.Edit, null );
            PluginManager.ClipboardCopy( profileData.PublicId.ToString() );
        };

        //ヒロイン名
        this.m_heroineName.SetLabel( profileData.HeroineName );
        AppClickSoundEventClick.Get( this.m_heroineName.col.gameObject ).onClick += ( go ) =>
        {
            MonoSingleton<MenuProfileDialogManager>.Instance.HeroineNameChangeDialogOpen( profileData.HeroineName, ( str ) =>
            {
                profileData.HeroineName = str;
                this.m_heroineName.SetLabel( profileData.HeroineName );
            }, null );
        };

        //コメント
        this.m_comment.SetLabel( profileData.Comment );
        AppClickSoundEventClick.Get( this.m_comment.col.gameObject ).onClick += ( go ) =>
        {
            MonoSingleton<MenuProfileDialogManager>.Instance.CommentChangeDialogOpen( profileData.Comment, ( str ) =>
            {
                profileData.Comment = str;
                this.m_comment.SetLabel( profileData.Comment );
            }, null );
        };

        //推しメンユニット
        this.m_unit.Init( profileData.FavoriteUnit );
    }

    // Settingのやつ
    public void EnableSetting( bool enable )
    {
        // Toggles the whole panel. Unity runs Start the first time the object becomes active, so
        // data is read on first display, not on later toggles.
        this.gameObject.SetActive( enable );
    }

    private class ProfileUserData
    {
        /// <summary>
        /// Reads the user once at construction. Title paths come from the AppSceneMenuProfile scene
        /// instance, which must already exist.
        /// </summary>
        public ProfileUserData()
        {
            var userData = SysUser.Instance;

            this.setTitlePath();
            this.setRankData( userData );
            this.setUserData( userData );
        }

        public string TitlePath { get; private set; }
        public string TitlePath02 { get; private set; }

        public int CurrentRank { get; private set; }
        public long RankExp { get; private set; }
        public float RankGage { get; private set; }

        public string BirthDay { get; private set; }
        public string UserName { get; set; }
        public uint PublicId { get; private set; }
        public string HeroineName { get; set; }
        public string Comment { get; set; }

        public List<long?> FavoriteUnit { get; private set; }

        private void setTitlePath()
        {
            this.TitlePath = AppScene<AppSceneMenuProfile>.Instance.PathTitlePlate;
            this.TitlePath02 = AppScene<AppSceneMenuProfile>.Instance.PathTitlePlate02;
        }

        private void setRankData( Comm.Core.Api.GenericObjects.User.UserObject userData_ )
        {
            this.CurrentRank = userData_.u_status.player_rank;
            // RankExp and RankGage are taken from SysUser's precomputed values, not derived from
            // player_rank here.
            this.RankExp     = SysUser.NeedEXP;
            this.RankGage    = SysUser.ExpFillAmount;
        }

        private void setUserData( Comm.Core.Api.GenericObjects.User.UserObject userData_ )
        {
            // A null birthday becomes an empty string, which SetBtn uses to hide the toggle.
            // Otherwise the value is parsed and shown as year/month/day, with no leading zeros on
            // month and day.
            if ( userData_.birthday == null )
            {
                this.BirthDay = string.Empty;
            }
            else
            {
                this.BirthDay = DateTime.Parse( userData_.birthday ).ToString( "yyyy/M/d" );
            }
            
            this.UserName     = userData_.player_name;
            this.PublicId     = userData_.public_id;
            this.HeroineName  = userData_.heroine_name;
            this.Comment      = userData_.self_introduction;

            // Uses only the first favorite deck, so u_deck_favorite must hold at least one entry.
            // That deck's unit array must have at least six slots, and the list always gets
            // exactly six entries, with null for empty slots.
            var deckFavorite = userData_.u_deck_favorite[0];

            this.FavoriteUnit = new List<long?>();

            long?[] unitArray = SysUser.GetUnitArray( Sys.UnitType.Favorite, deckFavorite.deck_no );
            this.FavoriteUnit.Add( unitArray[0] );
            this.FavoriteUnit.Add( unitArray[1] );
            this.FavoriteUnit.Add( unitArray[2] );
            this.FavoriteUnit.Add( unitArray[3] );
            this.FavoriteUnit.Add( unitArray[4] );
            this.FavoriteUnit.Add( unitArray[5] );
        }
    }
}
