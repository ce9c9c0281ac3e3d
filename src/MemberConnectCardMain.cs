/*
 * Shows the favorite unit's cards as a row of six items and lets a two finger pinch zoom the
 * orthographic UI camera in and out, with the drag range scaled to the zoom. OnStart builds the
 * items, which records the card size, and then derives the camera limits from that size and the
 * screen. Only then does it set m_initFinish, so Update starts reading touches. Double tapping the
 * collider toggles the connect card scene's overlay UI.
 */
using UnityEngine;
using static Sys;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Master;

public class MemberConnectCardMain : MonoBehaviour {
    [SerializeField]
    GameObject m_linkItem;
    [SerializeField]
    UIDraggableCamera m_uiDraggableCamera;
    [SerializeField]
    Camera m_uiCamera;
    [SerializeField]
    BoxCollider m_col;

    double m_cardWidth;         // 各カードの横幅(UIRoot.widthのカメラでの高さ)
    double m_cardHeight;        // 各カードの縦幅(UIRoot.heightのカメラでの高さ)
    bool m_initFinish;          // isnit終了フラグ

    double m_backDist;          // 2本指間を保存しておく
    double m_cameraSize;        // カメラのサイズ
    double m_cameraSizeMin;     // カメラの最小値
    double m_cameraSizeMax;     // カメラの最大値
    float m_val;                // ピンチイン/アウトの加速の計算に用いる値
    Vector2 m_cameraDistance;   // カメラのサイズをドラッグの範囲に反映

    /////////////////////////////////////////////////////
    /// @property UserData
    /// @brief スマートフォンのアプリ上に保存されているユーザー情報を取得する
    /// Append商品ID：206
    ///
    /// <返却される値>
    ///   UserObject …… ユーザー情報クラス
    ///   例）ユーザー情報クラスの取得例
    ///      UserObject userObj = UserData;
    ///       （スタミナを取得したい場合）
    ///         int stamina = userObj.stamina;
    public UserObject UserData { get { return SysUser.Instance; } }
    //-------------------------------------------------
    /// @property MasterData
    /// @brief スマートフォンのアプリ上に保存されているマスター情報を取得する
    /// Append商品ID：206
    ///
    /// <返却される値>
    ///   MasterObject …… マスター情報クラス
    ///   例）マスター情報クラスの取得例
    ///      MasterObject userObj = MasterData;
    ///       （無償石の数を取得したい場合）
    ///         int num = userObj.m_config.free_stone_num;
    public MasterObject MasterData { get { return SysMaster.Instance; } }

    /////////////////////////////////////////////////////
    /// @fn Update()
    /// @brief 毎フレームにおこなう内容
    /// Append商品ID：206
    void Update () {
        if (!m_initFinish) return;
        // Acts only with two or more touches and uses the first two. A finger that has just
        // touched down resets the base distance, and the zoom changes only in a frame where both
        // fingers move.
        if (Input.touchCount >= 2) {
            Touch t1 = Input.GetTouch(0);
            Touch t2 = Input.GetTouch(1);

            if (t1.phase == TouchPhase.Began || t2.phase == TouchPhase.Began) {
                m_backDist = Vector2.Distance(t1.position, t2.position);
            }
            else if (t1.phase == TouchPhase.Moved && t2.phase == TouchPhase.Moved) {
                double dist = Vector2.Distance(t1.position, t2.position);
                // The change in finger distance in pixels, divided by 1000, moves m_cameraSize,
                // which is kept between the minimum and maximum. The camera gets max+min-size, so
                // spreading the fingers shrinks orthographicSize and zooms in. Example: min 0.5,
                // max 2, size 0.5 (ortho 2); fingers 300 px further apart give size 0.8, ortho 1.7
                // and drag scale 1.7 on both axes.
                m_cameraSize += (dist - m_backDist) / 1000;
                if (m_cameraSize > m_cameraSizeMax) {
                    m_cameraSize = m_cameraSizeMax;
                    m_cameraDistance = new Vector2((float)(m_cameraSizeMax + m_cameraSizeMin - m_cameraSize), (float)(m_cameraSizeMax + m_cameraSizeMin - m_cameraSize));
                }
                else if (m_cameraSize < m_cameraSizeMin) {
                    m_cameraSize = m_cameraSizeMin;
                    // At the minimum the drag scale is zero, so the fully zoomed out view cannot
                    // be dragged.
                    m_cameraDistance = new Vector2(0, 0);
                }
                else {
                    m_cameraDistance = new Vector2((float)(m_cameraSizeMax + m_cameraSizeMin - m_cameraSize), (float)(m_cameraSizeMax + m_cameraSizeMin - m_cameraSize));
                }
                // When m_cameraSize is 0, neither the camera nor m_backDist is updated, so the
                // next move measures from the older distance.
                if (m_cameraSize != 0) {
                    double reverseCameraSize = (m_cameraSizeMax + m_cameraSizeMin) - m_cameraSize;
                    m_uiCamera.orthographicSize = (float)reverseCameraSize;
                    m_uiDraggableCamera.scale = m_cameraDistance;
                    m_backDist = dist;
                }
            }
        }
    }

