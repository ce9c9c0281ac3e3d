/*
 * Shows a single mid-page banner chosen from the master rows whose display_type is 2. bannerInit
 * collects those rows, then setBannerParameter tries three fixed scene numbers in turn. The first
 * call that assigns m_bannerObject wins, since later calls skip their work. The chosen row's image
 * is downloaded; when nothing matched, a bundled image is shown and the indicator is hidden. A tap
 * only fires the supplied action, and the caller reads the target through the getters and, for the
 * event banner, GetBannerEventId.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// マイページのサブバナー
/// </summary>
public class MypageSubBanner : BannerDownloadBase
{
    /// <summary>
    /// バナーオブジェクト
    /// </summary>
    private List<Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject> m_bannerObjList = new List<Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject>();

    // バナーのコライダー（ボタン）
    [SerializeField]
    private BoxCollider m_subBanner;

    // インジケーター
    [SerializeField]
    private GameObject m_subBannerIndicator;

    // バナーのテクスチャ
    [SerializeField]
    private UITexture m_subBannerImgBnr;

    // バナーオブジェクト
    private Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject m_bannerObject;

    /// <summary>
    /// Set only when a 41990 row is chosen; it stays 0 otherwise.
    /// </summary>
    private int m_eventId;

    /// <summary>
    /// バナーのイベントID
    /// </summary> <returns></returns>
    public int GetBannerEventId()
    {
        return m_eventId;
    }

    /// <summary>
    /// バナーのタイプ
    /// </summary>
    /// <returns></returns>
    public int GetTapBannerTransitionType()
    {
        return m_bannerObject.transition_type;
    }

    /// <summary>
    /// タップしたバナーが飛ぶ先のシーン番号
    /// </summary>
    /// <returns></returns>
    public long? GetTapBannerTransitionLink()
    {
        return m_bannerObject.transition_link;
    }

    /// <summary>
    /// タップしたバナーが飛ぶ先のURL
    /// </summary>
    /// <returns></returns>
    public string GetTapBannerUrl()
    {
        return m_bannerObject.url;
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public void Initialize(Action tapBannerAction_)
    {
        // バナー初期化
        bannerInit();

        // バナーをタップ
        AppClickSoundEventClick.Get(m_subBanner.gameObject).onClick += delegate (GameObject go)
        {
            // A null action is allowed, and the tap then does nothing further.
            if (tapBannerAction_ != null)
            {
                tapBannerAction_();
            }
        };
    }

    /// <summary>
    /// バナー初期化
    /// </summary>
    private void bannerInit()
    {
        if(SysMaster.Instance.m_mypage_banner != null)
        {
            var masterLength = SysMaster.Instance.m_mypage_banner.Length;

            // MypageBanner表示区分が中央バナー画像のマスター格納
            for (int i = 0; i < masterLength; i++)
            {
                // Rows keep master order, which setBannerParameter relies on: within one call, the
                // last matching row is the one kept.
                if (SysMaster.Instance.m_mypage_banner[i].display_type == 2)
                {
                    m_bannerObjList.Add(SysMaster.Instance.m_mypage_banner[i]);
                }
            }
            
            // ゲームスタート促進バナー
            setBannerParameter(4215814);
            // イベントバナー
            setBannerParameter(41990);
            // レポートとりまバナー
            setBannerParameter(103437);

            // バナーが決まらなかったら
            if (m_bannerObjList == null || m_bannerObject == null)
            {
                // Reached when no scene number matched or its extra condition failed. The bundled
                // image replaces the download and the loading indicator is hidden.
                m_subBannerImgBnr.mainTexture = AppResourceManager.Load<Texture>("Img/Banner01/Banner01_00_000.png", "Mypage");
                m_subBannerIndicator.SetActive(false);
            }
            else
            {
                // Downloads the chosen row's banner_url under the key "subBanner".
                StartCoroutine(BannerResorceDownload(m_subBannerImgBnr, m_subBannerIndicator, "subBanner", "Img/Banner01/Banner01_00_000.png", m_bannerObject.banner_url, "Mypage"));
            }
        }
    }

    /// <summary>
    /// バナーのパラメーター設定
    /// </summary>
    /// <param name="sceneNumber_"></param>
    private void setBannerParameter(ulong sceneNumber_)
    {
        // Once an earlier call has chosen a banner, this whole method is skipped. This gives the
        // priority order 4215814, then 41990, then 103437.
        if(m_bannerObject == null && m_bannerObjList != null)
        {
            for (int i = 0, max = m_bannerObjList.Count; i < max; i++)
            {
                // Reset for each row, so a row without a usable link compares as 0 and never
                // matches.
                long transition_link = 0;

                // 遷移先が未設定の場合、URLから画面IDを取得
                if (!m_bannerObjList[i].transition_link.HasValue)
                {
                    string screen_id = TransitionSearch(m_bannerObjList[i].url, "screen_id");
                    // A URL with no numeric screen_id leaves transition_link at 0, so the row matches no scene.
                    long.TryParse(screen_id, out transition_link);
                }
                // 遷移先が設定されている場合はそのまま使う
                else
                {
                    // An explicit transition_link takes precedence over any screen_id in the url.
                    transition_link = m_bannerObjList[i].transition_link.Value;
                }

                // The loop has no break, so when several rows link to the same scene the last
                // qualifying one is kept. For example, two 103437 rows leave m_bannerObject on the
                // second.
                if (transition_link == (long)sceneNumber_)
                {
                    if (sceneNumber_ == 4215814)
                    {
                        // ゲームスタート促進だったら
                        if (!AppScene<AppSceneMypage>.Instance.TaskRookieAllClear())
                        {
                            // Chosen only while TaskRookieAllClear returns false. Otherwise this
                            // call assigns nothing, and the 41990 check runs next.
                            m_bannerObject = m_bannerObjList[i];
                        }
                    }
                    else if(sceneNumber_ == 41990)
                    {
                        // イベントバナーだったら
                        if (SysMaster.Instance.m_event != null)
                        {
                            var eventLength = SysMaster.Instance.m_event.Length;

                            if (eventLength != 0)
                            {
                                // Uses the last entry of the event master array. A null or empty
                                // array leaves the row unchosen, so the next scene number is
                                // tried.
                                m_eventId = SysMaster.Instance.m_event[eventLength - 1].event_id;

                                m_bannerObject = m_bannerObjList[i];
                            }
                        }
                    }
                    else if (sceneNumber_ == 103437)
                    {
                        // レポートとりまバナーだったら
                        m_bannerObject = m_bannerObjList[i];
                    }
                    else
                    {
                        // Only reached for a scene number other than the three handled above.
                        App.Assert("サブバナー関連の設定が間違っています");
                    }
                }
            }
        }
    }
}
