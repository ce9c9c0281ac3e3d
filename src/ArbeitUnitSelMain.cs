/*
 * Runs the work-spot unit selection screen. onAwake creates the selection model, dialog manager,
 * deck wrapper and a procedure that Update runs every frame. Create then builds the spot list,
 * character icons, campaign popup, button handlers and member dialog, and refreshes the dependent
 * UI through changeReration. onStart either wires the start button and points the procedure at
 * SelectUpdate, or hands over to a tutorial. Slot card numbers live in SelectedMember and are
 * written through UserDeck into the first workspot deck on SysUser, so picks and swaps change that
 * deck directly. The calls must come in the order onAwake, Create, onStart.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArbeitUnitSelMain : MonoBehaviour {

    /// <summary>
    ///  UI情報
    /// </summary>
    [SerializeField, Header( "UI" )]
    private UI m_ui;

    /// <summary>
    ///  現在アクティブなキャラクター管理
    /// </summary>
    private SelectedMember m_selected;

    /// 
    ///  ダイアログ管理
    /// 
    private int m_currentAreaId = 1;
    /// <summary>
    /// Built in onAwake with the fixed screen tag.
    /// </summary>
    private ArbeitUnitSelDialogManager m_dialogManager;

    /// 
    ///  プロシージャ
    /// 
    private Procedure m_proc;

    /// 
    ///  デッキ
    /// 
    private UserDeck m_userDeck;

    /// 
    ///  管理データ
    /// 
    private string m_tagName = "ArbeitUnitSel";

    /// 
    ///  プロパティ
    /// 
    private ArbeitUnitSelDialogManager Dialog {
        get { return m_dialogManager; }
    }

    public int AreaId {
        get { return m_currentAreaId; }
    }

    public UserDeck Deck {
        get { return m_userDeck; }
    }

    /// <summary>
    ///  初期化
    /// </summary>
    public void onAwake() {
        m_selected = new SelectedMember();

        m_dialogManager = new ArbeitUnitSelDialogManager( m_tagName );

        m_userDeck = new UserDeck();

        // Starts with an empty function, so Update does nothing until onStart sets SelectUpdate.
        m_proc = new Procedure( () => { } );
    }

    /// <summary>
    ///  生成
    /// </summary>
    public void Create( string tagName_ ) {

        //  リスト生成
        MonoSingleton<ArbeitUnitSelItemManager>.Instance.CreateSpotList(
            AreaId,
            m_ui.spotList.scroll.camera,
            tagName_
        );

        // Must run before createBtnEvents: the member-select loop takes its length from
        // GetCardNoList, which is null until CreateIconList has run.
        createCharactorIcon( tagName_ );

        // Shows, rotates or hides the campaign popup depending on how many campaigns exist.
        m_ui.spotList.pop.Setting();

        //  ボタンイベント
        createBtnEvents();

        //  ダイアログ生成
        createDialogs();

        //  再描画
        changeReration();
    }
    /// <summary>
    ///  ボタンイベント
    /// </summary>
    private void createBtnEvents() {
        createBtnEventSupport();
        createBtnEventMemberSelect();
    }

    /// <summary>
    ///  ダイアログ
    /// </summary>
    private void createDialogs() {
        createDialogMember();
    }

    /// <summary>
    ///  スタート
    /// </summary>
    public void onStart() {
        // Not tutorial and not review gives normal play; not tutorial but review gives the review
        // tutorial; any tutorial case gives the new tutorial. Both tutorial branches hide the
        // popup and leave the start button and m_proc.Func unset.
        if ( !ArbeitUnitSelTutorialMain.IsTutorial() && !MonoSingleton<AppUser>.Instance.IsReview ) {
            createBtnEventStart();
            m_proc.Func = SelectUpdate;
            UIIn( subTutorial );
        } else if ( !ArbeitUnitSelTutorialMain.IsTutorial() && MonoSingleton<AppUser>.Instance.IsReview ) {
            m_ui.spotList.pop.Disable();

            var tutorial = new ArbeitUnitSelTutorialMain( this );
            tutorial.onStart( ArbeitUnitSelTutorialMain.TutorialType.Review );
        } else {
            m_ui.spotList.pop.Disable();

            var tutorial = new ArbeitUnitSelTutorialMain( this );
            tutorial.onStart( ArbeitUnitSelTutorialMain.TutorialType.New );
        }
    }

    private void subTutorial() {
        // Runs after the In animations finish; it turns the UI collider off and shows the
        // sub-tutorial.
        AppUICollider.Off();
        AppScene<AppSceneArbeitUnitSel>.Instance.TutorialSub.In( null );
    }

    /// <summary>
    ///  インアウト
    /// </summary>
    /// <param name="finishDel_"></param>
    public void UIIn( System.Action finishDel_ ) {
        m_ui.In( finishDel_ );
    }
    public void UIOut( System.Action finishDel_ ) {
        // The collider is turned back on before the out animations start.
        AppUICollider.On();
        m_ui.Out( finishDel_ );
    }

    /// <summary>
    ///  スタートボタンのイベントを追加
    /// </summary>
    /// <param name="event_"></param>
    public void AddBtnStartEvent( System.Action event_ ) {
        m_ui.member.btnStart.btn.SetDelegate( ( state_ ) => {
            event_();
        } );
    }

    /// <summary>
    ///  更新
    /// </summary>
    private void Update() {
        // Unity calls this every frame; m_proc exists only after onAwake.
        m_proc.Update();
    }

    /// <summary>
    ///  選択処理
    /// </summary>
    public void SelectUpdate() {
        // Called every frame once set; the item manager's own counter limits the real refresh to
        // every 30th call.
        MonoSingleton<ArbeitUnitSelItemManager>.Instance.onUpdate();
    }

    /// <summary>
    ///   リデザイン
    /// </summary>
    private void changeReration() {
        // Empty slots become chara id 0; the ids feed the spot list filter and the relation text,
        // and then the start button state is recomputed.
        int[] charaIds = m_selected.GetCharaIdList();

        MonoSingleton<ArbeitUnitSelItemManager>.Instance.Change( m_currentAreaId, charaIds );
        m_ui.member.Change( charaIds );

        changeBtnStart();
    }
    /// <summary>
    ///  スタートボタン
    /// </summary>
    private void changeBtnStart() {
        if ( isBtnStartEnable() ) {
            m_ui.member.btnStart.Enable();
        } else {
            m_ui.member.btnStart.Disable();
        }
    }

    /// <summary>
    ///  メンバー詳細ダイアログ
    /// </summary>
    private void createDialogMember() {
        // Ignores a -1 card number. Otherwise it puts the chosen card into the selected slot, and
        // if another slot now holds the same number, that slot receives the old card. For example,
        // slots [A, B] with slot 0 selected and B chosen become [B, A].
        Dialog.Member.ClickEvent = ( cardUnitNo_ ) => {
            if ( isExistCard( cardUnitNo_ ) ) {
                // 選択中のキャラクター情報を今のキャラクターに移す
                long noId = m_selected.GetCardNo();
                int idx = m_selected.SelectedIdx;

                //  キャラ差し替え
                setIcon( idx, cardUnitNo_ );

                //  登録先が被っていたら交換する
                int change;
                // The search compares the other slots against the card just placed at idx.
                if ( ( change = m_selected.GetSearchIdxFromCardNo( idx ) ) >= 0 ) {
                    setIcon( change, noId );
                }

                changeReration();
            }
        };
    }

    /// <summary>
    ///  サポートボタン
    /// </summary>
    private void createBtnEventSupport() {
        m_ui.member.btnSupport.btn.SetDelegate( ( state_ ) => {
            // Opens the talk dialog for the current area.
            Dialog.TalkComp.In( m_currentAreaId );
        } );
    }

    /// <summary>
    ///  スタートボタン
    /// </summary>
    private void createBtnEventStart() {
        AddBtnStartEvent( () => {
            AppUICollider.On();

            // Sends the slot card list; on success the area id and both card numbers, read back
            // from workspot deck 0, are passed to the game scene.
            MonoSingleton<ArbeitUnitSelManager>.Instance.ConnectArbeitStart(
                m_selected.GetCardNoList(),
                () => { //  成功
                    //  保存：workspot
                    var deck = SysUser.Instance.u_deck_workspot[ 0 ];
                    var keyValue = new KeyValuePair<string, object>[]{
                        new KeyValuePair<string, object>( "areaId",m_currentAreaId ),
                        new KeyValuePair<string, object>( "cardUnitNoList" ,new long[2]{ deck.card_no_1, deck.card_no_2})
                    };

                    //  シーン遷移
                    AppSceneManager.Next( AppScreen.ScreenType.Arbeit_Game, keyValue );
                },
                ( errorCode_ ) => { //  エラー
                }
            );
        } );
    }

    /// <summary>
    ///  メンバーセレクト
    /// </summary>
    private void createBtnEventMemberSelect() {
        // One click handler per slot; btnId copies i so each closure keeps its own slot. A click
        // selects the slot and opens the member dialog with that slot's card.
        for ( int i = 0, l = m_selected.GetCardNoList().Length; i < l; ++i ) {
            var btnId = i;
            AppClickSoundEventClick.Get( m_selected.GetBtnObject( i ) ).onClick += ( go ) => {
                m_selected.SetSelectedIdx( btnId );
                Dialog.Member.In( m_selected.GetCardNo( btnId ) );
            };
        }
    }

    /// <summary>
    ///  キャラアイコンを生成
    /// </summary>
    private void createCharactorIcon( string tagName_ ) {
        // The number of slots comes from iconList set in the inspector; UserDeck.GetCardNo gives
        // -1 for any index past 1 or when there is no deck.
        int length = m_ui.member.iconList.Length;

        m_selected.CreateIconList( length );

        for ( int i = 0; i < length; ++i ) {
            var idx = i; //  匿名対策
            var cardUnitNo = m_userDeck.GetCardNo( i );
            // The icon prefab is instantiated as a child of the slot's link object.
            var btnObj = NGUITools.AddChild( m_ui.member.iconList[ i ].linkObj, MonoSingleton<ArbeitUnitSelDataManager>.Instance.IconPrefab );
            m_selected.Set( idx, btnObj, cardUnitNo );

            //  アイコンテクスチャセット
            var cardId = m_selected.GetCardId();
            // The parameterless getters work here because Set has just made idx the selected slot.
            m_selected.GetIcon().SetTexture( cardId, true, m_tagName );

            // The card is read at tap time, so the detail reflects later swaps; an empty slot (-1)
            // does nothing.
            LongTapHelper.Get( m_selected.GetBtnObject() ).OnLongTap += () => {
                if ( !isExistCard( m_selected.GetCardNo( idx ) ) ) { return; }

                StaticDialog.CardDetail_InUserCard( m_selected.GetCardNo( idx ) );
            };

            //  テキストセット
            m_ui.member.SetIconName( idx, cardId );
        }
    }

    /// <summary>
    ///  アイコンセット
    /// </summary>
    /// <param name="idx_"></param>
    /// <param name="cardNo_"></param>
    private void setIcon( int idx_, long cardNo_ ) {
        // The card number is written to both the model and the deck, and then the texture and name
        // are refreshed.
        m_selected.SetCardNo( idx_, cardNo_ );
        m_userDeck.SetCardNo( idx_, cardNo_ );

        //  アイコンテクスチャ
        var cardId = m_selected.GetCardId( idx_ );
        m_selected.GetIcon( idx_ ).SetTexture( cardId, true, m_tagName );

        //  キャラ名
        m_ui.member.SetIconName( idx_, cardId );
    }

    /// <summary>
    ///  スタートボタンの表示切替
    /// </summary>
    /// <returns></returns>
    private bool isBtnStartEnable() {
        // Returns false if any slot holds -1; only -1 counts as empty, so a card number of 0
        // passes.
        for ( int i = 0, l = m_selected.GetCardNoList().Length; i < l; ++i ) {
            if ( !isExistCard( m_selected.GetCardNo( i ) ) ) { return false; }
        }
        return true;
    }
    /// <summary>
    ///  キャラの存在確認
    /// </summary>
    /// <param name="cardNo_"></param>
    /// <returns></returns>
    private bool isExistCard( long cardNo_ ) {
        return ( cardNo_ == -1 ) ? false : true;
    }


    /// <summary>
    ///  UI情報
    /// </summary>
    [System.Serializable]
    public class UI {
        public SpotList spotList;
        public Member member;

        public UI() { }

        public void In( System.Action finish_ ) {
            // The spot list plays In without a callback, so finish_ is tied to the member
            // animation.
            spotList.In();
            member.In( finish_ );
        }

        public void Out( System.Action finish_ ) {
            spotList.Out();
            member.Out( finish_ );
        }

        /// <summary>
        ///  スポットリスト
        /// </summary>
        [System.Serializable]
        public class SpotList : AnimatorObject {
            public UILabel title;

            /// <summary>
            ///  ポップアップ
            /// </summary>
            public PopInfo pop;

            /// <summary>
            ///  スクロール
            /// </summary>
            public Scroll scroll;

            public SpotList() { }


            //  クラス型
            [System.Serializable]
            public class PopInfo {
                public Animator animator;
                public Animator labelAnimator;

                public UILabel label;
                public AnimationEventHelper labelAnimeHelper;

                public PopInfo() { }

                public void Enable() {
                    animator.gameObject.SetActive( true );
                }
                public void Disable() {
                    animator.gameObject.SetActive( false );
                }

                public void SetLabel( string label_ ) {
                    label.text = label_;
                }

                public void Setting() {
                    // Zero campaigns hides the popup and one plays "On" with the first string.
                    // With more than one, each label animation event advances idxCnt modulo the
                    // count; for example, with three campaigns the label goes 0, 1, 2, 0.
                    int campaignCnt = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.Arbeit.GetCampaignCount();
                    if ( campaignCnt > 0 ) {
                        Enable();
                        SetLabel( MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.Arbeit.GetCampaignString( 0 ) );
                        if ( campaignCnt > 1 ) {
                            int idxCnt = 0;
                            labelAnimeHelper.Event = ( idx ) => {
                                idxCnt = ( idxCnt + 1 ) % campaignCnt;
                                SetLabel( MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.Arbeit.GetCampaignString( idxCnt ) );
                            };
                            AnimatorHelper.Get( labelAnimator ).Play( "Loop", null, null );
                        } else {
                            AnimatorHelper.Get( labelAnimator ).Play( "On", null, null );
                        }
                    } else {
                        Disable();
                    }
                }
            }

            [System.Serializable]
            public class Scroll {
                public UIScrollViewCamera camera;
                public GameObject linkObj;
                public UIGrid uiGrid;

                public Scroll() { }
            }
        }

        [System.Serializable]
        public class Member : AnimatorObject {
            public UILabel plateLabel;
            public Icon[] iconList;

            public Relation relation;

            public Btn btnSupport;

            public Btn btnStart;

            public Member() { }

            public void SetIconName( int idx_, int cardId_ ) {
                if ( iconList.Length < idx_ ) {
                    return;
                }

                iconList[ idx_ ].charaName.text = getCardIconName( cardId_ );
            }

            private string getCardIconName( int cardId_ ) {
                var str = string.Empty;
                // A non-positive id, such as the -1 GetCardId returns for a missing card, gives an
                // empty name.
                if ( cardId_ > 0 ) {
                    var card = SysMaster.GetCardObject( cardId_ );
                    str = SysString.GetCharaFullName( card.chara_id );
                }

                return str;
            }

            public void Change( int[] charaIds_ ) {
                relation.Set( charaIds_ );
            }


            [System.Serializable]
            public class Icon {
                public GameObject linkObj;
                public UILabel charaName;
                public Icon() { }
            }

            [System.Serializable]
            public class Relation {
                public UILabel title;
                public UILabel body;
                public Relation() { }

                public void Set( int[] charaIds_ ) {
                    // The relation text comes from the data manager for the given chara ids.
                    body.text = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.GetRelationText( charaIds_ );
                }
            }
        }

        /// <summary>
        ///  ボタン
        /// </summary>
        [System.Serializable]
        public class Btn {
            public CommonButton btn;

            public Btn() { }

            public void Enable() {
                // Enable turns the collider on and removes the grey; Disable does the reverse.
                btn.EnableCollider( true );
                btn.SetGreyedOut( false );
            }
            public void Disable() {
                btn.EnableCollider( false );
                btn.SetGreyedOut( true );
            }
        }

        /// <summary>
        ///  アニメーションオブジェクト
        /// </summary>
        [System.Serializable]
        public class AnimatorObject {
            [SerializeField]
            private Animator m_anime;
            /// <summary>
            /// Fetched from m_anime the first time Anime is used.
            /// </summary>
            private AnimatorHelper m_animeHelper;
            private System.Action m_finishDel;

            public AnimatorObject() { }

            public AnimatorHelper Anime {
                get {
                    if ( m_animeHelper == null ) {
                        m_animeHelper = AnimatorHelper.Get( m_anime );
                    }
                    return m_animeHelper;
                }
            }

            public void In( System.Action finishDel = null ) {
                // Each play stores its callback over any earlier one, so when an animation
                // finishes it calls whichever callback was stored last.
                m_finishDel = finishDel;
                Anime.Play( "In", ( go ) => { onFinish(); }, null );
            }

            public void Out( System.Action finishDel = null ) {
                m_finishDel = finishDel;
                Anime.Play( "Out", ( go ) => { onFinish(); }, null );
            }

            public void On( System.Action finishDel = null ) {
                m_finishDel = finishDel;
                Anime.Play( "On", ( go ) => { onFinish(); }, null );
            }

            public void Off( System.Action finishDel = null ) {
                m_finishDel = finishDel;
                Anime.Play( "Off", ( go ) => { onFinish(); }, null );
            }

            private void onFinish() {
                if ( m_finishDel != null ) {
                    m_finishDel();
                }
            }
        }
    }

    /// <summary>
    ///  デッキ情報
    /// </summary>
    public class UserDeck {
        /// <summary>
        /// A snapshot of the deck taken at construction and restored by Reset.
        /// </summary>
        private Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject m_deckDefault; //  初期配置

        public UserDeck() {
            create();
            // Matches the -1 that isExistCard treats as an empty slot.
            NoNumber = -1;
        }

        /// <summary>
        ///  プロパティ
        /// </summary>
        public long NoNumber { get; private set; }

        /// <summary>
        ///  デッキオブジェクト取得
        /// </summary>
        /// <returns></returns>
        public Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject GetDeck() {
            // Returns null when the workspot array is missing or empty.
            if ( SysUser.Instance.u_deck_workspot == null ) { return null; }
            if ( SysUser.Instance.u_deck_workspot.Length < 1 ) { return null; }

            return SysUser.Instance.u_deck_workspot[ 0 ];
        }

        /// <summary>
        ///  キャラ配置ユーザーデータを取得
        /// </summary>
        /// <param name="idx_"></param>
        /// <returns></returns>
        public long GetCardNo( int idx_ ) {
            // Index 0 maps to card_no_1 and 1 to card_no_2; any other index, or no deck, gives
            // NoNumber.
            var cardNo = NoNumber;
            var deck = GetDeck(); //  デッキの中の[キャラ]
            if ( deck != null ) {
                if ( idx_ == 0 ) {
                    cardNo = deck.card_no_1;
                } else if ( idx_ == 1 ) {
                    cardNo = deck.card_no_2;
                }
            }
            return cardNo;
        }

        /// <summary>
        ///  データ変更
        /// </summary>
        /// <param name="idx_"></param>
        /// <param name="cardNo_"></param>
        public void SetCardNo( int idx_, long cardNo_ ) {
            // Writes straight into the deck object held by SysUser; indices other than 0 and 1 are
            // ignored. The deck exists because the constructor creates one when it is missing.
            var deck = GetDeck(); //  デッキの中の[キャラ]
            if ( idx_ == 0 ) {
                deck.card_no_1 = cardNo_;
            } else if ( idx_ == 1 ) {
                deck.card_no_2 = cardNo_;
            }
        }

        /// <summary>
        ///  標準配置にリセット
        /// </summary>
        public void Reset() {
            // Puts the snapshot object itself back into slot 0.
            SysUser.Instance.u_deck_workspot[ 0 ] = m_deckDefault;
        }

        /// <summary>
        ///  生成
        /// </summary>
        private void create() {
            createDefault();
        }
        private void createDefault() {
            var deck = GetDeck();
            // When there is no deck, a default one is created so the copy below has a source.
            if ( deck == null ) {
                createWorkSpot();
                deck = GetDeck();
            }

            // Copied field by field into a new object, so later SetCardNo calls on the live deck
            // leave the snapshot unchanged.
            m_deckDefault = new Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject();
            m_deckDefault.deck_no = deck.deck_no;
            m_deckDefault.deck_name = deck.deck_name;
            m_deckDefault.card_no_1 = deck.card_no_1;
            m_deckDefault.card_no_2 = deck.card_no_2;

        }
        private void createWorkSpot() {
            SysUser.Instance.u_deck_workspot = new Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject[] {
                new Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject()
            };

            // The default deck is number 1, named "1", with both card numbers 0.
            SysUser.Instance.u_deck_workspot[ 0 ].deck_no = 1;
            SysUser.Instance.u_deck_workspot[ 0 ].deck_name = "1";
            SysUser.Instance.u_deck_workspot[ 0 ].card_no_1 = 0;
            SysUser.Instance.u_deck_workspot[ 0 ].card_no_2 = 0;
        }
    }

    /// <summary>
    ///  選択キャラクター管理
    /// </summary>
    public class SelectedMember {
        private IconData[] m_iconList;

        /// <summary>
        /// Set by Set and by the member-select click; the parameterless getters and setters act on
        /// this slot.
        /// </summary>
        private int m_selectedIdx; //  選択中のキャラクターのindex

        public SelectedMember() {
        }

        /// <summary>
        ///  プロパティ
        /// </summary>
        public int SelectedIdx {
            get { return m_selectedIdx; }
        }

        /// <summary>
        ///  ボタンオブジェクト
        /// </summary>
        /// <returns></returns>
        public GameObject GetBtnObject() {
            return GetBtnObject( m_selectedIdx );
        }
        public GameObject GetBtnObject( int idx_ ) {
            return getIconData( idx_ ).btnObj;
        }

        /// <summary>
        ///  アイコンリスト生成
        /// </summary>
        /// <param name="length_"></param>
        public void CreateIconList( int length_ ) {
            // Must run before any other member: until then isExistIcon is false, getIconData
            // returns null and GetCardNoList returns null.
            m_iconList = new IconData[ length_ ];
            for ( int i = 0; i < length_; ++i ) {
                m_iconList[ i ] = new IconData();
            }
        }

        /// <summary>
        ///  アイコンを取得
        /// </summary>
        /// <param name="idx_"></param>
        /// <returns></returns>
        public UICardIcon GetIcon( int idx_ ) {
            IconData data = getIconData( idx_ );
            if ( data == null ) { return null; }
            return data.icon;
        }
        public UICardIcon GetIcon() {
            return GetIcon( m_selectedIdx );
        }

        private IconData getIconData( int idx_ ) {
            // Returns null only while the list is missing or empty; the index itself is not
            // range-checked.
            if ( !isExistIcon() ) { return null; }
            return m_iconList[ idx_ ];
        }

        /// <summary>
        ///  [自分以外]から同じキャラクター番号を検索する
        /// </summary>
        /// <param name="idx_"></param>
        /// <returns>重複中のindex</returns>
        public int GetSearchIdxFromCardNo( int idx_ ) {
            // Returns the first other slot holding the same number, or -1; for example, [5, 7, 5]
            // with idx 0 gives 2.
            int length = GetCardNoList().Length;
            long no = GetCardNo( idx_ );
            for ( int i = 0; i < length; ++i ) {
                if ( i == idx_ ) { continue; }

                if ( no == GetCardNo( i ) ) {
                    return i;
                }
            }
            return -1;
        }


        /// <summary>
        ///  キャラクター番号を取得
        /// </summary>
        /// <returns></returns>
        public long GetCardNo() {
            return GetCardNo( m_selectedIdx );
        }
        public long GetCardNo( int idx_ ) {
            return getIconData( idx_ ).cardUnitNo;
        }

        /// <summary>
        ///  キャラクター番号のリストを取得
        /// </summary>
        /// <returns></returns>
        public long[] GetCardNoList() {
            if ( !isExistIcon() ) { return null; }
            int length = m_iconList.Length;
            var list = new long[ length ];
            for ( int i = 0; i < length; ++i ) {
                list[ i ] = m_iconList[ i ].cardUnitNo;
            }

            return list;
        }

        public int GetCardId() {
            return GetCardId( m_selectedIdx );
        }
        public int GetCardId( int idx_ ) {
            var cardId = -1;
            // Gives -1 when SysUser has no card for the slot's number.
            var card = SysUser.GetCardObject( getIconData( idx_ ).cardUnitNo );
            if ( card != null ) {
                cardId = card.card_id;
            }

            return cardId;
        }

        /// <summary>
        ///  キャラクターIDのリスト
        /// </summary>
        /// <returns></returns>
        public int[] GetCharaIdList() {
            // A slot with no user card gives chara id 0; otherwise the card's chara id is looked
            // up in the master data.
            var cardNoList = GetCardNoList();
            if ( cardNoList == null ) { return null; }

            int length = cardNoList.Length;
            var charaIdList = new int[ length ];
            for ( int i = 0; i < length; ++i ) {
                var card = SysUser.GetCardObject( cardNoList[ i ] );
                if ( card == null ) {
                    charaIdList[ i ] = 0;
                } else {
                    charaIdList[ i ] = SysMaster.GetCardObject( card.card_id ).chara_id;
                }
            }

            return charaIdList;
        }

        /// <summary>
        ///  全項目を一度に変更する
        /// </summary>
        /// <param name="idx_"></param>
        /// <param name="btnObj_"></param>
        /// <param name="cardUnitNo_"></param>
        public void Set( int idx_, GameObject btnObj_, long cardUnitNo_ ) {
            var data = getIconData( idx_ );
            data.btnObj = btnObj_;
            data.icon = data.btnObj.GetComponent<UICardIcon>();
            data.cardUnitNo = cardUnitNo_;

            // Also makes idx the selected slot, which createCharactorIcon relies on.
            SetSelectedIdx( idx_ );
        }

        /// <summary>
        ///  選択中のindexをセット
        /// </summary>
        /// <param name="idx_"></param>
        /// <returns></returns>
        public SelectedMember SetSelectedIdx( int idx_ ) {
            m_selectedIdx = idx_;
            return this;
        }

        /// <summary>
        ///  キャラクター番号を変更
        /// </summary>
        /// <param name="cardNo_"></param>
        /// <returns></returns>
        public SelectedMember SetCardNo( long cardNo_ ) {
            return SetCardNo( m_selectedIdx, cardNo_ );
        }
        public SelectedMember SetCardNo( int idx_, long cardNo_ ) {
            getIconData( idx_ ).cardUnitNo = cardNo_;
            return this;
        }

        /// <summary>
        ///  ボタンオブジェクトを変更
        /// </summary>
        /// <param name="obj_"></param>
        /// <returns></returns>
        public SelectedMember SetBtnObject( GameObject obj_ ) {
            SetBtnObject( m_selectedIdx, obj_ );
            return this;
        }
        public SelectedMember SetBtnObject( int idx_, GameObject obj_ ) {
            getIconData( idx_ ).btnObj = obj_;
            return this;
        }


        /// <summary>
        ///  キャラの存在確認
        /// </summary>
        /// <returns></returns>
        private bool isExistIcon() {
            if ( m_iconList == null ) { return false; }
            if ( m_iconList.Length < 1 ) { return false; }
            return true;
        }

        /// <summary>
        ///   管理クラス
        /// </summary>
        public class IconData {
            public GameObject btnObj;
            public UICardIcon icon;
            public long cardUnitNo;

            public IconData() { }
        }
    }
}
