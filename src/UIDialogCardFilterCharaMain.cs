/*
 * Drives the character part of the card filter dialog. A row of team buttons, one of them acting
 * as All, decides which per-team child panels are shown, and the shown panels supply the chosen
 * character IDs. Setup loads each team's master ID list, hands it to the matching child, wires
 * each button's delegate and starts with All alone on. A press runs press_off or press_on and is
 * normalized by UIDialogCardFilterMain.Check_state; then children are shown or hidden and the base
 * sprite is resized to the shown rows. ResetButton rebuilds this state from saved FilterData, and
 * CharaIDList reads it back out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public class UIDialogCardFilterCharaMain : MonoAutoHierarchy
{
    [FormerlySerializedAs("m_buttonArray")]
    [SerializeField]
    private UIDialogCardFilterTypeCharaButton[] m_buttonArray;

    [FormerlySerializedAs("m_grid")]
    [SerializeField]
    private UIGrid m_grid;

    [FormerlySerializedAs("m_base")]
    [SerializeField]
    private UISprite m_base;

    /// <summary>
    /// Per-team child panels, matched to buttons by TeamType. Only active ones count toward
    /// CharaIDList and the base height.
    /// </summary>
    [FormerlySerializedAs("m_childMain")]
    [SerializeField]
    private UIDialogCardFilterCharaChildMain[] m_childMain;

    /// <summary>
    /// Base sprite height minus one grid row, so SetBaseSize can add one row per shown child.
    /// </summary>
    private int m_baseHeight;
    private int m_gridHeight;

    /// <summary>
    /// Button whose IsAll is set, found in Setup; if several are flagged, the last one in the array
    /// wins.
    /// </summary>
    private UIDialogCardFilterTypeCharaButton m_allButton;
    /// <summary>
    /// Buttons currently on. It is changed only through the static On and Off helpers, so the list
    /// and the button colours stay in step.
    /// </summary>
    private List<UIDialogCardFilterTypeCharaButton> m_onButtonList = new List<UIDialogCardFilterTypeCharaButton>();

    /// <summary>
    /// Called at the end of every SetBaseSize with its refresh flag, so it must be set by Setup
    /// first.
    /// </summary>
    public Action<bool> OnRefresh;

    protected override void Reset()
    {
        base.Reset();

        setHierarchyArray("Ctrl_ClassBtn", out m_buttonArray);
        setHierarchy(out m_grid);
        setHierarchyArray(out m_childMain);
    }

    public List<UIDialogCardFilterTypeCharaButton> OnButtonList
    {
        get { return m_onButtonList; }
    }

    /// <summary>
    /// Collects IDs from every shown child. An on All button in a child expands to that team's full
    /// non-material ID list from SysMaster, and any other on button adds its single CharaID. Hidden
    /// children add nothing, and the result is not deduplicated here.
    /// </summary>
    public List<int> CharaIDList
    {
        get
        {
            var list = new List<int>();

            var childLen = m_childMain.Length;
            for ( var i = 0; i < childLen; i ++ )
            {
                var child = m_childMain[i];
                if ( !child.gameObject.activeSelf ) continue;

                var trans = child.OnButtonList;
                var offLen = trans.Count;
                for ( var j = 0; j < offLen; j ++ )
                {
                    var offTrans = trans[j];
                    if ( offTrans.IsAll )
                    {
                        var teamType = offTrans.TeamType;
                        var idlist = SysMaster.GetCharactorIdList_ExceptMaterial( teamType );

                        list.AddRange( idlist );
                    }
                    else
                    {
                        list.Add ( offTrans.CharaID );
                    }
                }
            }
            return list;
        }
    }

    public void Setup( Action<bool> onRefresh )
    {
        // The grid height is read first because the base height is derived from it. Example: a
        // base sprite of 300 and a cellHeight of 80 give m_gridHeight 80 and m_baseHeight 220.
        m_gridHeight = ( int )m_grid.cellHeight;
        m_baseHeight = m_base.height - m_gridHeight;

        OnRefresh = onRefresh;

        // The master lists must exist before the children below are set up with them, and before
        // ResetButton filters against them.
        set_chara_ids();

        var len = m_buttonArray.Length;
        for ( var i = 0; i < len; i++ )
        {
            var button = m_buttonArray[i];
            if ( button.IsAll ) m_allButton = button;

            // Each iteration declares its own button, so every delegate captures its own button.
            // m_allButton is read when the delegate runs, so it is set even if All comes later in
            // the array.
            Action<CommonSortButton.State> Dele = ( State ) =>
            {
                switch ( State )
                {
                    case CommonSortButton.State.SelectOff:
                        press_off( button );
                        break;
                    case CommonSortButton.State.SelectOn:
                        press_on( button );
                        break;
                }

                //　全てOnかOffかのみしか選択できないよう調整
                UIDialogCardFilterMain.Check_state( m_allButton, m_buttonArray, m_onButtonList );

                // 子供のActivityの制御
                setActive_childs();
                // This runs after the children's activity has changed, since the height counts
                // active children.
                SetBaseSize( false );
            };

            button.SetDelegate( Dele );
        }

        len = m_childMain.Length;
        for ( var i = 0; i < len; i ++ )
        {
            var child = m_childMain[i];
            // Each child gets its own team's master list; a child with any other TeamType is left
            // without Setup.
            switch ( child.TeamType )
            {
                case Sys.TeamType.Spring: 
                    child.Setup( Springs_master );
                    break;
                case Sys.TeamType.Summer: 
                    child.Setup( Summers_master );
                    break;
                case Sys.TeamType.Autumn: 
                    child.Setup( Autumns_master );
                    break;
                case Sys.TeamType.Winter: 
                    child.Setup( Winters_master );
                    break;
                case Sys.TeamType.Others:
                    child.Setup( Others_master );
                    break;
            }
        }

        UIDialogCardFilterMain.On_OneButton( m_allButton, m_buttonArray, m_onButtonList );
    }

    /// <summary>
    /// Sets the base height to m_baseHeight plus one row per active child, then re-anchors this
    /// widget, resizes its collider, repositions the grid and calls OnRefresh. Example: with
    /// m_baseHeight 220, m_gridHeight 80 and three active children, the height becomes 460.
    /// </summary>
    public void SetBaseSize( bool refresh )
    {
        var t = 0;
        var len = m_childMain.Length;
        for ( var i = 0; i < len; i ++ )
        {
            var child = m_childMain[i];
            if ( child.gameObject.activeSelf ) t ++;
        }

        m_base.height = m_baseHeight + ( m_gridHeight * t );

        var widget = GetComponent<UIWidget>();

        widget.ResetAndUpdateAnchors();
        widget.ResizeCollider( true );

        m_grid.repositionNow = true;

        OnRefresh( refresh );
    }

    /// <summary>
    /// All team buttons go off first. Then each team button goes on when the saved ID list holds at
    /// least one ID from that team's master list. An empty saved list leaves every button off, so
    /// Check_state falls back to All alone.
    /// </summary>
    public void ResetButton ( SortFilterCommon.FilterData filterData )
    {
        UIDialogCardFilterMain.All_off( m_buttonArray, m_onButtonList );

        var chara_ids = filterData.filterTypeCharaList;

        var springs = GetSpring( chara_ids );
        var summers = GetSummer( chara_ids );
        var autumns = GetAutumn( chara_ids );
        var winters = GetWinter( chara_ids );
        var others = GetOthers( chara_ids );

        var buttonLen = m_buttonArray.Length;
        for ( var i = 0; i < buttonLen; i ++ )
        {
            var button = m_buttonArray[i];
            switch ( button.TeamType )
            {
                case Sys.TeamType.Spring:
                    if ( springs.Count > 0 ) { UIDialogCardFilterMain.On( button, m_onButtonList ); }
                    break;
                case Sys.TeamType.Summer:
                    if ( summers.Count > 0 ) { UIDialogCardFilterMain.On( button, m_onButtonList ); }
                    break;
                case Sys.TeamType.Autumn:
                    if ( autumns.Count > 0 ) { UIDialogCardFilterMain.On( button, m_onButtonList ); }
                    break;
                case Sys.TeamType.Winter:
                    if ( winters.Count > 0 ) { UIDialogCardFilterMain.On( button, m_onButtonList ); }
                    break;
                case Sys.TeamType.Others:
                    if ( others.Count > 0 ) { UIDialogCardFilterMain.On( button, m_onButtonList ); }
                    break;
            }
        }

        //　 全てOnかOffかのみしか選択できないよう調整
        UIDialogCardFilterMain.Check_state( m_allButton, m_buttonArray, m_onButtonList );

        setActive_childs();

        // A team counts as complete only when every ID of its master list is in the saved list; an
        // empty master list counts as complete. Each child receives its team's saved IDs along
        // with this flag.
        var isSpring = isContains( Springs_master, chara_ids );
        var isSummer = isContains( Summers_master, chara_ids );
        var isAutumn = isContains( Autumns_master, chara_ids );
        var isWinter = isContains( Winters_master, chara_ids );
        var isOthers = isContains( Others_master, chara_ids );

        var childLen = m_childMain.Length;
        for ( var i = 0; i < childLen; i ++ )
        {
            var child = m_childMain[i];
            switch ( child.TeamType )
            {
                case Sys.TeamType.Spring:
                    child.Reset( springs, isSpring );
                    break;
                case Sys.TeamType.Summer:
                    child.Reset( summers, isSummer );
                    break;
                case Sys.TeamType.Autumn:
                    child.Reset( autumns, isAutumn );
                    break;
                case Sys.TeamType.Winter:
                    child.Reset( winters, isWinter );
                    break;
                case Sys.TeamType.Others:
                    child.Reset( others, isOthers );
                    break;
            }
        }
    }

    /// <summary>
    /// Handles a button reporting SelectOff. All clears every button and leaves itself on. Any
    /// other button turns All off and turns itself on, leaving the other team buttons as they are.
    /// </summary>
    private void press_off( UIDialogCardFilterTypeCharaButton button )
    {
        if ( button.IsAll )
        {
            UIDialogCardFilterMain.All_off( m_buttonArray, m_onButtonList );
            UIDialogCardFilterMain.On( button, m_onButtonList );
        }
        else
        {
            UIDialogCardFilterMain.Off( m_allButton, m_onButtonList );
            UIDialogCardFilterMain.On( button, m_onButtonList );
        }
    }

    /// <summary>
    /// Turns a pressed non-All button off. Pressing All while it is on changes nothing here.
    /// </summary>
    private void press_on( UIDialogCardFilterTypeCharaButton button )
    {
        if ( !button.IsAll ) UIDialogCardFilterMain.Off( button, m_onButtonList );
    }

    /// <summary>
    /// With All on, every team panel is shown. Otherwise each button shows or hides the panels of
    /// its own TeamType according to whether it is on.
    /// </summary>
    private void setActive_childs()
    {
        var resetAll = m_allButton.CurrentState == CommonSortButton.State.SelectOn;
        if ( resetAll )
        {
            setAvtive_Child( Sys.TeamType.Spring, resetAll );
            setAvtive_Child( Sys.TeamType.Summer, resetAll );
            setAvtive_Child( Sys.TeamType.Autumn, resetAll );
            setAvtive_Child( Sys.TeamType.Winter, resetAll );
            setAvtive_Child( Sys.TeamType.Others, resetAll );
        }
        else
        {
            var offLen = m_buttonArray.Length;
            for ( var i = 0; i < offLen; i ++ )
            {
                var button = m_buttonArray[i];

                var enabled = button.CurrentState == CommonSortButton.State.SelectOn;
                setAvtive_Child( button.TeamType, enabled );
            }
        }
    }

    /// <summary>
    /// A hidden child is also reset to its All button alone, so hidden panels keep no partial
    /// selection.
    /// </summary>
    private void setAvtive_Child( Sys.TeamType teamType, bool enabled )
    {
        var charaLen = m_childMain.Length;
        for ( var i = 0; i < charaLen; i ++ )
        {
            var child = m_childMain[i];
            if ( child.TeamType == teamType )
            {
                child.gameObject.SetActive( enabled );
                if ( enabled == false ) child.On_AllButtonOnly();
            }
        }
    }

    public List<int> Springs_master { get; set; }
    public List<int> Summers_master { get; set; }
    public List<int> Autumns_master { get; set; }
    public List<int> Winters_master { get; set; }
    public List<int> Others_master { get; set; }

    private void set_chara_ids()
    {
        Springs_master = SysMaster.GetSpringCharactorIdList_ExceptMaterial();
        Summers_master = SysMaster.GetSummerCharactorIdList_ExceptMaterial();
        Autumns_master = SysMaster.GetAutumnCharactorIdList_ExceptMaterial();
        Winters_master = SysMaster.GetWinterCharactorIdList_ExceptMaterial();
        Others_master = SysMaster.GetOthersCharactorIdList_ExceptMaterial();
    }

    public List<int> GetSpring( List<int> chara_ids )
    {
        return getList( chara_ids, Springs_master );
    }

    public List<int> GetSummer( List<int> chara_ids )
    {
        return getList( chara_ids, Summers_master );
    }

    public List<int> GetAutumn( List<int> chara_ids )
    {
        return getList( chara_ids, Autumns_master );
    }

    public List<int> GetWinter( List<int> chara_ids )
    {
        return getList( chara_ids, Winters_master );
    }

    public List<int> GetOthers( List<int> chara_ids )
    {
        return getList( chara_ids, Others_master );
    }

    /// <summary>
    /// Keeps the order and duplicates of chara_ids, dropping IDs not found in master_ids. Example:
    /// chara_ids [5, 2, 9] with master [2, 5] give [5, 2].
    /// </summary>
    private List<int> getList( List<int> chara_ids, List<int> master_ids )
    {
        return chara_ids.FindAll(master_ids.Contains);
    }

    /// <summary>
    /// Returns false at the first master ID missing from mother. Example: master [2, 5] and mother
    /// [5, 9, 2] give true.
    /// </summary>
    private bool isContains( List<int> master, List<int> mother )
    {
        var masterLen = master.Count;
        for ( var i = 0; i < masterLen; i ++ )
        { 
            var masterValue = master[i];
            if ( !mother.Contains(masterValue) )
            {
                return false;
            }
        }
        return true;
    }
}
