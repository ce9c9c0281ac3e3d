/*
 * Keeps the scrolling list of work spots for the current area and the per-item refresh loop.
 * CreateSpotList stores a UIScrollViewCamera per area id and gives it two callbacks: one fills an
 * item when the view binds it to an index, the other releases it. setItem and removeItem keep
 * m_spotUpdate keyed by that index, so onUpdate refreshes only the items that are currently bound,
 * and only on every 30th call. Change stores the area and character ids and refilters the list.
 * When an item is tapped, one reused reward-detail dialog held in DialogItemInfo is filled and
 * shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArbeitUnitSelItemManager : MonoSingleton<ArbeitUnitSelItemManager> {

    /// <summary>
    /// Holds one SpotList per area id; entries are created on demand by the List getter.
    /// </summary>
    private Dictionary<int, SpotList> m_spotList;
    /// <summary>
    /// Maps a scroll item index to the update callback of the item currently bound at that index.
    /// </summary>
    private Dictionary<int, System.Action> m_spotUpdate;

    private int m_areaId;
    /// <summary>
    /// Passed into every item's Set, so items bound after a Change use the new ids.
    /// </summary>
    private int[] m_charaIds;

    /// <summary>
    /// A single dialog instance shared by the tap callbacks of every item.
    /// </summary>
    private DialogItemInfo m_dialog;


    /// 
    ///   プロパティ
    /// 
    private SpotList List {
        // Looks up m_areaId and adds an empty SpotList when there is none, so the getter never
        // returns null; m_areaId must already be set, as CreateSpotList and Change do.
        get {
            SpotList list = null;
            if ( !m_spotList.TryGetValue( m_areaId, out list ) ) {
                m_spotList.Add( m_areaId, new SpotList() );
                list = m_spotList[ m_areaId ];
            }
            return list;
        }
    }

    public int CurrentAreaId {
        get { return m_areaId; }
    }


    /// 
    ///  初期化
    /// 
    protected override void onAwake() {
        m_spotList = new Dictionary<int, SpotList>();
        m_dialog = new DialogItemInfo();

        m_spotUpdate = new Dictionary<int, System.Action>();
    }

    /// 
    ///  更新
    /// 
    private int ctrlTime = 0;
    private readonly int checkTime = 30; // ctrlTime % checkTime==0 になったときに更新
    public void onUpdate() {
        ++ctrlTime;
        // Because %= writes the remainder back, ctrlTime stays in 0..29 and cannot grow without
        // bound; for example the 30th call makes it 30, the remainder 0 lets the refresh run, and
        // counting restarts.
        if ( ( ctrlTime %= checkTime ) != 0 ) { return; }

        // The registered entries are enumerated from a copy, so every shown item is refreshed
        // whatever its index.
        foreach ( var action in new List<System.Action>( m_spotUpdate.Values ) ) {
            if ( action != null ) {
                action.Invoke();
            }
        }
    }

    /// 
    ///  データ変更
    /// 
    /// <param name="areaId_"></param>
    /// <param name="charaIds_"></param>
    public void Change( int areaId_, int[] charaIds_ ) {
        m_areaId = areaId_;
        m_charaIds = charaIds_;

        // The area's camera must already be stored by CreateSpotList; otherwise List hands back a
        // fresh SpotList whose camera is null.
        List.camera.OnFilter( GetSpotCount(), false );
    }

    /// 
    ///  エリアの個数を取得
    /// 
    /// <returns></returns>
    public int GetSpotCount() {
        // Reads the count for m_areaId, so callers must set the area before calling.
        return MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.SpotCount( m_areaId );
    }

    /// 
    ///  スポットリスト生成
    /// 
    /// <param name="areaId_"></param>
    /// <param name="camera_"></param>
    /// <param name="tagName_"></param>
    public void CreateSpotList( int areaId_, UIScrollViewCamera camera_, string tagName_ ) {
        m_areaId = areaId_;

        List.camera = camera_;

        // With no spots the camera is still stored but OnStart is never called, so no item
        // callbacks are registered.
        if ( GetSpotCount() < 1 ) { return; }

        List.camera = camera_;
        // The first lambda runs when the view binds an item to an index and the second when it
        // releases one; both forward tagName_ so textures loaded for items carry the screen's tag.
        List.camera.OnStart( "Prefab/UI/ArbeitUnitSel/ArbeitUnitSel_SpotList_Item.prefab", GetSpotCount(), tagName_, ( idx_, obj_ ) => {
            setItem( idx_, obj_, tagName_ );
        }, ( idx_, obj_ ) => {
            removeItem( idx_, obj_, tagName_ );
        } );
    }

    /// 
    ///  アイテムの生成
    /// 
    /// <param name="idx_"></param>
    /// <param name="obj_"></param>
    /// <param name="tagName_"></param>
    private void setItem( int idx_, GameObject obj_, string tagName_ ) {
        // Fetches the spot data by area and index, then gives it to the item with the current
        // character ids and a tap callback.
        var data = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.GetSpotDataFromIdx( m_areaId, idx_ );
        var main = obj_.GetComponent<ArbeitUnitSelItemMain>();
        // When an item is tapped, the shared dialog is filled with the reward's title, detail
        // text, owned count and icon, and then shown.
        main.Set( data, m_charaIds, tagName_, ( itemData_ ) => {
            m_dialog.SetTitle( SysString.GetRewardItem( itemData_.type, itemData_.option_id, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine ) )
                .SetBody( SysString.GetRewardDetail( itemData_.type, itemData_.option_id ) )
                .SetNum( SysUser.GetRewardItemCount( itemData_.type, itemData_.option_id ) )
                .SetTexture( AppResourceManager.Load<Texture>( SysPath.GetIcon( itemData_.type, itemData_.option_id ), tagName_ ) )
                .SetSuffix( UIDialogItemInfo.SuffixType.Number )
                .In();
        } );

        System.Action action;
        // Dictionary.Add throws on a duplicate key, so any earlier entry for this index is removed
        // first; rebinding an index replaces its callback.
        if ( m_spotUpdate.TryGetValue( idx_, out action ) ) {
            m_spotUpdate.Remove( idx_ );
        }
        m_spotUpdate.Add( idx_, main.onUpdate );
    }
    private void removeItem( int idx_, GameObject obj_, string tagName_ ) {
        // Dictionary.Remove on a missing key only returns false, so releasing an index twice does
        // nothing more.
        m_spotUpdate.Remove( idx_ );
    }

    /// 
    ///  管理クラス
    /// 
    public class SpotList {
        /// <summary>
        /// Set by CreateSpotList and used by Change to refilter that area's list.
        /// </summary>
        public UIScrollViewCamera camera;
        public SpotList() { }
    }

    /// 
    ///  ダイアログ
    /// 
    public class DialogItemInfo {
        /// <summary>
        /// The setters only store values and return this so calls can chain; nothing reaches the UI
        /// until In applies them.
        /// </summary>
        private UIDialog m_dialog;
        private System.Action m_closeEvent;

        private string m_title;
        private string m_body;
        private int m_num;
        private Texture m_texture;
        private UIDialogItemInfo.SuffixType m_suffix;

        public DialogItemInfo() { }

        public DialogItemInfo SetFinish( System.Action event_ ) {
            m_closeEvent = event_;
            return this;
        }

        public DialogItemInfo SetTitle( string title_ ) {
            m_title = title_;
            return this;
        }

        public DialogItemInfo SetBody( string body_ ) {
            m_body = body_;
            return this;
        }

        public DialogItemInfo SetNum( int num_ ) {
            m_num = num_;
            return this;
        }

        public DialogItemInfo SetTexture( Texture texture_ ) {
            m_texture = texture_;
            return this;
        }

        public DialogItemInfo SetSuffix( UIDialogItemInfo.SuffixType suffix_ = UIDialogItemInfo.SuffixType.Number ) {
            m_suffix = suffix_;
            return this;
        }

        public void In() {
            // The dialog is built on the first In and reused by every later call.
            if ( m_dialog == null ) {
                create();
            }

            m_dialog.title.label.text = m_title;

            var info = m_dialog.ui.GetComponent<UIDialogItemInfo>();
            info.numLabel.gameObject.GetComponent<PrideRia.FixedStringTagForUILabel>().enabled = false;
            info.nameLabel.gameObject.GetComponent<PrideRia.FixedStringTagForUILabel>().enabled = false;

            info.Texture = m_texture;
            info.BodyText = m_body;
            info.setItemNum( m_num, m_suffix );

            m_dialog.In( null, null );
        }


        private void create() {
            // Builds a middle window with the info icon, an empty title, the item-info content
            // prefab and one close button; pressing close plays Out and then runs m_closeEvent if
            // one was set.
            m_dialog = UIDialogManager.Create(
                UIDialog.Window.Middle,
                UIDialog.Icon.Info,
                string.Empty,
                "Prefab/UI/Dialog/DialogContM_ItemInfo",
                UIDialog.Button.S_Mi,
                SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Close ),
                ( obj ) => {
                    m_dialog.Out( ( obj_ ) => {
                        if ( m_closeEvent != null ) {
                            m_closeEvent();
                        }
                    }, null );
                },
                App.UI.Front,
                "ArbeitUnitSel"
            );

            // Created inactive so it stays hidden until In shows it.
            m_dialog.gameObject.SetActive( false );
        }
    }
}
