/*
 * Turns NGUI's global press and drag events into app-level callbacks that carry a TouchData
 * snapshot, and detects flicks at the end of a drag. onAwake subscribes to UICamera's static
 * events and onDestroy removes them; listeners attach to the public delegate fields, and Reset
 * drops them all. Drag start records the time and position, each drag step adds to the total
 * vector and keeps the last delta, and drag end fires OnDragEnd, checks for a flick, then clears
 * the drag state. createTouchData reads UICamera's current touch and camera, so it is called from
 * within these NGUI event handlers.
 */
using UnityEngine;

/// <summary>
/// タッチ管理クラス
/// </summary>
public class TouchManager : MonoSingleton<TouchManager>
{
    #region 宣言

    /// <summary>
    /// タッチの種類
    /// </summary>
    public enum TouchType
    {
        // ボタン押下
        OnPress,
        // ドラッグ開始
        OnDragStart,
        // ドラッグ
        OnDrag,
        // ドラッグしながら上に乗る
        OnDragOver,
        // ドラッグ終了
        OnDragEnd,
        // フリック
        OnFlick,
    }

    /// <summary>
    /// スワイプ方向の種類
    /// </summary>
    public enum SwipeDir
    {
        None,
        Up,
        Down,
        Left,
        Right,
    }

    /// <summary>
    /// スワイプ情報
    /// </summary>
    /// <remarks>
    /// スワイプ判定が通っていない場合は情報は使えない(nullの場合あり)
    /// </remarks>
    public class SwipeInfo
    {
        // スワイプの上下左右
        public SwipeDir dir;
        // スワイプ始点
        public Vector2 startPos;
        // ベクタ
        public Vector2 vec2;
        // スワイプ長さ
        public float length;
        // スワイプにかかった時間
        public float time;
    }

    /// <summary>
    /// タッチ情報
    /// </summary>
    public class TouchData
    {
        // 現在座標
        public Vector2 currentPos;
        // フリック情報
        public SwipeInfo swipe;
        // UI処理に使用しているカメラ
        public UICamera uiCamera;
        // Game処理に使用しているカメラ
        public Camera camera;
    }

    /// <summary>
    /// タッチデリゲート
    /// </summary>
    public delegate void BoolDelegate(TouchData touchData, GameObject go, bool state);
    public delegate void ObjectDelegate(TouchData touchData, GameObject go, GameObject obj);
    public delegate void VectorDelegate(TouchData touchData, GameObject go, Vector2 delta);
    public delegate void VoidDelegate(TouchData touchData, GameObject go);

    #endregion

    #region メンバ変数

    // カスタムデリゲート:ボタン押下
    public BoolDelegate OnPress;

    // カスタムデリゲート:ドラッグ
    public VoidDelegate OnDragStart;
    public VectorDelegate OnDrag;
    public ObjectDelegate OnDragOver;
    public VoidDelegate OnDragEnd;
    public VoidDelegate OnFlick;

    // ドラッグ始点
    private Vector2 m_startPos;
    // ドラッグベクタ
    private Vector2 m_vecPos;
    // ドラッグデルタ
    private Vector2 m_deltaPos;
    private Vector2 m_deltaPrevPos;
    // スワイプ時間
    private float m_pressTime;

    #endregion

    /// <summary>
    /// Seconds elapsed since m_pressTime, measured with NGUI's RealTime; only drag start sets
    /// m_pressTime.
    /// </summary>
    private float m_swipeTime{ get { return RealTime.time - m_pressTime; } }

    #region 公開関数

