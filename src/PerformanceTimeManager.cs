/*
 * Shows the remaining show time as a two-field label, redrawing only when the whole-number part of
 * the time changes; TargetLabel and SetLength must be set first.
 */
using UnityEngine;

public class PerformanceTimeManager : MonoSingleton<PerformanceTimeManager>
{
    private int m_gamePerformanceAttr;
    private int m_second;
    private int m_length;

    private UILabel m_timeLabel;
    private UILabel m_actLabel;

    void Start()
	{
		m_second = -1;
	}

    public void SetLength (int time_)
    {
        m_length = time_;
    }

    public void TargetLabel (UILabel label_)
    {
        m_timeLabel = label_;
    }

    private void uiUpdate (int time_)
    {
        int _restTime = m_length - time_;
        int _sec = 0;
        int _min = 0;

        // Example: length 200 and time 75 give rest 125, shown as 02:05; a rest of zero or less
        // shows 00:00.
        if (_restTime > 0)
        {
            _sec = _restTime / 60;
            _min = _restTime % 60;
        }

        m_timeLabel.text = string.Format("{0:00}:{1:00}", _sec, _min);
    }

	public void UIUpdate(float time_)
	{
		var _second = (int)time_;
		if (m_second != _second)
		{
			m_second = _second;
            uiUpdate(m_second);
		}        
	}
}
