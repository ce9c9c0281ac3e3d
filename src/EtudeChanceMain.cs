/*
 * Runs the chance sequence on one screen component. In sets up state and plays the dialog
 * entrance, then every card is dealt and opened; that first opening leads to the tutorial, which
 * ends by calling idle. The exchange button sends the marked-card mask to the server and downloads
 * item icons. It then slides the marked cards out and new ones in, opens them, and runs the shine,
 * reward, result and achievement screens before calling In's finish callback. m_openResult picks
 * what follows a card opening and switches from tutorial to changed on a button press.
 */
using Comm.Core.Api.GenericObjects.Others;
using Comm.Core.Api.Tipping.Change.Response;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EtudeChanceMain : MonoBehaviour {
    // 報酬画面のリソースパス.
    public const string PathReward = "Prefab/UI/EtudeMain/EtudeMain_Chance_Reward.prefab";
    // 結果画面のリソースパス.
    public const string PathResult = "Prefab/UI/EtudeMain/EtudeMain_Chance_Result.prefab";

    /// <summary>
    /// 以下、UI.
    /// </summary>
    [Serializable]
    public class UI {
        /// <summary>
        /// ダイアログ.
        /// </summary>
        public Dialog dialog;

        /// <summary>
        /// イン.
        /// </summary>
        /// <param name="finish_">終わり.</param>
        public void In( Action finish_ ) {
            // Forwards to the dialog's entrance animation; finish_ runs when that animation
            // completes.
            dialog.In( finish_ );
        }

        /// <summary>
        /// Dialog.
        /// </summary>
        [Serializable]
        public class Dialog : AnimatorObject {
            // タイトル.
            public Title title;
            // 説明.
            public Explain explain;
            // 交換ボタン.
            public ChangeBtn btnChange;
            // てちよく.のアイコン郡.
            public EtudeChanceCardIconGroup icons;

            /// <summary>
            /// タイトル.
            /// </summary>
            [Serializable]
            public class Title {
                // ラベル.
                public UILabel label;
            }

            /// <summary>
            /// 説明.
            /// </summary>
            [Serializable]
            public class Explain {
                public UILabel title; // タイトル.
                public UILabel body; // 本文.
                public ExplainIcon[] iconList;// てちよくアイコンリスト.
            }

            /// <summary>
            /// アイコンの説明.
            /// </summary>
            [Serializable]
            public class ExplainIcon {
                public UISprite sprite;// アイコン.
                public UILabel explain;// 説明.
            }

            /// <summary>
            /// 交換ボタン.
            /// </summary>
            [Serializable]
            public class ChangeBtn {
                public BtnInfo btn; // ボタンの中身.
                /// <summary>
                /// Index 0 is the look used when no card is marked and index 1 the look used while
                /// any card is marked; Change picks between them.
                /// </summary>
                private readonly string[] m_sprites = { "ChanceBtn_02", "ChanceBtn_01" };

                /// <summary>
                /// 交換ボタンを押下したら.
                /// </summary>
                /// <param name="on_">押下状態</param>
                public void Change( bool on_ ) {
                    // Receives whether any card is marked, so the sprite follows the whole mask
                    // rather than the tapped card's own state.
                    if( on_ ) {
                        btn.sprite.spriteName = m_sprites[ 1 ];
                    }
                    else {
                        btn.sprite.spriteName = m_sprites[ 0 ];
                    }
                }
            }
        }

        /// <summary>
        /// ボタンにあるもの全部.
        /// </summary>
        [Serializable]
        public class BtnInfo {
            public GameObject btn;// ボタン.
            public UILabel label;// ラベル.
            public UISprite sprite;// スプライト.
            public PrideRia.UILabelColorContainerMaster labelColor;// ラベルの色.
            public PrideRia.WidgetColorContainer spriteColor;// スプライトの色.
            public BoxCollider collider; //コライダー.

            /// <summary>
            /// クリック有効化.
            /// </summary>
            public void Enable() {
                // Color index 0 goes with an enabled collider and index 1 with a disabled one, so
                // the button's look and its clickability change together.
                color( 0 );
                collider.enabled = true;
            }

            /// <summary>
            /// クリック無効化.
            /// </summary>
            public void Disable() {
                color( 1 );
                collider.enabled = false;
            }

            /// <summary>
            /// 色の変更.
            /// </summary>
            /// <param name="idx_">色のインデックス.</param>
            private void color( int idx_ ) {
                // Either color container may be unassigned; a missing one is skipped.
                if( labelColor != null ) {
                    labelColor.ApplyColorIndex = idx_;
                }
                if( spriteColor != null ) {
                    spriteColor.ApplyColorIndex = idx_;
                }
            }

            /// <summary>
            /// 処理を登録.
            /// </summary>
            /// <param name="process_">処理.</param>
            public void AddEventClick( Action process_ ) {
                // The handler is added with +=, so each call stacks another handler on the same
                // button and all of them run on a click.
                UIEventListener.Get( btn ).onClick += (go) => {
                    process_();
                };
            }
        }

        /// <summary>
        /// アニメーションオブジェクト
        /// </summary>
        [Serializable]
        public class AnimatorObject {
            // アニメーター.
            [SerializeField] private Animator m_anime;
            // アニメーターヘルパー.
            private AnimatorHelper m_animeHelper;
            // 終わり処理.
            private Action m_finishDel;

            /// <summary>
            /// アニメーターヘルパー.
            /// </summary>
            public AnimatorHelper Anime {
                get {
                    // The animator helper is fetched on first use and cached for later calls.
                    if( m_animeHelper == null ) {
                        m_animeHelper = AnimatorHelper.Get( m_anime );
                    }
                    return m_animeHelper;
                }
            }

            /// <summary>
            /// インする.
            /// </summary>
            /// <param name="finishDel">終わり処理.</param>
            public void In( Action finishDel = null ) {
                // Each object has a single completion slot, so starting another animation before
                // this one ends replaces the pending callback.
                m_finishDel = finishDel;
                Anime.Play( "In", ( go ) => { onFinish(); } );
            }

            /// <summary>
            /// アウトする.
            /// </summary>
            /// <param name="finishDel">終わり処理.</param>
            public void Out( Action finishDel = null ) {
                m_finishDel = finishDel;
                Anime.Play( "Out", ( go ) => { onFinish(); } );
            }

            /// <summary>
            /// 上がる.
            /// </summary>
            /// <param name="finishDel">終わり処理.</param>
            public void On( Action finishDel = null ) {
                m_finishDel = finishDel;
                Anime.Play( "On", ( go ) => { onFinish(); } );
            }

            /// <summary>
            /// 下がる.
            /// </summary>
            /// <param name="finishDel">終わり処理.</param>
            public void Off( Action finishDel = null ) {
                m_finishDel = finishDel;
                Anime.Play( "Off", ( go ) => { onFinish(); } );
            }

            /// <summary>
            /// 処理が終わったら.
            /// </summary>
            private void onFinish() {
                // A null callback means the animation just finishes without notifying anyone.
                if( m_finishDel != null ) {
                    m_finishDel();
                }
            }
        }
    }
    /// <summary>
    /// UI.
    /// </summary>
    [SerializeField,Header( "UI" )] private UI m_ui;

    /// <summary>
    /// イベントポイント.
    /// </summary>
    public class EventPoint {
        /// <summary>
        /// Takes a snapshot of the totals when constructed, while the Now properties query live
        /// values, so each diff measures the change since construction. Example: TotalPrev 1200 and
        /// TotalNow 1500 give TotalDiff 300.
        /// </summary>
        public EventPoint( int eventId_ ) {
            m_eventId = eventId_;
            TotalPrev = SysUser.GetEventPoint( m_eventId );
            OwnPrev = SysUser.GetRemainingEventPoint( m_eventId );
        }
        // 処理前の合計.
        public long TotalPrev { get; private set; }
        // 処理後の合計.
        public long TotalNow { get { return SysUser.GetEventPoint( m_eventId ); } }
        // 処理合計.
        public int TotalDiff { get { return (int)( TotalNow - TotalPrev ); } }
        /// <summary>
        /// Event whose points every property reads.
        /// </summary>
        private int m_eventId;
        // 処理前の所持数.
        public long OwnPrev { get; private set; }
        // 処理後の所持数.
        public long OwnNow { get { return SysUser.GetRemainingEventPoint( m_eventId ); } }
        // 処理数.
        public int OwnDiff { get { return (int)( OwnNow - OwnPrev ); } }
    }

    // イベントID.
    private int m_eventId;
    // ダウンロードする時のTag.
    private string m_tagName;
    // 終わりの処理.
    private Action m_finish;
    // 結果を開く.
    private Action m_openResult;
    // サブ.
    private EtudeChanceTutorialSub m_tutorial;
    // 報酬画面.
    private EtudeChanceRewardMain m_reward;
    // 結果画面.
    private EtudeChanceResultMain m_result;
    // ポイント.
    private EventPoint m_point;
    // 押下時の処理.
    private delegate void voidTouchDelegate( TouchManager.TouchData touchData, GameObject go );
    // 押下時の処理デリゲート.
    private voidTouchDelegate m_onPressUpFunc;

    // ダイアログマネージャ
    private EtudeChanceDialogManager m_dialog;

    /// <summary>
    /// 音を再生するやつ.
    /// </summary>
    public EtudeChanceSoundManager Sound {
        // Resolved through the singleton on each access.
        get { return MonoSingleton<EtudeChanceSoundManager>.Instance; }
    }

    /// <summary>
    /// Awake.
    /// </summary>
    private void Awake() {
        // Attaches the sound manager component that Sound and the card group look up through the
        // singleton.
        gameObject.AddComponent<EtudeChanceSoundManager>();
    }

    /// <summary>
    /// はじる.
    /// </summary>
    /// <param name="eventId_">イベントID.</param>
    /// <param name="tutorial_">チュートリアル.</param>
    /// <param name="tagName_">タグ名.</param>
    /// <param name="finish_">終わり.</param>
    public void In( int eventId_, EtudeChanceTutorialSub tutorial_, string tagName_, Action finish_ ) {
        // 触らせない.
        AppUICollider.On();

        // Keeps state for later steps: the tutorial for the first opening, the tag for every
        // screen created later, and the callback that end calls.
        m_tutorial = tutorial_;
        m_tagName = tagName_;
        m_finish = finish_;

        // The first card opening leads into the tutorial; changeBtnEvent later switches this to
        // changed.
        m_openResult = tutorial;
        // create runs before the entrance animation, so the cards already hold their sprites and
        // tap handlers when they are dealt.
        create( eventId_ );
        m_ui.In( () => {
            // Passing true deals every card, marking all slots before they slide in.
            cardIn( true );
        } );
    }

    /// <summary>
    /// ダウンロードリソースのパスを取得する.
    /// </summary>
    /// <returns>ダウンロードリソースのパス</returns>
    public static string[] DownloadPaths() {
        var ret = new List<string>();

        // Combines this screen's prefabs with those its parts report, so one download list covers
        // the whole sequence.
        ret.Add( PathReward );
        ret.Add( PathResult );

        ret.AddRange( EtudeChanceCardIconGroup.DownloadPaths() );
        ret.AddRange( EtudeChanceDialogManager.DownloadPaths() );
        ret.AddRange( EtudeChanceResultMain.DownloadPaths() );
        ret.AddRange( EtudeChanceSoundManager.DownloadPaths() );

        return ret.ToArray();
    }

    /// <summary>
    /// アンロードする.
    /// </summary>
    public void Unload() {
        m_ui.dialog.icons.Unload();
        // The result screen exists only after the sequence has reached the result step, hence the
        // null check.
        if( m_result != null ) {
            m_result.Unload();
        }
        // この時点でSoundが取れていないとおかしい.
        if( Sound != null ) {
            Sound.Remove();
        }
    }

    /// <summary>
    /// 生成する.
    /// </summary>
    /// <param name="eventId_">イベントID.</param>
    private void create( int eventId_ ) {
        m_eventId = eventId_;
        // The point snapshot is taken before any exchange, so the result screen can show before,
        // after and difference.
        m_point = new EventPoint( m_eventId );

        m_dialog = new EtudeChanceDialogManager( m_tagName );

        // Registers sound before the cards are set up, since the card sequences play effects.
        Sound.Regist();
        createEvents();
        createIcons( eventId_ );
    }

    /// <summary>
    /// イベント生成.
    /// </summary>
    private void createEvents() {
        createTouchEvent();
        createChangeBtnEvent();
    }

    /// <summary>
    /// アイコンの生成.
    /// </summary>
    /// <param name="eventId_">イベントID.</param>
    private void createIcons( int eventId_ ) {
        // After each tap, the exchange button's sprite follows whether any card is still marked.
        m_ui.dialog.icons.Setting( this, ( idx_, change_ ) => {
            m_ui.dialog.btnChange.Change( m_ui.dialog.icons.Bit.ExsitChange );
        } );
    }

    /// <summary>
    /// タッチイベント生成.
    /// </summary>
    private void createTouchEvent() {
        // Adds a touch manager only when none exists yet, so touchRegist has something to
        // subscribe to.
        if( MonoSingleton<TouchManager>.Instance == null ) {
            transform.gameObject.AddComponent<TouchManager>();
        }
    }

    /// <summary>
    /// てちよくする. ボタンイベント生成.
    /// </summary>
    private void createChangeBtnEvent() {
        // A press on the exchange button starts the exchange in changeBtnEvent.
        m_ui.dialog.btnChange.btn.AddEventClick( changeBtnEvent );
    }

    /// <summary>
    /// カードを配置する.
    /// </summary>
    /// <param name="all_">全部入れ替える.</param>
    private void cardIn( bool all_ = false ) {
        // The deal runs as a coroutine on this component. open follows once the last marked card
        // has been sent in, or at once when none are marked.
        StartCoroutine( m_ui.dialog.icons.InContinue( open, all_ ) );
    }

    /// <summary>
    /// 開く.
    /// </summary>
    private void open() {
        // m_openResult runs after the last card opens: tutorial on the first deal, changed after
        // an exchange.
        m_ui.dialog.icons.Open( m_openResult );
    }

    /// <summary>
    /// チュートリアル.
    /// </summary>
    private void tutorial() {
        // The tutorial ends by going idle.
        m_tutorial.In( idle );
    }

    /// <summary>
    /// 待機状態にする.
    /// </summary>
    private void idle() {
        // Releases the input block set by In or by changeBtnEvent.
        AppUICollider.ForceOff();
    }

    /// <summary>
    /// ダウンロードしてから.
    /// </summary>
    private void download() {
        // Icons finish downloading before any card moves, so the screens that follow can show
        // them.
        StartCoroutine( downloadProcess( cardOut ) );
    }

    /// <summary>
    /// カードを出していく.
    /// </summary>
    private void cardOut() {
        // After the old cards leave and the slots take the new ids, only the marked slots slide
        // back in, because the mask has not been cleared yet.
        m_ui.dialog.icons.Out( () => { cardIn( false ); } );
    }

    /// <summary>
    /// チェンジ処理をしてから.
    /// </summary>
    private void changed() {
        // Input is released before the shine, and the reward screen follows 0.95 s later.
        idle();
        m_ui.dialog.icons.Result();
        Wait( 0.95f, reward );
    }

    /// <summary>
    /// 報酬を獲得.
    /// </summary>
    private void reward() {
        if( m_reward == null ) {
            // Created on first use under the main UI layer and reused on later runs.
            var ins = AppUIManager.CreateInstance( PathReward, App.UI.Main, m_tagName );
            m_reward = ins.GetComponent<EtudeChanceRewardMain>();
        }
        m_reward.In( () => {
            // Waits 1 s after the reward screen finishes before showing the results.
            Wait( 1f, result );
        } );
    }

    /// <summary>
    /// Wait.
    /// </summary>
    /// <param name="seconds_">秒数.</param>
    /// <param name="action_">秒数後の処理.</param>
    private void Wait( float seconds_, Action action_ ) {
        StartCoroutine( waitSeconds( seconds_, action_ ) );
    }

    /// <summary>
    /// 結果.
    /// </summary>
    private void result() {
        if( m_result == null ) {
            // Created on first use under the footer layer and reused afterwards.
            var ins = AppUIManager.CreateInstance( PathResult, App.UI.Footer, m_tagName );
            m_result = ins.GetComponent<EtudeChanceResultMain>();
        }
        // Passes before, after and difference for both total and owned points, plus the awarded
        // items, then runs the screen. achievement follows when it finishes.
        m_result
            .SetTotalPoint( m_point.TotalPrev, m_point.TotalNow, m_point.TotalDiff )
            .SetOwnPoint( m_point.OwnPrev, m_point.OwnNow, m_point.OwnDiff )
            .SetItem( getItems(), m_tagName )
            .Run( achievement );

        // While results play, releasing a touch forces the result screen to end; this happens only
        // once because the handler clears itself.
        m_onPressUpFunc = ( touchData, targetObj ) => {
            m_result.DoForceEnd();
            m_onPressUpFunc = null;
        };
    }

    /// <summary>
    /// 祝言達成報酬.
    /// </summary>
    private void achievement() {
        // Clears the skip handler so touches during the achievement dialog do nothing.
        m_onPressUpFunc = null;
        m_dialog.Achivement.In( end );
    }

    /// <summary>
    /// 終わり.
    /// </summary>
    private void end() {
        // Unsubscribes touch handling before handing control back to the caller.
        remove();
        m_finish();
    }

    /// <summary>
    /// 削除.
    /// </summary>
    private void remove() {
        touchRemove();
    }

    /// <summary>
    /// 何秒待つのか.
    /// </summary>
    /// <param name="seconds_">何秒待つか.</param>
    /// <param name="result_">終わったら.</param>
    /// <returns></returns>
    private IEnumerator waitSeconds( float seconds_, Action result_ ) {
        yield return new WaitForSeconds( seconds_ );
        result_();
    }

    /// <summary>
    /// 交換ボタンを押下.
    /// </summary>
    private void changeBtnEvent() {
        // Blocks input for the whole exchange; idle releases it after the new cards open.
        AppUICollider.On();

        MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();
        // From now on a card opening leads to the result chain instead of the tutorial.
        m_openResult = changed;
        btnDisable();
        // The touch subscription lets the player skip the result screen later.
        touchRegist();
        // The server receives the raw mask; with 5 cards and slots 0 and 2 marked, that is 16+4 =
        // 20.
        connectTippingChange( download );
    }

    /// <summary>
    /// 入れ替えれないようにする.
    /// </summary>
    private void btnDisable() {
        m_ui.dialog.btnChange.btn.Disable();
        // The cards stop responding to taps along with the button, so the mask cannot change while
        // the request is in flight.
        m_ui.dialog.icons.Disable();
    }

    /// <summary>
    /// 入れ替えれるようにする.
    /// </summary>
    private void btnEnable() {
        m_ui.dialog.btnChange.btn.Enable();
        m_ui.dialog.icons.Enable();
    }

    /// <summary>
    /// てちよく結果.
    /// </summary>
    public Comm.Core.Api.Tipping.Change.Response.Root TippingChange {
        get { return Comm.ApiCommManager.Instance.DataStoreReader.TippingChange; }
    }

    /// <summary>
    /// てちよくにチェンジ処理つなぎます.
    /// </summary>
    /// <param name="result_">成功したら.</param>
    private void connectTippingChange( Action result_ ) {
        SysRequestTipping.Change( m_eventId, m_ui.dialog.icons.Bit.Bit, statusCode_ => {
            // result_ runs only on an OK status; any other status opens the network error dialog
            // and the chain stops there.
            if( statusCode_ == Comm.Api.enStatusCode.OK ) {
                result_();
            }
            else {
                DialogNetworkError.OpenTop( statusCode_ );
            }
        } );
    }

    /// <summary>
    /// 獲得アイテムリストを取得する.
    /// </summary>
    /// <returns></returns>
    private ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] getItems() {
        Main main = TippingChange.body;
        // Returns null when the list is missing or empty, so the result screen gets either items
        // or null, never an empty array.
        if( main.tipping_list == null ) {
            return null;
        }
        if( main.tipping_list.item_event_info == null ) {
            return null;
        }
        if( main.tipping_list.item_event_info.Length < 1 ) {
            return null;
        }
        return main.tipping_list.item_event_info;
    }

    /// <summary>
    /// タッチの処理を登録する.
    /// </summary>
    private void touchRegist() {
        if( MonoSingleton<TouchManager>.Instance == null ) {
            // Does nothing when no touch manager exists.
            return;
        }
        MonoSingleton<TouchManager>.Instance.OnPress += onPress;
    }

    /// <summary>
    /// タッチ処理を削除する.
    /// </summary>
    private void touchRemove() {
        if( MonoSingleton<TouchManager>.Instance == null ) {
            return;
        }
        MonoSingleton<TouchManager>.Instance.OnPress -= onPress;
    }

    /// <summary>
    /// 押下時.
    /// </summary>
    /// <param name="touchData_">触った情報.</param>
    /// <param name="target_">対象オブジェクト.</param>
    /// <param name="state_">押下状態.</param>
    private void onPress( TouchManager.TouchData touchData_, GameObject target_, bool state_ ) {
        if( m_onPressUpFunc != null ) {
            // Acts only on release (state_ false) and only while a handler is set.
            if( !state_ ) {
                m_onPressUpFunc( touchData_, target_ );
            }
        }
    }

    /// <summary>
    /// ダウンロードする処理.
    /// </summary>
    /// <param name="result_">成功.</param>
    private IEnumerator downloadProcess( Action result_ ) {
        // Downloads exchange-item icons, then achievement icons, waiting for each stage to finish
        // before result_ runs.
        yield return StartCoroutine( downloadProcessTipping() );
        yield return StartCoroutine( downloadProcessAchivement() );

        result_();
    }

    /// <summary>
    /// てちよく中のダウンロード.
    /// </summary>
    /// <returns></returns>
    private IEnumerator downloadProcessTipping() {
        // A missing item list or info array skips this stage without an error.
        if( TippingChange.body.tipping_list == null ) {
            yield break;
        }
        if( TippingChange.body.tipping_list.item_event_info == null ) {
            yield break;
        }
        ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemList = TippingChange.body.tipping_list.item_event_info;
        yield return StartCoroutine( downloadIcons( itemList ) );
    }

    /// <summary>
    /// 祝言達成報酬中のダウンロード.
    /// </summary>
    /// <returns></returns>
    private IEnumerator downloadProcessAchivement() {
        // A missing achievement block or info array skips this stage.
        if( TippingChange.body.event_point_achievement == null ) {
            yield break;
        }
        if( TippingChange.body.event_point_achievement.item_event_info == null ) {
            yield break;
        }
        ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemList = TippingChange.body.event_point_achievement.item_event_info;
        yield return StartCoroutine( downloadIcons( itemList ) );
    }

    /// <summary>
    /// アイコンのダウンロード.
    /// </summary>
    /// <param name="list_">アイテム一覧.</param>
    private IEnumerator downloadIcons( ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] list_ ) {
        // Starts every download at once, then polls each frame until the completion count reaches
        // the item count. Example: with 3 items, it waits until three callbacks have fired; an
        // empty array finishes immediately.
        var downloadCnt = 0;
        var itemList = list_;
        int len = itemList.Length;
        for( int i = 0; i < len; ++i ) {
            ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject item = itemList[ i ];
            AppResourceManager.Download( SysPath.GetIcon( item.type, item.option_id ), m_tagName, ( path_ ) => {
                ++downloadCnt;
            } );
        }
        while( downloadCnt < len ) {
            yield return null;
        }
    }

    // てちよくで使う文言.
    public static FixedStringAppCategory.ID[] StringCategory = {
        FixedStringAppCategory.ID.D_Title,
        FixedStringAppCategory.ID.D_Music,
        FixedStringAppCategory.ID.Dialog,
        FixedStringAppCategory.ID.Mypage,
        FixedStringAppCategory.ID.Event,
        FixedStringAppCategory.ID.D_Event,// イベント中の文言
    };
}