    /// <summary>
    /// 初期化
    /// </summary>
    protected override void onAwake()
    {
        // タッチイベント登録
        UICamera.onPress += nguiOnPress;
        UICamera.onDragStart += nguiOnDragStart;
        UICamera.onDrag += nguiOnDrag;
        UICamera.onDragOver += nguiOnDragOver;
        UICamera.onDragEnd += nguiOnDragEnd;

        UIRoot myRoot = NGUITools.FindInParents<UIRoot>(gameObject);

        // UIRootのあるインスタンスをメインにする場合
        // 相対的に影響を受けたくないInstanceは強制的に書き換えて以降に影響しないようにする
        if (myRoot != null)
        {
            // NGUI sends events that hit no collider to its fall-through object. This overwrites
            // that global setting with the UIRoot above this object, or with this object itself
            // when there is no UIRoot.
            UICamera.fallThrough = myRoot.gameObject;
        }
        else
        {
            UICamera.fallThrough = this.gameObject;
        }
    }

	protected override void onDestroy(){
		// タッチイベント解除
		UICamera.onPress -= nguiOnPress;
		// Removes the same handlers added in onAwake, so the static UICamera events stop calling
		// into this instance.
		UICamera.onDragStart -= nguiOnDragStart;
		UICamera.onDrag -= nguiOnDrag;
		UICamera.onDragOver -= nguiOnDragOver;
		UICamera.onDragEnd -= nguiOnDragEnd;
	}

    /// <summary>
    /// 解除
    /// </summary>
    public void Reset()
    {
        // The press, drag and flick listeners are cleared here.
        OnPress = null;
        // Assigning null drops every subscriber to each delegate at once.
        OnDragStart = null;
        OnDrag = null;
        OnDragOver = null;
        OnDragEnd = null;
        OnFlick = null;
    }

    #endregion

    #region プライベート関数

    /// <summary>
    /// タッチオブジェクト生成：スワイプチェックは行わない
    /// </summary>
    /// <param name="type_">
    /// TouchDataの生成のトリガとなるタッチ情報(タッチ情報によってTouchDataの中身が変化します)
    /// </param>
    /// <returns>
    /// 生成したクラス情報
    /// Swipeが設定されない場合はnullになる
    /// </returns>
    private TouchData createTouchData(TouchType type_)
    {
        TouchData touchdata = new TouchData();

        // 現在座標
        touchdata.currentPos = new Vector2(UICamera.currentTouch.pos.x, UICamera.currentTouch.pos.y);

        // カメラ
        touchdata.camera = UICamera.currentCamera;
        // Looks up the UICamera component on the current camera's object on every call.
        touchdata.uiCamera = UICamera.currentCamera.gameObject.GetComponent<UICamera>();

        // タッチ情報
        // OnFlick・OnDrag以外の場合デフォルトでnullが保存される
        touchdata.swipe = null;

        // タッチ情報
        switch (type_)
        {
            // Flick data describes the whole drag: vec2 is the accumulated m_vecPos and length is
            // its magnitude, so steps (3,0) and (0,4) give (3,4) and length 5. The direction,
            // however, comes from the last step alone.
            case TouchType.OnFlick:
                touchdata.swipe = new SwipeInfo();
                touchdata.swipe.time = m_swipeTime;
                touchdata.swipe.startPos = m_startPos;
                touchdata.swipe.vec2 = m_vecPos;
                touchdata.swipe.length = Vector2.Distance(m_startPos, m_startPos + m_vecPos);
                touchdata.swipe.dir = getSwipeDir(m_deltaPos);
                break;
            // Drag data describes only the latest step: vec2 and length come from m_deltaPos, so a
            // step of (6,8) gives length 10 and direction Up.
            case TouchType.OnDrag:
                touchdata.swipe = new SwipeInfo();
                touchdata.swipe.time = m_swipeTime;
                touchdata.swipe.startPos = m_startPos;
                touchdata.swipe.vec2 = m_deltaPos;
                touchdata.swipe.length = Vector2.Distance(m_vecPos, m_vecPos + m_deltaPos);
                touchdata.swipe.dir = getSwipeDir(m_deltaPos);
                break;
        }

        return touchdata;
    }

