/// <summary>
/// イベントランキングAPI送信、受信まで担当。
/// </summary>
public class EventRankingManager : MonoSingleton<EventRankingManager>
{
    /// <summary>自分</summary>
    public const int MyPageNo = 0;
    /// <summary>1ページスタート</summary>
    public const int FirstPageNo = 1;

    /// <summary>
    /// Set by SetEvent and sent with every ranking request.
    /// </summary>
    int m_eventId = 0;
    /// <summary>ページ情報</summary>
    uint m_pageNo = 0;

    protected override void onAwake()
    {
        // Starts at page 1; after each successful request it is replaced by the page number from
        // the response, which Next and Prev count from.
        m_pageNo = FirstPageNo;
    }

    /// <summary>イベントID登録</summary>
    public void SetEvent(int eventId_)
    {
        m_eventId = eventId_;
        m_pageNo = FirstPageNo;
    }

    /// <summary>先頭ページ（ランキング情報）</summary>
    public void ConnectRankingTop(System.Action success_, System.Action<int> error_)
    {
        connectRankingList(FirstPageNo, success_, error_);
    }

    /// <summary>次のページ（ランキング情報）</summary>
    public void ConnectRankingNext(System.Action success_, System.Action<int> error_)
    {
        connectRankingList(m_pageNo + 1, success_, error_);
    }

    /// <summary>前のページ（ランキング情報）</summary>
    public void ConnectRankingPrev(System.Action success_, System.Action<int> error_)
    {
        // Prev subtracts one and clamps the result at FirstPageNo, so from page 1 it requests page
        // 1 again instead of page 0, which is the own-rank page.
        uint pageNo = m_pageNo - 1;
        if( pageNo < FirstPageNo )
        {
            pageNo = FirstPageNo;
        }
        connectRankingList(pageNo, success_, error_);
    }

    /// <summary>自分の順位のページ（ランキング情報）</summary>
    public void ConnectRankingMine(System.Action success_, System.Action<int> error_)
    {
        // Page 0 (MyPageNo) requests the page that contains the player's own rank.
        connectRankingList(MyPageNo, success_, error_);
    }

    /// <summary>イベントランキング</summary>
    private void connectRankingList(uint pageNo_, System.Action success_, System.Action<int> error_) 
    {
        //通信
        SysRequestEventRanking.EventRanking(m_eventId, pageNo_, (Comm.Api.enStatusCode statusCode_) => 
        {
            // On a non-OK status the caller's error callback runs first, then the network error
            // dialog opens; the stored page number is left unchanged.
            if( Comm.Api.enStatusCode.OK != statusCode_ ) 
            { 
                error_((int)statusCode_); 
                DialogNetworkError.OpenTop(statusCode_);
                return; 
            }

            //受信
            MonoSingleton<EventRankingDataManager>.Instance.ResponseInfoSearch(success_);

            //ページ情報更新
            m_pageNo = Comm.ApiCommManager.Instance.DataStoreReader.MypageEventranking.body.page_no;
        });
    }
}
