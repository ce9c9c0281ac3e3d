/*
 * Holds the four lists the friend screens show and rebuilds them from the API data store through
 * FriendData's Create methods. Each Response method runs after a server action and renews only the
 * lists that action affects. The Download methods queue asset downloads for one list. The lists
 * stay null until their Renew method runs, and FriendDel and WaitDel must be set before
 * RenewFriends or RenewWaits, since both invoke them without a check.
 */
using System;
using System.Collections.Generic;

/// <summary>フレンドデータマネージャー</summary>
public class FriendDataManager
{
    List<FriendData> m_friends;
    List<FriendData> m_asks;
    List<FriendData> m_waits;
    /// <summary>
    /// Filled from the data store's guestList via CreateInfoSearchs, not from the separate search
    /// response.
    /// </summary>
    List<FriendData> m_searchs;

    //- public ------------------------------
    /// <summary>フレンドデータリスト</summary>
    public List<FriendData> Friends
    {
        get { return m_friends; }
    }

    /// <summary>フレンド申請データリスト</summary>
    public List<FriendData> Asks
    {
        get { return m_asks; }
    }

    /// <summary>フレンド承認リスト</summary>
    public List<FriendData> Waits
    {
        get { return m_waits; }
    }

    /// <summary>情報検索リスト</summary>
    public List<FriendData> Searchs
    {
        get { return m_searchs; }
    }

    /// <summary>
    /// Write-only from outside; invoked after every RenewFriends so listeners can react to the new
    /// friend list.
    /// </summary>
    public Action FriendDel
    {
        private get;
        set;
    }

    /// <summary>
    /// Invoked after every RenewWaits, which also runs from ResponseDeny and ResponseAgree.
    /// </summary>
    public Action WaitDel
    {
        private get;
        set;
    }

    /// <summary>全てのデータを更新</summary>
    public void RenewAll()
    {
        this.RenewFriends();
        this.RenewAsks();
        this.RenewWaits();
        this.RenewInfoSearchs();
    }

    /// <summary>フレンド一覧のデータを更新</summary>
    public void RenewFriends()
    {
        m_friends = FriendData.CreateFriends();
        this.FriendDel();
    }

    /// <summary>フレンド申請のデータを更新</summary>
    public void RenewAsks()
    {
        m_asks = FriendData.CreateAsks();
    }

    /// <summary>フレンド承認のデータを更新</summary>
    public void RenewWaits()
    {
        m_waits = FriendData.CreateWaits();
        this.WaitDel();
    }

    /// <summary>情報検索のデータを更新</summary>
    public void RenewInfoSearchs()
    {
        m_searchs = FriendData.CreateInfoSearchs();
    }

    /// <summary>削除完了のレスポンス</summary>
    public void ResponseDelete()
    {
        this.RenewFriends();
    }

    /// <summary>解除完了のレスポンス</summary>
    public void ResponseCancel()
    {
        this.RenewAsks();
    }

    /// <summary>拒否完了のレスポンス</summary>
    public void ResponseDeny()
    {
        this.RenewWaits();
    }

    /// <summary>承認完了のレスポンス</summary>
    public void ResponseAgree()
    {
        // Accepting a request changes both the friend list and the pending list, so both are
        // rebuilt.
        this.RenewFriends();
        this.RenewWaits();
    }

    /// <summary>申請完了のレスポンス</summary>
    public void ResponseRequest(uint playerId)
    {
        // Drops only the first search entry whose playerId matches; the loop breaks right after
        // Remove, so iteration over the shrunken list stops. Friends and sent requests are then
        // reloaded from the data store.
        var l = m_searchs;
        for(int i = 0, c = l.Count; i < c; ++i)
        {
            var d = l[i];

            if(d.playerId == playerId)
            {
                l.Remove(d);
                break;
            }
        }

        this.RenewFriends();
        this.RenewAsks();
    }

    /// <summary>情報検索のレスポンス</summary>
    public void ResponseInfoSearch()
    {
        this.RenewInfoSearchs();
    }

    /// <summary>いいね！レスポンス</summary>
    public void ResponseGood()
    {
        this.RenewFriends();
    }

    /// <summary>フレンドのダウンロード</summary>
    public void DownloadFriend()
    {
        for(int i = 0, l = m_friends.Count; i < l; ++i)
        {
            m_friends[i].Download();
        }
    }

    /// <summary>フレンド申請のダウンロード</summary>
    public void DownloadAsk()
    {
        for(int i = 0, l = m_asks.Count; i < l; ++i)
        {
            m_asks[i].Download();
        }
    }

    /// <summary>フレンド承認のダウンロード</summary>
    public void DownloadWait()
    {
        for(int i = 0, l = m_waits.Count; i < l; ++i)
        {
            m_waits[i].Download();
        }
    }

    /// <summary>検索のダウンロード</summary>
    public void DownloadSearch()
    {
        for(int i = 0, l = m_searchs.Count; i < l; ++i)
        {
            m_searchs[i].Download();
        }
    }

    /// <summary>指定されたものをダウンロード</summary>
    public void Download(AppSceneFriend.ItemType type)
    {
        // Types other than these four are ignored.
        switch(type)
        {
            case AppSceneFriend.ItemType.Friend:
                DownloadFriend();
                break;

            case AppSceneFriend.ItemType.Ask:
                DownloadAsk();
                break;

            case AppSceneFriend.ItemType.Wait:
                DownloadWait();
                break;

            case AppSceneFriend.ItemType.Search:
                DownloadSearch();
                break;
        }
    }
}
