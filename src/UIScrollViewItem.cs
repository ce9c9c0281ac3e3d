/*
 * Holds per-item state that other code assigns (index, inside flag, virtual item and three int
 * callbacks) and implements hiding through the Hide property. Hiding prefixes the GameObject name,
 * deactivates it and zeroes its scale. Showing restores the name and a unit scale, and reactivates
 * the object only when IsInside is true.
 */
using UnityEngine;
using System;

public class UIScrollViewItem : MonoBehaviour {

    const string HIDE = "[Hide]";

    [Header("自身のツリー上のドラッグカメラ")]
    public UIDragCamera dragCamera;

    [Header("カメラの可動範囲にしたいWidget")]
    public UIWidget widget;


    [SerializeField] bool m_isHide;

    public int Index { get; set; }
    public bool IsInside { get; set; }
    public bool IsDragCameraCheck { get; set; }
    public UIScrollViewCameraBase.VirtualItem VirtualItem { get; set; }

    public Action<int> insideItemCallBack;
    public Action<int> outsideItemCallBack;
    public Action<int> attachIndexCallBack;


    public bool Hide {
        get { return m_isHide; }
        set { hide(value); }
    }

    /// <summary>
    /// Captured on the first hide call, before any prefix is added, so repeated hides never stack
    /// the prefix.
    /// </summary>
    string m_name_go;
    Vector3 m_defaultScale;


    public virtual void Init()
    {

    }

    void hide(bool isHide)
    {
        m_isHide = isHide;

        if (m_name_go == null)
        {
            m_name_go = gameObject.name;
        }

        if (m_isHide)
        {
            gameObject.name = HIDE + m_name_go;
            gameObject.SetActive(false);
            transform.localScale = Vector3.zero;
        }
        else
        {
            gameObject.name = m_name_go;
            // Showing an item that is not inside leaves it inactive; only its name and scale are
            // restored.
            if (!gameObject.activeSelf && IsInside)
            {
                gameObject.SetActive(true);
            }
            // Resets to a unit scale, not to whatever scale the object had before it was hidden.
            transform.localScale = Vector3.one;
        }
    }
}
