/*
 * Scales this object's local X and Y by a screen-fit factor from AppView, starting from a
 * configured default scale, and always keeps Z at the default. Awake applies the default as is,
 * and Start runs Update once straight away. In play mode the component disables itself after its
 * first pass, so the scale is set once; in edit mode it recalculates every frame.
 */
using UnityEngine;

/// <summary>
/// 画面内に収まるようスケーリングするスクリプト
/// </summary>
[ExecuteInEditMode]
public class AspectScale : MonoBehaviour
{
    /// <summary>
    /// スケールタイプ
    /// </summary>
    public enum ScaleType
    {
        SafeZone,                       //! セーフゾーン
        Fill,                           //! 画面内に収まる
    }

    [SerializeField]
    private Vector3 m_defaultScale;     //! デフォルトのスケール

    [Header("スケールタイプ")]
    [SerializeField]
    private ScaleType m_type = ScaleType.Fill;       //! スケールタイプ


    //--------------------------------------------

    /// <summary>
    /// デフォルトのスケールが未指定（ゼロ）か
    /// </summary>
    public bool IsDefScaleZero
    {
        get
        {
            return m_defaultScale == Vector3.zero;
        }
    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Awake()
    {
        transform.localScale = new Vector3(m_defaultScale.x, m_defaultScale.y, m_defaultScale.z);
    }

    private void Start()
    {
        Update();
    }

    /// <summary>
    /// 毎フレーム呼ばれる
    /// </summary>
    private void Update()
    {
        if (IsDefScaleZero)
        {
            // スケールが未設定の場合はAspectScale処理を行わない
            return;
        }

        float scale;
        if (m_type == ScaleType.Fill)
        {
            scale = AppView.FullScale;
        }
        else
        {
            scale = AppView.SafeZoneScale;
        }
        // Example: a default of (2, 2, 1) with a factor of 0.5 gives (1, 1, 1), because Z is never
        // multiplied.
        Vector3 locVec = new Vector3(m_defaultScale.x * scale, m_defaultScale.y * scale, m_defaultScale.z);
        transform.localScale = locVec;

        // 再生中は毎フレーム再計算を行う必要はない
        if (Application.isPlaying)
        {
            enabled = false;
        }
    }

}
