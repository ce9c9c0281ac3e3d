/*
 * Shows two point values as rows of digit and comma sprites: a main total and an added amount. It
 * can also animate points moving from the added row into the total. PointEffect is a coroutine
 * that waits half a second, then over 1.5 s shifts the amount frame by frame, optionally with
 * sound, and holds IsPointEffect true while running. setPointSprite is the renderer behind every
 * setter.
 */
using System;
using System.Collections;
using PrideRia;
using UnityEngine;

public class CommonPoint : MonoBehaviour
{
	[Serializable]
	public class NumPt
	{
		[SerializeField]
		public UITable m_table;

		[SerializeField]
		public UISprite[] m_numList;

		[SerializeField]
		public UISprite[] m_commaList;

		public void SetActiveComma(int index_, bool enable)
		{
			m_commaList[index_].gameObject.SetActive(enable);
		}

		public void SetActiveNum(int index_, bool enable)
		{
			m_numList[index_].gameObject.SetActive(enable);
		}

		public void SetSpriteName(int index_, string spriteName_)
		{
			m_numList[index_].spriteName = spriteName_;
		}

		public void Reposition()
		{
			m_table.Reposition();
		}

		public void SetActive(bool enable)
		{
			m_table.gameObject.SetActive(enable);
		}
	}

	[Serializable]
	public class NumPlusPt : NumPt
	{
		[SerializeField]
		private WidgetColorContainerMaster m_colorContainer;

		public void SetColorContainer(int index_)
		{
			m_colorContainer.ApplyColorIndex = index_;
		}
	}

	[SerializeField]
	private NumPt m_numPt;

	[SerializeField]
	private NumPlusPt m_numPlusPt;

	private bool m_isPointEffect;

	public bool IsPointEffect => m_isPointEffect;

	public IEnumerator OnInit()
	{
		yield return true;
	}

	public void SetNumPt(long addPoint, long point)
	{
		setPointSprite(m_numPt, point);
		setPointSprite(m_numPlusPt, addPoint);
	}

	public void SetColorContainer(int index)
	{
		m_numPlusPt.SetColorContainer(index);
	}

	public void SetPoint(long getPoint, long nowPoint, long afterPoint)
	{
		// When the totals match, the added amount stays pending in the plus row. Otherwise the
		// final total shows at once and the plus row reads 0.
		if (nowPoint == afterPoint)
		{
			setPointSprite(m_numPt, afterPoint);
			setPointSprite(m_numPlusPt, getPoint);
		}
		else
		{
			setPointSprite(m_numPt, afterPoint);
			setPointSprite(m_numPlusPt, 0L);
		}
		m_numPlusPt.SetColorContainer(1);
	}

	public IEnumerator PointEffect(AppCueSheet playSe, string cueName, bool isRoop, long getPoint, long nowPoint, long afterPoint)
	{
		m_isPointEffect = true;
		yield return new WaitForSeconds(0.5f);
		// Equal totals mean nothing moves, so the coroutine ends after only colouring the plus
		// row.
		if (nowPoint == afterPoint)
		{
			m_numPlusPt.SetColorContainer(1);
			m_isPointEffect = false;
			yield break;
		}
		float _time = 1.5f;
		float _timeCurrent = 0f;
		if (!isRoop)
		{
			playSe.playSe(cueName);
		}
		int m_loopIndex = 0;
		while (true)
		{
			// In loop mode, the cue is replayed on every other frame (steps 0, 2, 4, and so on).
			if (m_loopIndex % 2 == 0 && isRoop)
			{
				playSe.playSe(cueName);
			}
			m_loopIndex++;
			_timeCurrent = Mathf.Min(_timeCurrent + AppTime.deltaTime, _time);
			// Counted as long; on the last frame the value is taken as getPoint itself.
			long _updateValue = (_timeCurrent >= _time) ? getPoint : (long)Mathf.Lerp(0f, (float)getPoint, _timeCurrent / _time);
			// Example: getPoint 300 and nowPoint 1000 at 0.75 s give an update of 150, so the main
			// row reads 1150 and the plus row 150.
			long _minus = getPoint - _updateValue;
			long _plus = nowPoint + _updateValue;
			setPointSprite(m_numPt, _plus);
			setPointSprite(m_numPlusPt, _minus);
			// Ends on the frame the time reaches 1.5 s, since the value is then getPoint.
			if (_updateValue >= getPoint)
			{
				m_numPlusPt.SetColorContainer(1);
				break;
			}
			// Yields one frame per step, so progress follows AppTime.deltaTime.
			yield return false;
		}
		if (!isRoop)
		{
			// Only a single, non-looping play needs an explicit stop.
			playSe.stop(cueName, true);
		}
		m_isPointEffect = false;
		yield return true;
	}

	private void setPointSprite(NumPt numPoint, long coin)
	{
		char[] array = coin.ToString().ToCharArray();
		int num = array.Length;
		int num2 = 0;
		int num3 = numPoint.m_commaList.Length;
		// Digit count sets how many commas to show: 4–6 digits give one, 7–9 give two, and 10 or
		// more give three. The lowest-indexed comma slots are enabled first.
		if (num >= 4)
		{
			num2++;
		}
		if (num >= 7)
		{
			num2++;
		}
		if (num >= 10)
		{
			num2++;
		}
		for (int i = 0; i < num3; i++)
		{
			if (i < num2)
			{
				numPoint.SetActiveComma(i, enable: true);
			}
			else
			{
				numPoint.SetActiveComma(i, enable: false);
			}
		}
		int num4 = 0;
		// Walks slots from the highest index down, giving shown slots the characters in reading
		// order. For example, 1234 with six slots hides slots 5 and 4 and puts '1','2','3','4' in
		// slots 3 to 0.
		for (int num5 = numPoint.m_numList.Length - 1; num5 >= 0; num5--)
		{
			if (num5 < num)
			{
				numPoint.SetActiveNum(num5, enable: true);
				numPoint.SetSpriteName(num5, "Num01_" + array[num4]);
				num4++;
			}
			else
			{
				numPoint.SetActiveNum(num5, enable: false);
			}
		}
		// Re-lays out the table after the active set changes, so hidden slots leave no gaps.
		numPoint.Reposition();
	}
}
