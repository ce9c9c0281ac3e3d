/*
 * Drives the row of selectable cards in the chance dialog: it fills each card slot with a sprite
 * chosen from the character ids the server sent, tracks which slots the player has marked for
 * exchange in a bitmask, and plays slide-in, open and slide-out sequences over just the marked
 * slots. Setting must run first, since it stores the coroutine host and creates the mask that
 * every later sequence reads. The three sequences share getChanges, which walks the marked slots
 * in order and hands the final one the completion callback. After an exchange, Result highlights
 * slots whose new character id occurs at least twice.
 */
using Comm.Core.Api.Etude.Start.Response;
using Comm.Core.Api.GenericObjects.Others;
using Comm.Core.Api.Tipping.Change.Response;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EtudeChanceCardIconGroup {

    // カードのビットフラグ.
    private CardBit m_cardBit;
    // 「このカードが気になる」ビット
    [SerializeField] private EtudeChanceBloomIconGroup m_blooms;
    // てちよく.のアイコン.
    [SerializeField] private EtudeChanceCardIcon[] m_iconList;
    // コルーチン用.
    private MonoBehaviour m_mono;
    // てちよく.のアイコンSprite名.
    private readonly Dictionary<int, string> m_iconSprites = new Dictionary<int, string>() {
        { 1, "ChanceCard_01" },
        { 2, "ChanceCard_02" },
        { 4, "ChanceCard_03" },
        { 3, "ChanceCard_04" },
    };

    /// <summary>
    /// てちよくエントリー.
    /// </summary>
    public Comm.Core.Api.Etude.Start.Response.Root EtudeStart {
        // Read from the shared data store on every access, so it always reflects whatever start
        // response is stored at that moment.
        get { return Comm.ApiCommManager.Instance.DataStoreReader.EtudeStart; }
    }

    /// <summary>
    /// てちよくチェンジ.
    /// </summary>
    public Comm.Core.Api.Tipping.Change.Response.Root TippingChange {
        // Holds the stored exchange response; hitCharaIds treats a null value as no result.
        get { return Comm.ApiCommManager.Instance.DataStoreReader.TippingChange; }
    }

    /// <summary>
    ///  ビットフラグ
    /// </summary>
    public CardBit Bit {
        get { return m_cardBit; }
    }

    /// <summary>
    /// 音を再生するやつ.
    /// </summary>
    private EtudeChanceSoundManager Sound {
        get { return MonoSingleton<EtudeChanceSoundManager>.Instance; }
    }

    /// <summary>
    /// ダウンロードリソースのパスを取得する.
    /// </summary>
    /// <returns>ダウンロードリソースのパス</returns>
    public static string[] DownloadPaths() {
        // Nothing is added, so the array is empty and this group contributes no resources to the
        // caller's download list.
        var ret = new List<string>();

        return ret.ToArray();
    }

    /// <summary>
    /// アンロードする.
    /// </summary>
    public void Unload() {
    }

    /// <summary>
    /// セットアップ.
    /// </summary>
    /// <param name="mono_">コルーチン用.</param>
    public void Setting( MonoBehaviour mono_, Action<int, bool> btnEvent_ ) {
        // Without a character list there is nothing to lay out, so every field set below keeps its
        // default.
        if( EtudeStart.body.tipping_chara_icon_list == null ) {
            return;
        }

        m_mono = mono_;
        var ids = EtudeStart.body.tipping_chara_icon_list;
        var len = ids.Length;
        var iconNum = m_iconList.Length;
        // The server list must match the serialized slot count exactly. Either mismatch returns
        // before the mask or any tap handler exists.
        if( iconNum > len ) {
            return;
        }
        if( iconNum < len ) {
            return;
        }

        // One bit per slot, so a row of 5 slots uses bits 16 down to 1.
        m_cardBit = new CardBit( iconNum );
        setIcons( EtudeStart.body.tipping_chara_icon_list );
        for( int i = 0; i < iconNum; ++i ) {
            // The loop index is copied so each handler captures its own slot number instead of the
            // shared loop variable's final value.
            var idx = i;
            // A tap flips the slot's bit before the caller's callback runs, so the callback
            // already sees the updated mask through Bit.
            m_iconList[ i ].SetEvent( on_ => {
                m_cardBit.Change( idx );
                btnEvent_( idx, on_ );
            } );
        }
        // The highlight overlay starts hidden; iconShine turns it on after a result.
        m_blooms.Disable();
    }

    /// <summary>
    /// 破棄する.
    /// </summary>
    public void Destroy() {
        
    }

    /// <summary>
    /// てちよく結果.
    /// </summary>
    public void Result() {
        iconShine();
    }

    /// <summary>
    /// アイコンを光らせる.
    /// </summary>
    private void iconShine() {
        // Gets the ids that occur two or more times in the exchange response. The result is null
        // when no response exists and empty when every id is distinct; both cases skip the shine.
        var idxs = hitCharaIds();
        if( idxs == null ) {
            return;
        }
        if( idxs.Count < 1 ) {
            return;
        }

        // Each slot is checked against the new ids, so curIds needs at least as many entries as
        // there are slots. Example: ids [1,3,1,2] give hits [1], so slots 0 and 2 shine and slots
        // 1 and 3 stay plain.
        var curIds = TippingChange.body.tipping_chara_icon_list;
        var iconNum = m_iconList.Length;
        for( int i = 0; i < iconNum; ++i ) {
            var id = curIds[ i ];
            m_blooms.SetIconShine( i, idxs.Contains( id ) );
        }
        m_blooms.Shine();
    }

    /// <summary>
    /// カードを入れ替える.
    /// </summary>
    /// <param name="result_">処理終わり.</param>
    /// <param name="all_">全入れ替え.</param>
    public IEnumerator InContinue( Action result_, bool all_ = false ) {
        // Dealing the full hand marks every slot; for a 5-slot row the mask becomes 31.
        if( all_ ) {
            m_cardBit.AllChange();
        }
        // Runs on m_mono with 0.1 s between cards, and only the last card carries result_. When no
        // slot is marked, result_ runs at once.
        m_mono.StartCoroutine( getChanges( idx_ => {
            inIcon( m_iconList[ idx_ ] );
        }, idx_ => {
            inIcon( m_iconList[ idx_ ], result_ );
        }, result_, 0.1f ) );
        // This iterator yields a single frame and then ends; the dealing coroutine keeps running
        // on its own on m_mono.
        yield return null;
    }

    /// <summary>
    /// カードを開ける.
    /// </summary>
    /// <param name="result_">処理終わり.</param>
    public void Open( Action result_ ) {
        // Opens every marked slot in one synchronous pass. Only the last opening plays the sound
        // and receives result_.
        getChanges( idx_ => {
            m_iconList[ idx_ ].Open( null );
        }, idx_ => {
            Sound.SE.CardOpen();
            m_iconList[ idx_ ].Open( result_ );
        }, result_ );
        // Clears the mask once every open call has been made, so the next round starts with no
        // slots marked.
        m_cardBit.Reset();
    }

    /// <summary>
    /// カードを出していく.
    /// </summary>
    /// <param name="result_">処理終わり.</param>
    public void Out( Action result_ ) {
        // Wraps the completion so the slots take the new ids from the exchange response before
        // result_ runs. The later slide-in then shows the new cards.
        Action finish = () => {
            setIcons( TippingChange.body.tipping_chara_icon_list );
            result_();
        };
        // The mask is left unchanged, so a following InContinue without all_ slides back exactly
        // the slots that went out.
        getChanges( idx_ => {
            Sound.SE.CardMove();
            m_iconList[ idx_ ].Out();
        }, idx_ => {
            Sound.SE.CardMove();
            m_iconList[ idx_ ].Out( finish );
        }, finish );
    }

    /// <summary>
    /// アイコンを隠す.
    /// </summary>
    public void Disable() {
        var len = m_iconList.Length;
        for( int i = 0; i < len; ++i ) {
            m_iconList[ i ].Disable();
        }
    }

    /// <summary>
    /// アイコンを表示する.
    /// </summary>
    public void Enable() {
        var len = m_iconList.Length;
        for( int i = 0; i < len; ++i ) {
            m_iconList[ i ].Enable();
        }
    }

    /// <summary>
    /// 入れ替え分を取得.
    /// ２つ以上のときに、最後のやつ調整用.
    /// </summary>
    /// <param name="change_">処理.</param>
    /// <param name="last_">最後の１つ.</param>
    /// <param name="none_">１つもないとき.</param>
    /// <returns>入れ替えるやつ.</returns>
    private void getChanges( Action<int> change_, Action<int> last, Action none_ ) {
        // Calls change_ for every marked slot except the last in slot order, and calls last for
        // the final one. Example: 5 slots with slots 1 and 3 marked give maxChange 2, so slot 1
        // gets change_ and slot 3 gets last. Every callback runs before this method returns.
        var len = m_iconList.Length;
        var maxChange = m_cardBit.GetChangeCount();
        // With nothing marked, none_ takes the place of the last callback, so the caller's
        // completion still fires.
        if( maxChange == 0 ) {
            none_();
            return;
        }
        var changes = changeFlgs();
        var change = 0;
        for( int i = 0; i < len; ++i ) {
            if( !changes[ i ] ) {
                continue;
            }

            ++change;
            if( change != maxChange ) {
                change_( i );
            }
            else {
                last( i );
            }
        }
    }

    /// <summary>
    /// 入れ替え分を取得(待機付き).
    /// ２つ以上のときに、最後のやつ調整用.
    /// </summary>
    /// <param name="change_">処理.</param>
    /// <param name="last_">最後の１つ.</param>
    /// <param name="none_">１つもないとき.</param>
    /// <param name="waitSecond_">何秒待つ.</param>
    /// <returns>入れ替えるやつ.</returns>
    private IEnumerator getChanges( Action<int> change_, Action<int> last_, Action none_, float waitSecond_ ) {
        // Selects slots the same way as the untimed overload but waits waitSecond_ after each
        // marked slot, the last one included, so the cards move one after another.
        var len = m_iconList.Length;
        var maxChange = m_cardBit.GetChangeCount();
        if( maxChange == 0 ) {
            none_();
            yield break;
        }
        var changes = changeFlgs();
        var change = 0;
        for( int i = 0; i < len; ++i ) {
            if( !changes[ i ] ) {
                continue;
            }

            ++change;
            if( change != maxChange ) {
                change_( i );
            }
            else {
                last_( i );
            }
            yield return new WaitForSeconds( waitSecond_ );
        }
    }

    /// <summary>
    /// 入れ替えるかどうかの配列.
    /// </summary>
    /// <returns>入れ替えるかどうか.</returns>
    private bool[] changeFlgs() {
        // Builds one entry per slot, true where that slot's bit is set in the mask.
        var ret = new List<bool>();
        var len = m_iconList.Length;
        for( int i = 0; i < len; ++i ) {
            var isChange = false;

            if( m_cardBit.IsChange( i ) ) {
                isChange = true;
            }
            ret.Add( isChange );
        }
        return ret.ToArray();
    }

    /// <summary>
    /// アイコンを入れ替える.
    /// </summary>
    /// <param name="icon_">入れ替えるアイコン.</param>
    private void inIcon( EtudeChanceCardIcon icon_, Action result_ = null ) {
        // Plays the move sound before each card's slide-in; result_ is null for every card but the
        // last.
        Sound.SE.CardMove();
        icon_.In( result_ );
    }

    /// <summary>
    /// アイコンをセットする.
    /// </summary>
    /// <param name="charaIds_">セットするアイコンリスト.</param>
    public void setIcons( int[] charaIds_ ) {
        // Slot i receives charaIds_[i], so the array must not be longer than m_iconList.
        var len = charaIds_.Length;

        for( int i = 0; i < len; ++i ) {
            var charaId = charaIds_[ i ];
            setIcon( i, charaId );
        }
    }

    /// <summary>
    /// アイコンをセット.
    /// </summary>
    /// <param name="idx_">セットの位置.</param>
    /// <param name="charaId_">キャラID.</param>
    private void setIcon( int idx_, int charaId_ ) {
        // The card and its highlight overlay receive the same sprite name.
        getIconSprite( charaId_, (spriteIdx_, spritenName_) => {
            m_iconList[ idx_ ].SetIcon( spritenName_ );
            m_blooms.SetIcon( idx_, spriteIdx_, spritenName_ );
        } );
    }

    /// <summary>
    /// アイコンの表示を取得.
    /// </summary>
    /// <param name="charaId_">キャラID.</param>
    /// <returns>(ビットのインデックス,表示する名前)</returns>
    private void getIconSprite( int charaId_, Action<int, string> result_ ) {
        // Compares the id against each key in turn and, on a match, passes the key's position i.
        // If the keys enumerate in the order they are listed, id 4 yields position 2 and id 3
        // yields position 3.
        var keys = new List<int>( m_iconSprites.Keys );
        var len = keys.Count;
        for( int i = 0; i < len; ++i ) {
            var key = keys[ i ];
            if( charaId_ != key ) {
                continue;
            }

            result_( i, m_iconSprites[ key ] );
        }
    }

    /// <summary>
    /// ヒットしたICONのIDを取得(カウントアップしてあげる).
    /// </summary>
    /// <returns>ヒットしたアイコン.</returns>
    private List<int> hitCharaIds() {
        // Counts how often each id occurs, then keeps the ids counted at least twice. Example:
        // [2,2,2,4] counts {2:3, 4:1} and returns [2].
        if( TippingChange == null ) {
            return null;
        }
        var ids = TippingChange.body.tipping_chara_icon_list;
        var ret = new List<int>();
        var counts = new Dictionary<int, int>();
        var len = ids.Length;
        for( int i = 0; i < len; ++i ) {
            var id = ids[ i ];
            if( !counts.ContainsKey( id ) ) {
                counts.Add( id, 1 );
                continue;
            }
            counts[ id ]++;
        }
        var keys = new List<int>( counts.Keys );
        var keyLen = keys.Count;
        for( int i = 0; i < keyLen; ++i ) {
            var key = keys[ i ];
            if( counts[ key ] < 2 ) {
                continue;
            }
            ret.Add( key );
        }
        return ret;
    }

    /// <summary>
    /// カードビット.
    /// </summary>
    public class CardBit {
        /// <summary>
        /// Slot 0 maps to the highest bit and the last slot to bit 1.
        /// </summary>
        private int m_changeBit;// 処理するビット.
        /// <summary>
        /// Number of slots; an index at or above this value has no bit.
        /// </summary>
        private int m_maxNum;//ビット最大数.

        public CardBit( int num_ ) {
            m_maxNum = num_;
            m_changeBit = 0;
        }

        /// <summary>
        /// 入れ替えビット.
        /// </summary>
        public int Bit {
            get {
                return m_changeBit;
            }
        }

        /// <summary>
        /// 入れ替えるやつあるかどうか.
        /// </summary>
        public bool ExsitChange {
            get {
                // True when any slot is marked; the owner uses it to pick the exchange button's
                // look.
                return ( m_changeBit != 0 );
            }
        }

        /// <summary>
        /// 変えるやつをクリック.
        /// </summary>
        /// <param name="idx_">クリックしたやつ.</param>
        /// <returns>やったことは有効か？</returns>
        public bool Change( int idx_ ) {
            // Toggles the slot's bit and returns whether it is now set. An out-of-range index
            // changes nothing and returns false. Example with 5 slots: from mask 0, Change(1) sets
            // 8 and returns true, and a second Change(1) clears it and returns false.
            var changeBit = getBit( idx_ );
            if( changeBit < 1 ) {
                return false;
            }
            m_changeBit ^= changeBit;

            return ( ( m_changeBit & changeBit ) != 0 );
        }

        /// <summary>
        /// 全部変更.
        /// </summary>
        public void AllChange() {
            // Builds the full mask by summing every slot's bit: 16+8+4+2+1 = 31 for 5 slots.
            m_changeBit = 0;
            for( int i = 0; i < m_maxNum; ++i ) {
                m_changeBit += getBit( i );
            }
        }

        /// <summary>
        /// リセット.
        /// </summary>
        public void Reset() {
            m_changeBit = 0;
        }

        /// <summary>
        /// アイコンが入れ替わるのかどうか.
        /// </summary>
        /// <param name="idx_">アイコンの位置.</param>
        /// <returns>入れ替わるかどうか.</returns>
        public bool IsChange( int idx_ ) {
            // For an out-of-range index, getBit returns -1, so the method reports false.
            var bit = getBit( idx_ );
            if( bit < 1 ) {
                return false;
            }

            return ( ( m_changeBit & bit ) != 0 );
        }

        /// <summary>
        /// 入れ替えるアイコンは幾つですか.
        /// </summary>
        /// <returns>入れ替わるアイコンは幾つですか.</returns>
        public int GetChangeCount() {
            // Tests each slot index in turn, so bits outside the slot range are never counted.
            var count = 0;
            for( int i = 0; i < m_maxNum; ++i ) {
                if( !IsChange( i ) ) {
                    continue;
                }
                ++count;
            }
            return count;
        }

        /// <summary>
        /// ビットの値を取得する.
        /// 左から最大値まで、
        /// ビットオンでくる.
        /// 
        /// 5の時.
        /// １６, ８, ４, ２, １のビットがオンでくる.
        /// </summary>
        /// <param name="idx_">位置.</param>
        /// <returns>値.</returns>
        private int getBit( int idx_ ) {
            // An index past the last slot returns -1, which callers treat as having no bit.
            if( idx_ >= m_maxNum ) {
                return -1;
            }
            // Subtraction binds tighter than the shift, so this is 1 << ((m_maxNum - 1) - idx_).
            // With 5 slots, index 0 gives 16 and index 4 gives 1.
            return ( 1 << ( m_maxNum - 1 ) - idx_ );
        }
    }
}