    /// <summary>
    /// スワイプしている方向取得
    /// </summary>
    private SwipeDir getSwipeDir(Vector2 pos_)
    {
        // Horizontal wins only when |x| is strictly larger, so ties, including a zero vector, fall
        // to the vertical branch: (5,-5) gives Down and (0,0) gives Up. Zero on the chosen axis
        // counts as positive.
        float xAbs = Mathf.Abs(pos_.x);
        float yAbs = Mathf.Abs(pos_.y);
        if (xAbs - yAbs > 0f)
        {
            if (pos_.x >= 0)
            {
                return SwipeDir.Right;
            }
            else
            {
                return SwipeDir.Left;
            }
        }
        else
        {
            if (pos_.y >= 0)
            {
                return SwipeDir.Up;
            }
            else
            {
                return SwipeDir.Down;
            }
        }
    }

    #endregion

    #region NGUIイベント

    /// <summary>
    /// NGUIイベント：ボタン押下
    /// </summary>
    private void nguiOnPress(GameObject go_, bool state_)
    {
        if (OnPress != null)
        {
            OnPress(createTouchData(TouchType.OnPress), go_, state_);
        }
    }

    /// <summary>
    /// NGUIイベント：ドラッグ開始
    /// </summary>
    private void nguiOnDragStart(GameObject go_)
    {
        // 開始情報を初期化
        m_pressTime = RealTime.time;
        // Only the start position, time and total are reset here. The step deltas still hold the
        // zeros left by the previous drag end.
        m_startPos = new Vector2(UICamera.currentTouch.pos.x, UICamera.currentTouch.pos.y);
        m_vecPos = Vector2.zero;

        if (OnDragStart != null)
        {
            OnDragStart(createTouchData(TouchType.OnDragStart), go_);
        }
    }

    /// <summary>
    /// NGUIイベント：ドラッグ
    /// </summary>
    private void nguiOnDrag(GameObject go, Vector2 delta)
    {
        // ドラッグ中情報を保存
        m_vecPos += delta;
        // Keeps the previous step before overwriting it; m_vecPos grows by each delta, so it holds
        // the total drag from the start point.
        m_deltaPrevPos = m_deltaPos;
        m_deltaPos = delta;

        if (OnDrag != null)
        {
            OnDrag(createTouchData(TouchType.OnDrag), go, delta);
        }
    }

    /// <summary>
    /// NGUIイベント：ドラッグしながら上に乗る
    /// </summary>
    private void nguiOnDragOver(GameObject go, GameObject obj)
    {
        if (OnDragOver != null)
        {
            OnDragOver(createTouchData(TouchType.OnDragOver), go, obj);
        }
    }

    /// <summary>
    /// NGUIイベント：ドラッグ終了
    /// </summary>
    private void nguiOnDragEnd(GameObject go)
    {
        if (OnDragEnd != null)
        {
            // OnDragEnd fires before the flick check and the reset, so both it and the flick still
            // see this drag's values.
            OnDragEnd(createTouchData(TouchType.OnDragEnd), go);
        }

        // スワイプ判定
        float length = Vector2.Distance(m_startPos, m_startPos + m_vecPos);
        // length is the magnitude of the total drag, so a drag that ends exactly at its start
        // point has length 0 and is never a flick.
        if (length > 0f)
        {

            if (OnFlick != null)
            {
                // This distance works out to the magnitude of the last drag step, and a flick
                // needs it above 7. A last step of (6,4) gives about 7.21 and fires OnFlick, while
                // (5,4) gives about 6.40 and does not.
                float deltaLength = Vector2.Distance(m_deltaPrevPos, m_deltaPrevPos + m_deltaPos);
                if (deltaLength > 7f)
                {

                    OnFlick(createTouchData(TouchType.OnFlick), go);
                }
            }
        }

        // ドラッグ情報を初期化
        m_startPos = Vector2.zero;
        m_vecPos = Vector2.zero;
        m_deltaPos = Vector2.zero;
        m_deltaPrevPos = Vector2.zero;
    }

    #endregion
}