    /////////////////////////////////////////////////////
    /// @fn OnStart()
    /// @brief 最初におこなう内容
    /// Append商品ID：206
    public void OnStart() {
        // cardSet must come before initCamera because the camera limits use the card size it
        // records.
        tapSetting();
        cardSet();
        initCamera();
    }

    void tapSetting() {
        AppClickSoundEventClick.Get(m_col.gameObject).onDoubleClick += delegate(GameObject go) {
            AppScene<AppSceneMemberConnectCard>.Instance.MemberZoomUI.GetComponent<MemberConnectCardUI>().OnStart();
        };
    }

    void cardSet() {
        // Slots past the unit count get -1, so the row always has six items even with fewer units.
        long?[] units = SysUser.GetUnitArray(Sys.UnitType.Favorite, 1);
        int unitsCount = units.Length;

        for (int i = 0; i < 6; i++) {
            GameObject obj = AppUIManager.CreateInstance("Prefab/UI/Member/Member_Zoom_Item", m_linkItem, "MemberConnectCard");
            MemberConnectCardItem item = obj.GetComponent<MemberConnectCardItem>();
            if (unitsCount <= i)
                item.SetTexture(-1, "MemberConnectCard");
            else
                item.SetTexture(units[i], "MemberConnectCard");
            item.SetPositionX(i);
            // Every item overwrites the stored width and height, so initCamera uses the last
            // item's size.
            m_cardWidth = item.WidgetWidse;
            m_cardHeight = item.WidgetHeight;
        }

        CommonExtensions.SetLayerChildren(m_linkItem, LayerMask.NameToLayer("MainScrollView"), false);
    }

    void initCamera() {
        // Screens where IsAspectOver is true scale to a 640 tall reference and the others to 1136
        // wide. The maximum is the six cards' total width over the visible width, and the minimum
        // is the card height over the visible height. Example: card width 200 on an ordinary
        // screen with no side safe area gives max = 1200 / 1136 ≈ 1.06.
        double cardTotalWidth = m_cardWidth * 6;

        // カメラの表示できる最小最大を設定
        if (AppView.IsAspectOver) {
            double adjust = (double)640 / AppView.height;
            double adjWidth = adjust * AppView.widthFull;
            m_cameraSizeMax = cardTotalWidth / adjWidth;

            double view = 640f + AppView.LocalSafeArea.t +  AppView.LocalSafeArea.b;
            m_cameraSizeMin = m_cardHeight / view;
        }
        else {
            double view = 1136f + AppView.LocalSafeArea.l + AppView.LocalSafeArea.r;
            m_cameraSizeMax = cardTotalWidth / view;

            double adjust = (double)1136 / AppView.widthFull;
            double adjHeight = adjust * AppView.heightFull;
            m_cameraSizeMin = m_cardHeight / adjHeight;
        }
        // Starts at the minimum size, which gives the largest orthographic size and no drag range.
        m_cameraSize = m_cameraSizeMin;
        m_cameraDistance = Vector2.zero;

        double reverseCameraSize = (m_cameraSizeMax + m_cameraSizeMin) - m_cameraSize;
        m_uiCamera.orthographicSize = (float)reverseCameraSize;
        m_uiDraggableCamera.ConnectCardScene = true;
        m_uiDraggableCamera.scale = m_cameraDistance;
        m_initFinish = true;
    }
}
