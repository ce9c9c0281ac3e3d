/*
 * Shows a title and cycles up to three info texts as a ticker. Each text slides in from the
 * mirrored side of its rest position and holds for three seconds. It then scrolls left until its
 * right edge plus a margin passes the rest position, and the next text slides in. OnFixedUpdate
 * advances this each tick, using the start position recorded by Init.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// タイトルバー
/// </summary>
public class TitleBarText : MonoBehaviour
{
	private enum InfoState
	{
		Slide = 0,
		Scroll,
		Stop
	}

	private const float ScrollSpeed = 2.0f;
	private const float SlideSpeed = 20.0f;
	private const float MarginWidth = 50.0f;

	[SerializeField]
	private UILabel m_labelTitle;
	[SerializeField]
	private UILabel m_labelInfo;

	private float m_initPos;
	private float m_speed;

	InfoState m_infoState = InfoState.Slide;
	int m_ListNum;
	float m_waitTime;

	List<string> m_infoArray = new List<string>();

	/// <summary>
	/// 初期設定 
	/// </summary>
	public void Init()
	{
		m_initPos = m_labelInfo.transform.localPosition.x;
		m_labelTitle.text = string.Empty;
		m_labelInfo.text = string.Empty;
	}

    /// <summary>
    /// タイトルテキストをセットする
    /// </summary>
    public void SetText(string titleText, string infoText_1, string infoText_2, string infoText_3)
    {
		m_waitTime = 0.0f;
		m_ListNum = 0;
		m_infoArray.Clear();
		if (infoText_1 != null)
		{
			m_infoArray.Add(infoText_1);
		}
		if (infoText_2 != null)
		{
			m_infoArray.Add(infoText_2);
		}
		if (infoText_3 != null)
		{
			m_infoArray.Add(infoText_3);
		}

		m_labelTitle.text = titleText;
		// SetText needs at least one non-null info text. The label is then pushed 5000 units left,
		// so a normally sized label takes the wrap branch on the next tick.
		m_labelInfo.text = m_infoArray[m_ListNum];
		m_infoState = InfoState.Slide;
		m_speed = SlideSpeed;
		var pos = m_labelInfo.transform.localPosition;
		m_labelInfo.transform.localPosition = new Vector3(pos.x - 5000, pos.y);
    }

	public void OnFixedUpdate()
    {
		if (m_infoState == InfoState.Stop)
		{
			if (m_waitTime > 3.0f)
			{
				m_waitTime = 0.0f;
				m_infoState = InfoState.Scroll;
				m_speed = ScrollSpeed;
			}
			else
			{
				// AppTime.deltaTime accumulates until just over three seconds have passed.
				m_waitTime += AppTime.deltaTime;
			}
		}
		else
		{
			var pos = m_labelInfo.gameObject.transform.localPosition;
			// Once the right edge plus MarginWidth is past the rest position, this loads the
			// current text, advances the index (wrapping to 0) and restarts at -m_initPos.
			if (pos.x + m_labelInfo.width + MarginWidth < m_initPos)
			{
				m_labelInfo.text = m_infoArray[m_ListNum];
				m_ListNum++;
				if (m_infoArray.Count <= m_ListNum)
					m_ListNum = 0;
				pos = new Vector3(-m_initPos, pos.y);
				m_speed = SlideSpeed;
				m_infoState = InfoState.Slide;
			}
			else if (pos.x < m_initPos + m_speed && m_infoState == InfoState.Slide)
			{
				// Within one step of the rest position during Slide, the label snaps to it exactly
				// and holds instead of overshooting.
				pos = new Vector3(m_initPos, pos.y);
				m_infoState = InfoState.Stop;
			}
			if (m_infoState != InfoState.Stop)
				m_labelInfo.gameObject.transform.localPosition = new Vector3(pos.x - m_speed, pos.y);
		}
	}
}
