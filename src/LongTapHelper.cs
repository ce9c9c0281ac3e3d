/*
 * Detects a long press on a collider object. A press starts pressProc, which adds up time each
 * frame. Releasing, or any drag movement beyond a tiny threshold, stops it. After more than
 * DefaultTime seconds, the click sound plays and OnLongTap fires once, and any UIDragCamera on the
 * same object has dragging disabled.
 */
using System;
using UnityEngine;

public class LongTapHelper : MonoBehaviour
{

    const float DefaultTime = 1.0f;		// Long押しの時間.

    /// <summary>
    /// Drag threshold per axis, in either direction. Any drag delta larger than this cancels the
    /// long press.
    /// </summary>
    const float RangeLength = 0.001f;

    /// <summary>
    /// LongPress時のデリゲート.
    /// </summary>
    public Action OnLongTap;

    // 押し続けた時間.
    float m_pressingTime;

    /// <summary>
    /// Get calls init right away, so Start must not register the listeners a second time.
    /// </summary>
    bool m_isInit;

    Procedure m_proc = new Procedure();
    void Start()
    {
        if (m_isInit) return;

        init();
    }

    void init()
    {
        var listener = UIEventListener.Get(gameObject);
        App.Assert(listener != null, "BoxColliderが必要です");

        listener.onPress += (go, press) =>
        {
            if (press)
            {
                // A second press while timing is already running is ignored and does not restart
                // the clock.
                if (m_proc.Func != null)
                {
                    return;
                }
                m_proc.Func = pressProc;
                m_pressingTime = 0.0f;
            }
            else
            {
                // 離されたら処理を止める.
                m_proc.Func = null;
            }
        };

        listener.onDrag += (go, press) =>
        {
            // Equivalent to checking whether the absolute value of either axis exceeds
            // RangeLength.
            if (press.x > LongTapHelper.RangeLength || press.y > LongTapHelper.RangeLength || press.x < -LongTapHelper.RangeLength || press.y < -LongTapHelper.RangeLength)
            {
                // 離されたら処理を止める.
                m_proc.Func = null;
            }
        };

        m_isInit = true;
    }


    void Update()
    {
        m_proc.Update();
    }

    // 押している間持続.
    void pressProc()
    {
        //押している時間を計算.
        m_pressingTime += AppTime.deltaTime;

        // 指定の時間を超えているか.
        if ( m_pressingTime <= DefaultTime )
        {
            //超えてなければ処理を止める.
            return;
        }

        // The sound plays only when a handler is set. The procedure is cleared either way, so it
        // fires at most once per press. Example: with 0.4 s frames the total reaches 0.4, 0.8,
        // then 1.2 and fires on the third frame.
        if (OnLongTap != null)
        {
            MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
            OnLongTap();
        }

        m_proc.Func = null;

        // Nothing in this class sets DragDisable back to false.
        UIDragCamera drag = GetComponent<UIDragCamera>();
        if (drag != null)
        {
            drag.DragDisable = true;
        }
    }

    public static LongTapHelper Get(GameObject go)
    {
        // An existing component is returned as is, and its own Start runs init if that has not
        // happened yet.
        var ret = go.GetComponent<LongTapHelper>();
        if (ret == null)
        {
            ret = go.AddComponent<LongTapHelper>();
            ret.init();
        }
        return ret;
    }
}
