/*
 * Builds a wrap-around carousel of main-header banners from the master rows whose display_type is
 * 1, with one indicator dot per banner. Initialize must run first. Its bannerInit fills
 * m_bannerObjList, m_bannerList and m_bannerPintList in the same order, so one index,
 * m_bannerScrollNumber, addresses all three. Arrow taps and Auto move that index through
 * bannerScrollDirection and bannerScroll, which wrap it, recolour the dots and centre the banner.
 * A drag is reported back through SetCenterBanner instead. The getters read the master row at that
 * index, and the change callback fires after each move so it can read the new banner.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// マイページのメインバナー
/// </summary>
public class MypageMainBanner : BannerDownloadBase
{
    /// <summary>
    /// 方向
    /// </summary>
    private enum Direction
    {
        Right,  // 右
        Left    // 左
    }

    /// <summary>
    /// バナーオブジェクト
    /// </summary>
    private List<Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject> m_bannerObjList = new List<Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject>();
    
    // IN/OUTのアニメーション
    [SerializeField]
    private Animator m_mainBannerAnimation;

    // 矢印ボタン
    [SerializeField]
    private BoxCollider m_mainBannerBtnArrowL;
    [SerializeField]
    private BoxCollider m_mainBannerBtnArrowR;

    // バナーのポイントのグリッド
    [SerializeField]
    private UIGrid m_mainBannerGrid;

    // バナーのポイント
    [SerializeField]
    private UISprite m_mainBannerGridPint;

    // スクロールビュー
    [SerializeField]
    private UIScrollView m_mainBannerScrollView;

    // スクロールビューのグリッド
    [SerializeField]
    private UICenterOnChild m_mainBannerScrollViewGrid;

    // スクロールビューのコライダー
    [SerializeField]
    private BoxCollider m_mainBannerScrollCollider;

    // バナーのゲームオブジェクト
    private GameObject m_bannerObject;

    // バナーリスト
    private GameObject[] m_bannerList;

    // バナーの見えてる番号
    private int m_bannerScrollNumber;

    // バナーポイントの1つ前の番号
    private int m_bannerPintBeforeNumber;

    // チラ見え連動作用させたいアクション
    private Action m_changeBannerAction;

    // バナーのポイント配列
    private GameObject[] m_bannerPintList;

    /// <summary>
    /// バナーのタイプ
    /// </summary> <returns></returns>
    public int GetTapBannerTransitionType()
    {
        // Reads the master row at m_bannerScrollNumber, which is the banner most recently centred
        // by an arrow, Auto or a drag.
        return m_bannerObjList[m_bannerScrollNumber].transition_type;
    }

    /// <summary>
    /// タップしたバナーが飛ぶ先のシーン番号
    /// </summary>
    /// <returns></returns>
    public long? GetTapBannerTransitionLink()
    {
        // Nullable: a row may leave transition_link unset, and null is then passed straight to the
        // caller.
        return m_bannerObjList[m_bannerScrollNumber].transition_link;
    }

    /// <summary>
    /// タップしたバナーが飛ぶ先のURL
    /// </summary>
    /// <returns></returns>
    public string GetTapBannerUrl()
    {
        return m_bannerObjList[m_bannerScrollNumber].url;
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public void Initialize(Action tapBannerAction_, Action changeBannerAction_)
    {
        // Stored before bannerInit and the click handlers are set up, so bannerScroll and
        // SetCenterBanner can invoke it on every banner change.
        m_changeBannerAction = changeBannerAction_;

        // バナー初期化
        bannerInit();

        // バナーをタップ
        AppClickSoundEventClick.Get(m_mainBannerScrollCollider.gameObject).onClick += delegate (GameObject go)
        {
            // A null tap action is allowed, and the tap then does nothing further. The handler
            // only signals the tap; the caller reads the target through the getters.
            if(tapBannerAction_ != null)
            {
                tapBannerAction_();
            }
        };

        // 矢印ボタンをタップして画像切り替え（左）
        AppClickSoundEventClick.Get(m_mainBannerBtnArrowL.gameObject).onClick += delegate (GameObject go)
        {
            // Both arrows go through bannerScroll, so a left tap on banner 0 wraps to the last
            // banner.
            bannerScrollDirection(Direction.Left);
        };

        // 矢印ボタンをタップして画像切り替え（右）
        AppClickSoundEventClick.Get(m_mainBannerBtnArrowR.gameObject).onClick += delegate (GameObject go)
        {
            bannerScrollDirection(Direction.Right);
        };
    }

    /// <summary>
    /// バナーIN
    /// </summary>
    /// <param name="action_"></param>
    public void In(Action action_ = null)
    {
        // Stopping before Play lets In restart even while an Out is mid-way; action_ may be null.
        AnimatorHelper.Get(m_mainBannerAnimation.gameObject).Stop();
        AnimatorHelper.Get(m_mainBannerAnimation.gameObject).Play("In", delegate (GameObject go)
        {
            // 終わったら実行
            if (action_ != null)
            {
                action_();
            }
        });
    }

    /// <summary>
    /// バナーOUT
    /// </summary>
    /// <param name="action_"></param>
    public void Out(Action action_ = null)
    {
        // Same stop-then-play pattern as In, using the Out state.
        AnimatorHelper.Get(m_mainBannerAnimation.gameObject).Stop();
        AnimatorHelper.Get(m_mainBannerAnimation.gameObject).Play("Out", delegate (GameObject go)
        {
            // 終わったら実行
            if (action_ != null)
            {
                action_();
            }
        });
    }

    /// <summary>
    /// バナースクロール
    /// </summary>
    /// <param name="direction_"></param>
    private void bannerScrollDirection(Direction direction_)
    {
        // バナー番号操作
        switch (direction_)
        {
            case Direction.Right:
                // The index may leave the valid range here (for example -1 or Count); bannerScroll
                // wraps it before it is used.
                m_bannerScrollNumber++;
                break;
            case Direction.Left:
                m_bannerScrollNumber--;
                break;
        }
        bannerScroll();
    }

    /// <summary>
    /// 自動スクロール
    /// </summary>
    public void Auto()
    {
        // Auto advances exactly like a right-arrow tap, including the wrap from the last banner
        // back to 0 and the change callback.
        bannerScrollDirection(Direction.Right);
    }

    /// <summary>
    /// バナー初期化
    /// </summary>
    private void bannerInit()
    {
        if(SysMaster.Instance.m_mypage_banner != null)
        {
            var masterLength = SysMaster.Instance.m_mypage_banner.Length;

            // MypageBanner表示区分がメインヘッダー画像のマスター格納
            for (int i = 0; i < masterLength; i++)
            {
                // Rows keep master order, and that order fixes each banner's index, its dot and
                // its download key.
                if(SysMaster.Instance.m_mypage_banner[i].display_type == 1)
                {
                    m_bannerObjList.Add(SysMaster.Instance.m_mypage_banner[i]);
                }
            }

            int bannerCount = m_bannerObjList.Count;

            // バナーのオブジェクトを読み込む
            m_bannerObject = AppResourceManager.Load<GameObject>("Prefab/UI/Mypage/Mypage_Banner_Item.prefab", "Mypage");

            // Both arrays are sized to the filtered count, so banner i, dot i and
            // m_bannerObjList[i] line up.
            m_bannerList = new GameObject[bannerCount];
            m_bannerPintList = new GameObject[bannerCount];

            // バナー作る
            for (int i = 0; i < bannerCount; i++)
            {
                // Each banner becomes a child of the centring grid, so UICenterOnChild and the
                // UIWrapContent added below treat it as a scroll item.
                m_bannerList[i] = NGUITools.AddChild(m_mainBannerScrollViewGrid.gameObject, m_bannerObject);

                MypageBennerItem _MypageBennerItem = m_bannerList[i].GetComponent<MypageBennerItem>();
                // Downloads run as separate coroutines, so images may arrive in any order. Each
                // passes its own key, "mainBanner" plus the index, along with that row's
                // banner_url.
                StartCoroutine(BannerResorceDownload(_MypageBennerItem.imgBnr, _MypageBennerItem.indicator, "mainBanner" + i, "Img/Banner01/Banner01_00_000.png", m_bannerObjList[i].banner_url, "Mypage"));

                if(i == 0)
                {
                    // The dot already in the scene serves as dot 0, so no clone is made for it.
                    m_bannerPintList[i] = m_mainBannerGridPint.gameObject;
                }
                else
                {
                    // Further dots are clones placed under the same parent with the same local
                    // position and scale; m_mainBannerGrid.Reposition later spreads them out.
                    m_bannerPintList[i] = UnityEngine.Object.Instantiate(m_mainBannerGridPint.gameObject) as GameObject;
                    m_bannerPintList[i].transform.parent = m_mainBannerGridPint.transform.parent;
                    m_bannerPintList[i].transform.localPosition = m_mainBannerGridPint.transform.localPosition;
                    m_bannerPintList[i].transform.localScale = m_mainBannerGridPint.transform.localScale;
                }
            }
        }

        // 無限スクロールのスクリプト付ける
        m_mainBannerScrollViewGrid.transform.gameObject.AddComponent<UIWrapContent>().itemSize = 420;

        // センターに来たバナーの通知を受け取る
        m_mainBannerScrollViewGrid.onCenter += SetCenterBanner;

        // バナーを真ん中に戻す
        m_mainBannerScrollViewGrid.gameObject.GetComponent<UIGrid>().Reposition();

        // バナーのポイントの色変更(初期が0番のため)
        if (m_bannerPintList != null && m_bannerPintList.Length > 0)
        {
            // Dot 0 starts highlighted to match m_bannerScrollNumber and m_bannerPintBeforeNumber,
            // which both start at 0. The first setBannerPintColor call therefore clears the right
            // dot.
            m_bannerPintList[0].GetComponent<UISprite>().spriteName = "Mp_Point_1";
        }
        // ポイントの調整をする
        m_mainBannerGrid.Reposition();
    }

    /// <summary>
    /// バナースクロール
    /// </summary>
    private void bannerScroll()
    {
        // バナーの中央に置く番号が0未満になったら
        if (m_bannerScrollNumber < 0)
        {
            // Example with 3 banners: a left move from 0 gives -1, which becomes 2. A right move
            // from 2 gives 3, which the next check turns into 0.
            m_bannerScrollNumber = m_bannerObjList.Count - 1;
        }

        // バナーの中央に置く番号がバナーリストの数以上になったら
        if (m_bannerScrollNumber >= m_bannerObjList.Count)
        {
            m_bannerScrollNumber = 0;
        }

        // The callback runs after the wrap, so getters read from it see the new banner, even
        // before the dots and centring are updated.
        if(m_changeBannerAction != null)
        {
            m_changeBannerAction();
        }

        // バナーのポイントの色変更
        setBannerPintColor(m_bannerPintBeforeNumber, m_bannerScrollNumber);
        // バナーの中央に置きたい要素が中央に来るようにする
        m_mainBannerScrollViewGrid.CenterOn(m_bannerList[m_bannerScrollNumber].transform);
    }

    /// <summary>
    /// バナーのセンターになったら
    /// </summary> <param name="obj_"></param>
    public void SetCenterBanner(GameObject obj_)
    {
        // 中央に来た要素が違ったら（UIWrapContentでスクロールした時のみ）
        if(obj_ != m_bannerList[m_bannerScrollNumber])
        {
            // バナーリストで回す
            for (int i = 0, max = m_bannerList.Length; i < max; i++)
            {
                // バナーの要素が一緒だったら
                if(obj_ == m_bannerList[i])
                {
                    // ポイントの色変える
                    setBannerPintColor(m_bannerPintBeforeNumber, i);
                    // 中央に置く番号を一緒にする
                    m_bannerScrollNumber = i;
                    
                    // SetCenterBanner is subscribed to onCenter in bannerInit. Because
                    // bannerScroll sets the index before calling CenterOn, a notification for that
                    // same banner fails the outer check, and the callback is not run a second time
                    // for one arrow move. A banner centred by dragging takes this path instead:
                    // the dots and index are updated, then the callback runs.
                    if(m_changeBannerAction != null)
                    {
                        m_changeBannerAction();
                    }

                    // Stops at the first match. A centred object that is not in m_bannerList
                    // leaves the index and dots untouched.
                    return;
                }
            }
        }
    }

    /// <summary>
    /// バナーポイントの色を変えます。
    /// </summary>
    /// <param name="before_"></param>
    /// <param name="after_"></param>
    private void setBannerPintColor(int before_, int after_)
    {
        // before_ is the last highlighted dot, so only two sprites change per move. When before_
        // equals after_, the dot ends highlighted because the highlight is written second.
        m_bannerPintList[before_].GetComponent<UISprite>().spriteName = "Mp_Point_0";
        m_bannerPintList[after_].GetComponent<UISprite>().spriteName = "Mp_Point_1";
        // Remembered so the next move knows which dot to clear.
        m_bannerPintBeforeNumber = after_;
    }
}
