/*
 * Shows one favourite unit formation and a button that moves to the viewer screen. Init activates
 * the object, stores a label callback and runs favoriteInit. favoriteInit builds the single
 * Favorite unit item through UnitCreate, then pushes the formation's index, name and six member
 * slots to the callback. Relase hides the object and resets the selection to the empty marker.
 */
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.User.UDeckFavorite;
using UnityEngine;

public class MemberUnitFavorite : MemberUnitCommon
{
    /// <summary>
    /// A marker meaning no favourite unit is selected; it decides whether favoriteInit starts a
    /// build.
    /// </summary>
    private const int CurrentFavoriteUnitEmpty = -1;

    [SerializeField, Header("ボタングループ")]
    private ButtonGroup m_buttonGroup;

    [SerializeField, Header("ユニット編成")]
    private UnitCreate m_unitCreate;

    private System.Action<int, string, List<long?>, bool> m_unitLabelSetDel;
    private int m_currentFavoriteUnitNum = CurrentFavoriteUnitEmpty;

    private UDeckFavoriteObject[] FavoriteUnitData { get { return SysUser.Instance.u_deck_favorite; } }
    public void Awake()
    {
        m_buttonGroup.Awake();
    }

    /// <summary>
    /// お気に入りユニット編成の初期化
    /// </summary>
    /// <param name="del"></param>
    public void Init(System.Action<int, string, List<long?>, bool> del)
    {
        // Acts only when the object is inactive, so calling Init again while it is visible keeps
        // the earlier callback and does not rebuild.
        if (gameObject.activeSelf == false)
        {
            gameObject.SetActive(true);

            if (m_unitLabelSetDel != null)
            {
                m_unitLabelSetDel = null;
            }

            m_unitLabelSetDel = del;

            this.favoriteInit();
        }
    }

    /// <summary>
    /// 特に中身を刷新することなく、表示を終了するだけの関数
    /// </summary>
    public void Relase()
    {
        m_currentFavoriteUnitNum = CurrentFavoriteUnitEmpty;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// ユニット初期化
    /// </summary>
    private void favoriteInit()
    {
        // After Relase the marker is -1 again, so this branch runs; UnitCreate still skips the
        // build if items already exist.
        if (m_currentFavoriteUnitNum == CurrentFavoriteUnitEmpty)
        {
            m_currentFavoriteUnitNum = 0;

            StartCoroutine(m_unitCreate.Init(Sys.UnitType.Favorite, null, updateLabelSet, favoriteUnitSet));
        }
        // Runs every time, so the labels are refreshed even when no build starts.
        this.updateLabelSet();
    }

    private void favoriteUnitSet(MemberUnitItem unitItem_, int num_)
    {
        unitItem_.UnitInitData(Sys.UnitType.Favorite, num_, updateLabelSet, false);
    }

    private void updateLabelSet()
    {
        // Uses the current index, which is always 0 here because nothing else sets it.
        UDeckFavoriteObject favoriteData = FavoriteUnitData[m_currentFavoriteUnitNum];
        var unitDataNo = SysUser.GetUnitArray(Sys.UnitType.Favorite, favoriteData.deck_no);
        var unitList = new List<long?>();
        
        // Copies exactly six slots from the unit array into the list handed to the callback.
        for (int i = 0; i < 6; i++)
        {
            unitList.Add(unitDataNo[i]);
        }

        m_unitLabelSetDel(m_currentFavoriteUnitNum, favoriteData.deck_name, unitList, false);
    }

    /// <summary>
    /// ボタングループ処理
    /// </summary>
    [System.Serializable]
    private class ButtonGroup
    {
        /// <summary>
        /// つなげボタン
        /// </summary>
        [SerializeField, Header("カードつなげボタン")]
        private ButtonBase m_lineup;

        public void Awake()
        {
            m_lineup.Set(onLineup);
        }

        /// <summary>
        /// ボタンに挙動を渡し、編成画面に移行
        /// </summary>
        private void onLineup()
        {
            // Calls the favourite-deck API first and moves to the member viewer screen only in its
            // completion callback.
            MonoSingleton<MemberAPIManager>.Instance.DeckFavorite(() =>
            {
                AppSceneManager.Next(AppScreen.ScreenType.Member_Viewer);
            });
        }
    }
}
