/*
 * Keeps one shared clock per loop length. SetLoopPattern creates a Loop for each new length and
 * adds its Calc to m_proc, so all clocks advance every frame. GetCurrentTime returns the clock of
 * the first loop whose length matches. Lengths within ErrorRange (0.01 s) of each other are
 * treated as the same loop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LoopAnimationManager : MonoBehaviour
{
    public class Loop
    {
        public float length;
        public float currentTime;

        public void Calc()
        {
            // Wraps by subtracting one length. Example: length 2, current 1.95, delta 0.1 gives
            // 2.05 and then 0.05.
            currentTime += AppTime.deltaTime;
            if (currentTime < length)
            {
                return;
            }
            currentTime -= length;
        }
    }

    /// <summary>
    /// 秒数.
    /// </summary>
    const float ErrorRange = 0.01f;

    Procedure m_proc = new Procedure();
    List<Loop> m_loopList = new List<Loop>();

    void Update()
    {
        m_proc.Update();
    }


    public void SetLoopPattern(Animator anime)
    {
        var info = anime.GetCurrentAnimatorStateInfo(0);
        if (!info.loop)
        {
            return;
        }

        // 今回登録するアニメーションの情報.
        float time = info.length;

        // ループを広域で所持.

        int count = m_loopList.Count;

        bool sameFlag = false;

        // サイズが一致するループがあるかどうか.
        for (int i = 0; i < count; ++i)
        {
            float other = m_loopList[i].length;
            // The bounds are inclusive. A 2.005 s clip shares the 2.0 s loop, while 2.02 s gets
            // its own.
            if (other - ErrorRange <= time && time <= other + ErrorRange)
            {
                sameFlag = true;
                break;
            }
        }

        // 一致するものがなかった.
        if (sameFlag == false)
        {
            var loop = new Loop();
            loop.length = time;
            m_loopList.Add(loop);
            // Loops are only ever added to the multicast delegate. Nothing here removes them.
            m_proc.Func += () =>
            {
                loop.Calc();
            };
        }
    }

    /// <summary>
    /// ループの再生時間.
    /// </summary>
    public float GetCurrentTime(Animator anime)
    {
        var info = anime.GetCurrentAnimatorStateInfo(0);
        if (!info.loop)
        {
            // Non-looping states and lengths with no registered loop both report 0, meaning the
            // start of the clip.
            return 0;
        }

        float time = info.length;

        int count = m_loopList.Count;

        for (int i = 0; i < count; ++i)
        {
            var loop = m_loopList[i];
            float length = loop.length;
            if (length - ErrorRange <= time && time <= length + ErrorRange)
            {
                return loop.currentTime;
            }
        }

        return 0;
    }
}
