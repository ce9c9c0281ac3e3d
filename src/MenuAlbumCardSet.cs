/*
 * Builds and orders the card id lists for the album grid. Each CardSet call filters the master and
 * user album cards by the current sort type. It merges them into a master-ordered list that holds
 * 0 for cards the user lacks, and marks user cards whose album type is OthersCard as greyed out.
 * The first call that passes a finish delegate hands the merged list to
 * CardIconAlbamManager.OnStart, while calls without one send the chosen list to OnSort. The first
 * filter result of each source is kept as a base list, which later calls pass back in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class MenuAlbumCardSet : MonoBehaviour {
    public GameObject linkItem;
    public UIScrollViewCamera uIScrollViewCamera;

	SortFilterCommon.SortType m_currentSortType;

    int m_currentPossessionOnly = 0;

    List<int> m_baseUserCardAlbumIdList = new List<int>();
    List<int> m_baseMasterCardAlbumIdList = new List<int>();
   
    List<int> m_userCardAlbumIdList = new List<int>();
    List<int> m_masterCardIdList = new List<int>();
    List<int> m_UMCardIdList = new List<int>();

	List<int> m_grayedOutList = new List<int>();
    bool m_userInitFlag = false;
    bool m_masterInitFlag = false;

    int m_userCardAlbumIdListCount = 0;
    int m_masterCardIdListCount = 0;
    int m_UMCardIdListCount = 0;

    int m_grayedOutListCount = 0;

    bool m_startFlag = false;

    public Comm.Core.Api.GenericObjects.User.UserObject UserData { get { return SysUser.Instance; } }
    public Comm.Core.Api.GenericObjects.Master.MasterObject MasterData { get { return SysMaster.Instance; } }

    void Start()
	{
	}

    void Update()
	{
	}

    /// <summary>
    /// When orderType is not Ascending, both the user list and the merged list are reversed before
    /// one of them is chosen.
    /// </summary>
    public void CardSet(SortFilterCommon.SortType sortType, SortFilterCommon.OrderType orderType, AlbumSortFilterManager.PossessionOnlyType possessionOnly, Action del = null)
    {
        #region 所持ソート処理
		m_currentSortType = sortType;

		createCardIdList ();

		///ここにオーダー処理
		if (orderType != SortFilterCommon.OrderType.Ascending) {
            m_userCardAlbumIdList.Reverse();
            m_UMCardIdList.Reverse();
        }

        List<int> sortList = new List<int>();

        // ON gives the user album ids minus the greyed-out ones, e.g. user [3, 8, 9] with grayed
        // [8] gives [3, 9]; OFF gives the merged list with its 0 placeholders; any other value
        // leaves sortList empty.
        switch (possessionOnly) {
            case AlbumSortFilterManager.PossessionOnlyType.ON:
				sortList = new List<int>(m_userCardAlbumIdList);
				sortList.RemoveAll(m_grayedOutList.Contains);
            break;
            case AlbumSortFilterManager.PossessionOnlyType.OFF:
				sortList = new List<int>(m_UMCardIdList);
                break;
        }
        #endregion

		// With a delegate the grid is started from m_UMCardIdList whatever possessionOnly is, and
		// sortList goes unused.
		if (del != null) {
			onStart (del);
		} else {
			MonoSingleton<CardIconAlbamManager>.Instance.OnSort (sortList);
		}

	}

	void delegateSetting(int cardId)
	{
		// 0 is the placeholder for cards the user lacks, so only positive ids open the profile
		// dialog.
		if (cardId > 0)
        {
            MonoSingleton<MenuAlbumDialogManager>.Instance.ProfileDialogOpen(cardId);
        }
	}

	void createCardIdList()
	{
        getMasterCardId();
        getUserAlbumCardId();
        cardIdListSetting();
	}

	void getMasterCardId()
	{
        if (!m_masterInitFlag)
        {
            // The first call keeps its result as the base list; later calls pass that base back in
            // to be filtered with the new sort type.
            m_masterCardIdList = m_baseMasterCardAlbumIdList = AlbumSortFilterManager.MemberAlbumSortFilter(m_currentSortType, AlbumSortFilterManager.GetCardData.Master);
            m_masterInitFlag = true;
        }
        else
        {
            m_masterCardIdList = AlbumSortFilterManager.MemberAlbumSortFilter(m_currentSortType, AlbumSortFilterManager.GetCardData.Master, m_baseMasterCardAlbumIdList);
        }

        // This cached count bounds the outer loop in cardIdListSetting.
        m_masterCardIdListCount = m_masterCardIdList.Count ;
	}

	void getUserAlbumCardId()
	{
		if (!m_userInitFlag)
		{
			m_userCardAlbumIdList = m_baseUserCardAlbumIdList = AlbumSortFilterManager.MemberAlbumSortFilter(m_currentSortType, AlbumSortFilterManager.GetCardData.User);
			m_userInitFlag = true;
		}
		else
		{
			m_userCardAlbumIdList = AlbumSortFilterManager.MemberAlbumSortFilter(m_currentSortType, AlbumSortFilterManager.GetCardData.User, m_baseUserCardAlbumIdList);
		}

        m_userCardAlbumIdListCount = m_userCardAlbumIdList.Count;
	}

    /// <summary>
    /// For each master card, in master order, finds a matching user album entry and adds its id, or
    /// 0 when the user has none. For example, master [5, 7] with user
    /// [7] gives [0, 7].
    /// </summary>
    void cardIdListSetting()
    {
        m_UMCardIdList.Clear();
		m_grayedOutList.Clear ();
        int getAlbumType = (int)Sys.AlbumType.None;
        int masterCardId = -1;
        int keepCardId = -1;

		// Each master id is looked up in the user list; when no match is found the type stays None
		// and a 0 is added.
		for (int i = 0; i < m_masterCardIdListCount; i++) {
			masterCardId = m_masterCardIdList [i];
			for (int j = 0; j < m_userCardAlbumIdListCount; j++) {
				keepCardId = m_userCardAlbumIdList [j];
				if (masterCardId == keepCardId) {
					getAlbumType = SysUser.GetCardAlbumObject(m_userCardAlbumIdList[j]).get_type;
					break;
				}
			}

			if (getAlbumType == (int)Sys.AlbumType.None) {
				m_UMCardIdList.Add (0);
			} else {
				m_UMCardIdList.Add (keepCardId);
				if (getAlbumType == (int)Sys.AlbumType.OthersCard) {
					m_grayedOutList.Add (keepCardId);
				}
			}

			// Reset so that the next master id starts the lookup again from None.
			getAlbumType = (int)Sys.AlbumType.None;    
		}
    }

	void onStart(Action finishDel)
	{
		// Runs only once per component, so later CardSet calls with a delegate start nothing new.
		if (!m_startFlag) {
            // Icons are created inside a local Album tag scope.
            using (AppTagManager.CreateLocal("Album"))
            {
                MonoSingleton<CardIconAlbamManager>.Instance.OnStart(linkItem.transform, m_UMCardIdList, uIScrollViewCamera, delegateSetting, m_grayedOutList, "Album", finishDel);
                m_startFlag = true;
            }
		}
	}
}
