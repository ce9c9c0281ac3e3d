/*
 * Tracks the elapsed time and the remaining whole seconds of a round whose length comes from the
 * master data, and flags each countdown second. Init must run before Update to set the countdown
 * counter. Update then accumulates delta time and recomputes the remaining time.
 */
using UnityEngine;
using System;

public class ArbeitInGameTime
{
    public const int CountDown = 5;

    public ArbeitInGameTime(ArbeitInGameData inGameData_)
    {
        m_inGameData = inGameData_;
    }

    public float CurrentTime
    {
        get { return m_currentTime; }
    }

    public int RemainTime
    {
        get { return m_remainTime; }
    }

    /// <summary>
    /// カウントダウン終了フラグ
    /// </summary>
    public bool IsCountDownMoment
    {
        get;
        private set;
    }

    /// <summary>
    /// True while RemainTime is exactly CountDown (5).
    /// </summary>
    public bool IsCountDownStart
    {
        get { return m_remainTime == CountDown; }
    }

    public bool IsCountDown
    {
        get { return m_remainTime <= CountDown; }
    }

    public bool IsEnd
    {
        get { return m_remainTime <= 0; }
    }

    public float GameTime
    {
        get { return m_inGameData.Master.GetTime(); }
    }

    public void Init()
    {
        // Until the first Update, RemainTime is 0, so IsEnd and IsCountDown already read true.
        m_countDown = CountDown;

        m_currentTime = 0.0f;
        m_remainTime = 0;
        IsCountDownMoment = false;
    }

    public void Update(float delta_)
    {
        m_currentTime += delta_;

        // The cast truncates toward zero: a game time of 30 and a current time of 24.3 give 5, and
        // being 0.5 past the end still gives 0.
        m_remainTime = (int)(m_inGameData.Master.GetTime() - m_currentTime);

        if (!IsCountDown) { return; }

        // IsCountDownMoment is true only for the Update that first sees each value 5, 4, ... 0,
        // because m_countDown then moves one lower. The next Update that sees the same remaining
        // value clears it.
        if (m_remainTime != m_countDown)
        {
            if (IsCountDownMoment)
            {
                IsCountDownMoment = false;
            }
        }
        else if (m_remainTime == m_countDown)
        {
            m_countDown--;
            IsCountDownMoment = true;
        }
    }

    //=============================================
    // private
    //=============================================
    private int m_countDown;
    private float m_currentTime;
    private int m_remainTime;
    private ArbeitInGameData m_inGameData;

    //=============================================
    // events
    //=============================================
    public Action CountDownStartEvent;
}
