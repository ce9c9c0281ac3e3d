/*
 * Assembles the card filter dialog from six section controllers and moves its state in and out as
 * SortFilterCommon.FilterData. Setup reads the highest act and sets each section up, giving the
 * character section Refresh as its resize callback. GetFilterData copies every section's on-list
 * into a new FilterData. Reset pushes saved data back into every section and defers the character
 * panel's resize to the next OnEnable. Its static helpers are the shared button logic every
 * section uses to keep an on-list and button colours in step.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public class UIDialogCardFilterMain : MonoAutoHierarchy
{
    [FormerlySerializedAs("m_camera")]
    [SerializeField]
    private UIScrollViewCamera      m_camera;

    [FormerlySerializedAs("m_boostMain")]
    [SerializeField]
    private UIDialogCardFilterBoostMain     m_boostMain;

    [FormerlySerializedAs("m_partMain")]
    [SerializeField]
    private UIDialogCardFilterPartMain      m_partMain;
    
    [FormerlySerializedAs("m_rarityMain")]
    [SerializeField]
    private UIDialogCardFilterRarityMain    m_rarityMain;

    [FormerlySerializedAs("m_closenessMain")]
    [SerializeField]
    private UIDialogCardFilterClosenessMain  m_closenessMain;

    [FormerlySerializedAs("m_attrMain")]
    [SerializeField]
    private UIDialogCardFilterAttrMain      m_attrMain;

    [FormerlySerializedAs("m_charaMain")]
    [SerializeField]
    private UIDialogCardFilterCharaMain     m_charaMain;

    private bool m_reset = false;
    /// <summary>
    /// Highest act number, set in Setup. GetFilterData expands the part All button to 1 through
    /// this value, so before Setup that expansion adds nothing.
    /// </summary>
    private int m_maxActNum = 0;

    protected override void Reset()
    {
        base.Reset();

        setHierarchy(out m_camera);
        setHierarchy(out m_boostMain);
        setHierarchy(out m_partMain);
        setHierarchy(out m_rarityMain);
        setHierarchy(out m_closenessMain);
        setHierarchy(out m_attrMain);
        setHierarchy(out m_charaMain);
    }

    public SortFilterCommon.FilterData GetFilterData()
    {
        m_camera.Refresh( true );

        var filterData = new SortFilterCommon.FilterData();
        filterData.filterTypePartList.Clear();
        filterData.filterTypeRarityList.Clear();
        filterData.filterTypeAttrList.Clear();
        filterData.filterTypeCharaList.Clear();

        // ブーストの設定取得
        var boosts = m_boostMain.OnButtonList;
        // Only the first on boost button is used. With none on, filterTypeBoost keeps the value
        // the new FilterData gave it.
        if ( boosts != null && boosts.Count > 0 )
        {
            filterData.filterTypeBoost = boosts[0].ButtonType;
        }

        // パートの設定取得
        var parts = m_partMain.OnButtonList;
        var partLen = parts.Count;
        for ( var part_index = 0; part_index < partLen; part_index ++ )
        {
            var part = parts[part_index];

            // An on All part button stands for every act. For example, with m_maxActNum 3 it adds
            // 1, 2 and 3, and the loop stops there.
            if ( part.IsAll ) 
            {
                for ( var i = 1; i <= m_maxActNum; i ++ )
                {
                    filterData.filterTypePartList.Add( i );
                }
                break;
            }
            else
            {
                filterData.filterTypePartList.Add( part.ActNum );
            }
        }

        // レアリティの設定取得
        var rarities = m_rarityMain.OnButtonList;
        var rarityLen = rarities.Count;
        for ( var rarity_index = 0; rarity_index < rarityLen; rarity_index ++ )
        {
            var rarityFilterType = rarities[rarity_index];

            var rarityFilter = rarityFilterType.ButtonType; 
            filterData.filterTypeRarityList.Add( rarityFilter );
        }

        // キャラ親密度の設定取得
        var closenesss = m_closenessMain.OnButtonList;
        if ( closenesss != null && closenesss.Count > 0 )
        {
            filterData.filterTypeIntimacy = closenesss[0].ButtonType;
        }

        // 属性の設定取得
        var attrs = m_attrMain.OnButtonList;
        var attrLen = attrs.Count;
        for ( var attr_index = 0; attr_index < attrLen; attr_index ++ )
        {
            var attr = attrs[attr_index];
        
            var attrFilter = attr.ButtonType;
            filterData.filterTypeAttrList.Add( attrFilter );
        }

        // キャラの設定取得
        var charas = m_charaMain.CharaIDList;
        filterData.filterTypeCharaList.AddRange( charas );

        return filterData;
    }

    public void Setup()
    {
        m_maxActNum = Sys.GetMaxAct();

        m_boostMain.Setup();
        m_rarityMain.Setup();
        m_partMain.Setup( m_maxActNum );
        m_closenessMain.Setup();
        m_attrMain.Setup();
        m_charaMain.Setup( Refresh );
    }

    public void Reset( SortFilterCommon.FilterData filterData )
    {
        m_reset = true;
        m_boostMain.ResetButton( filterData );
        m_rarityMain.ResetButton( filterData );
        m_partMain.ResetButton( filterData );
        m_closenessMain.ResetButton( filterData );
        m_attrMain.ResetButton( filterData );
        m_charaMain.ResetButton( filterData );
    }

    public void Refresh( bool reset )
    {
        m_camera.Refresh( reset );
    }

    /// <summary>
    /// After Reset, the first enable recomputes the character panel height and passes true on to
    /// the camera refresh. The flag is then cleared, so later enables skip this.
    /// </summary>
    private void OnEnable()
    {
        if ( m_reset ) 
        {
            m_reset = false;
            m_charaMain.SetBaseSize( true );
        }
    }

    /// <summary>
    /// Counts active buttons, All included, and falls back to All alone when nothing is on or when
    /// all but one active button are on. Example: All plus five team buttons are active, all five
    /// teams are on and All is off, which gives 5 == 6 - 1, so the selection collapses to All.
    /// </summary>
    public static void Check_state<T>( T allButton, T[] buttonArray, List<T> onButtonList ) where T : CommonSortButton
    {
        var onListLen = onButtonList.Count;

        var activeButton = 0;
        var buttonLen = buttonArray.Length;
        for ( var i = 0; i < buttonLen; i ++ )
        {
            var button = buttonArray[i];
            if ( button.gameObject.activeSelf ) activeButton ++;
        }

        if ( onListLen == 0 || onListLen == activeButton - 1 ) UIDialogCardFilterMain.On_OneButton( allButton, buttonArray, onButtonList );
    }

    public static void On_OneButton<T>( T onButton, T[] buttonArray, List<T> onButtonList ) where T : CommonSortButton
    {
        All_off( buttonArray, onButtonList );
        On( onButton, onButtonList );
    }

    public static void All_off<T>( T[] buttonArray, List<T> onButtonList ) where T : CommonSortButton
    {
        var len = buttonArray.Length;
        for ( var i = 0; i < len; i ++ )
        {
            var button = buttonArray[i];
            Off( button, onButtonList );
        }
    }

    /// <summary>
    /// Adds the button only if it is absent, so the list holds no duplicates. The button is
    /// coloured as on even when it was already listed.
    /// </summary>
    public static void On<T>( T button, List<T> buttonList ) where T : CommonSortButton
    {
        if ( !buttonList.Contains( button ) ) buttonList.Add( button );
        button.EnableButtonColor( true );
    }

    /// <summary>
    /// Removes the button if it is listed, and colours it as off either way.
    /// </summary>
    public static void Off<T>( T button, List<T> buttonList ) where T : CommonSortButton
    {
        if ( buttonList.Contains( button ) ) buttonList.Remove( button );
        button.EnableButtonColor( false );
    }
}
