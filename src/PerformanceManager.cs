/*
 * Shows the remaining performance time on a label as mm:ss. TimeUpdate truncates the elapsed
 * seconds and redraws only when the whole second changes. The label shows the set duration minus
 * the elapsed time, clamped at 00:00.
 */
using UnityEngine;

public class PerformanceManager : MonoSingleton<PerformanceManager>
{
    public GameObject[] charactorObjList { get; private set; }
    public System.Collections.Generic.Dictionary<PerformanceDownloadType, System.Collections.Generic.List<PerformanceDownloadScriptableData>> downloadPlaceResource { get; private set; }

    private int m_gamePerformanceAttr;


    private int m_secondTime;

    private int m_peformanceTime;
    private UILabel m_peformanceTimeLabel;
    private UILabel m_peformanceActLabel;

    // Use this for initialization
    void Start()
    {
        // -1 makes sure the first TimeUpdate redraws, even at 0 seconds.
        m_secondTime = -1;
    }

    public void SetPerformanceTime(int time_)
    {
        m_peformanceTime = time_;
    }

    public void SetPerformanceTimeUILabel(UILabel label_)
    {
        m_peformanceTimeLabel = label_;
    }

    private void performanceTimeUILabelUpdate(int time_)
    {
        int setTime = m_peformanceTime - time_;

        int minute = 0;
        int second = 0;

        if (setTime < 0)
        {
            setTime = 0;
        }
        else
        {
            // A duration of 125 with 10 seconds elapsed leaves 115, which is shown as 01:55.
            minute = setTime / 60;
            second = setTime % 60;
        }

        m_peformanceTimeLabel.text = string.Format("{0:00}:{1:00}", minute, second);
    }

    public void TimeUpdate(float time_)
    {
        int time = (int)time_;
        // The label must be assigned before the first call, because it is written without a null
        // check.
        if (m_secondTime != time)
        {
            m_secondTime = time;
            performanceTimeUILabelUpdate(m_secondTime);
        }
    }
}
