/*
 * Starts the base class's banner download coroutine for the event page, loading the banner URL
 * from the event page's banner master data into m_uiTexture, with m_indicator passed along under a
 * fixed banner id.
 */
using UnityEngine;

#region クラス
public class EventPagePetitBanner : BannerDownloadBase
{
    #region 定数
    const string BannerID = "eventBanner";
    #endregion

    #region 変数(インスペクタ公開, リソース接続)
    [Header("バナーテクスチャ")]
    [SerializeField] UITexture m_uiTexture;

    [Header("インジケーター")]
    [SerializeField] GameObject m_indicator;
    #endregion

    #region インスタンスメソッド
    public void StartResourceDownload()
    {
        StartCoroutine(BannerResorceDownload(
            m_uiTexture, 
            m_indicator, 
            BannerID, 
            "Img/Banner01/Banner01_00_000.png", // iOSダミー画像
            AppScene<AppSceneEventPage>.Instance.MEventBannerObj.banner_url,
            "EventPage"));
    }
    #endregion
}
#endregion
