/*
 * Runs the album screen. OnStart sets the title bar and routes the menu's begin, page-top and back
 * actions through the out-animation. It also shows the owned/total card count and starts the sort
 * button with the in-animation as its finish callback. Each exit first reports the newly seen
 * album cards through SysRequestCardAlbum, then plays the out-animation and runs the exit action.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class MenuAlbumMain : MonoBehaviour {

    #region property
    public List<int> m_cardAlbumFirstTimeViewId = new List<int>();
    public Comm.Core.Api.GenericObjects.User.UserObject UserData { get { return SysUser.Instance; } }
    public Comm.Core.Api.GenericObjects.Master.MasterObject MasterData { get { return SysMaster.Instance; } }
    #endregion

    #region Inspector
    public GameObject ctrlSortBtn;
    public GameObject ctrlList;
    public GameObject ctrlCardNum;
    public UILabel labelCardNum;
    public UIScrollViewCamera uIScrollViewCamera;
    #endregion


    #region StandardMethod
    void Start()
	{
	}

    void Update()
	{
	}
    #endregion 

    #region 演出設定
    public void OnStart()
    {
        string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Album, 1802);
        string subTitle = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Album, 1803);
        string titleTop = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Album, 1804);
        string subTitleTop = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Album , 1805);
        MonoSingleton<StaticMenu>.Instance.SetTitleBarText(title,subTitle , titleTop , subTitleTop);
        MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() => 
        {
            outAnimation(MonoSingleton<StaticMenu>.Instance.Finish);
        });
        MonoSingleton<StaticMenu>.Instance.SetPageTop(() =>
        {
            outAnimation(()=> AppSceneManager.Next(AppScreen.ScreenType.Menu_Top));
        });
        MonoSingleton<StaticMenu>.Instance.AddDelegate(back);

        // Both lists are filtered with AttrType, and the label shows OwnCard entries over all
        // master cards, e.g. 30 OwnCard among 40 user entries with 120 master cards shows
        // "30/120".
        int ownedCardNum = 0;
		int userCardNum = 0;
        int masterCardNum = 0;
        List<int> masterCardIdList = AlbumSortFilterManager.MemberAlbumSortFilter( SortFilterCommon.SortType.AttrType, AlbumSortFilterManager.GetCardData.Master );
        List<int> usercardIdList = AlbumSortFilterManager.MemberAlbumSortFilter(SortFilterCommon.SortType.AttrType, AlbumSortFilterManager.GetCardData.User);
        masterCardNum = masterCardIdList.Count;
        userCardNum = usercardIdList.Count;


		for (int i = 0; i < userCardNum; i++)
		{
			Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject cardAlbumData = SysUser.GetCardAlbumObject(usercardIdList[i]);
            
            // Only OwnCard counts as owned; greyed-out entries show in the album but not in the
            // owned count.
            if (cardAlbumData.get_type == (int)Sys.AlbumType.OwnCard)
			{
				ownedCardNum += 1;
			}
		}
        labelCardNum.text = ownedCardNum.ToString() + "/" + masterCardNum.ToString();

        ctrlSortBtn.transform.GetChild(0).gameObject.GetComponent<MenuAlbumBtn>().OnStart(inAnimation);
    }

    void back()
    {
        outAnimation(() => AppSceneManager.Next(AppScreen.ScreenType.Menu_Top));
    }

    void inAnimation()
    {
        AnimatorHelper.Get(ctrlSortBtn).Play("In");
        AnimatorHelper.Get( ctrlList ).Play( "In" );
        // Input stays blocked until the card-count animation ends, when colliders are turned off.
        AnimatorHelper.Get(ctrlCardNum).Play("In", go=>AppUICollider.Off());
    }

    void outAnimation(Action del)
    {
        // Blocks input for the whole exit, including the read request.
        AppUICollider.On();
        albumReadAPI(() => 
        {
            AnimatorHelper.Get(ctrlSortBtn).Play("Out");
            AnimatorHelper.Get( ctrlList ).Play( "Out" );
            // del runs only after the card-count out-animation finishes.
            AnimatorHelper.Get(ctrlCardNum).Play("Out",go=>del());
        });
    }


    #region アルバムカード閲覧管理
    void albumReadAPI(Action finishDel)
    {
        // Collects the ids of cards with new_flag 1, appending them to what the public list
        // already holds.
        int UserCardNum = UserData.u_card_album.Length;
        for (int i = 0; i < UserCardNum; i++)
        {
            if (UserData.u_card_album[i].new_flag == 1)
            {
                m_cardAlbumFirstTimeViewId.Add(UserData.u_card_album[i].card_id);
            }
        }
        //iOS対策 リクエスト要素が0ならそのまま流す
        if (m_cardAlbumFirstTimeViewId.Count == 0)
        {
            finishDel();
            return;
        }
		SysRequestCardAlbum.CardAlbumRead(m_cardAlbumFirstTimeViewId, ( statusCode ) => {
			// On failure an error dialog opens and finishDel is never called, so neither the
			// out-animation nor the navigation happens.
			if(statusCode != Comm.Api.enStatusCode.OK)
			{
				DialogNetworkError.OpenTop(statusCode);
				return;
			}
			else
            {
                finishDel();
            }
		});
    }

    #endregion
    #endregion
}
