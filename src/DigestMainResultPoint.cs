/*
 * Shows a point total and a gain figure, then animates the gain into the total, with support for
 * skipping. Init stores the caller's ResultPoint, shows the bonus line and draws both figures, and
 * must run before OnStart or OnSkip because both read it. OnStart starts pointEffect. After 0.5 s
 * that coroutine either marks an unchanged total or lerps the gain into the total over 1.5 s while
 * a sound plays. It then calls the finish callback. OnSkip stops the coroutine and the sound and
 * draws the final figures, but does not call the callback.
 */
using UnityEngine;
using System;

using System.Collections;
using System.Collections.Generic;

using PrideRia;

public class DigestMainResultPoint : MonoBehaviour
{
	#region ResultPoint
	/// <summary>
	/// Plain data filled by the caller. appCueSheet supplies the counting sound.
	/// </summary>
	public class ResultPoint
	{
		public long		getPoint;
		public long		currentPoint;
		public long		afterPoint;
		public bool 	seasonCharBonus;
		public string	bonusLabel;
		public AppCueSheet	appCueSheet;
	}
	#endregion
	#region NumPt
	[Serializable]
	public class NumPt
	{
		[SerializeField]
		public UITable		m_table;
		[SerializeField]
		public UISprite[]	m_numList;
		[SerializeField]
		public UISprite[]	m_commaList;
		
		public void SetActiveComma( int index_,bool enable )
		{
			m_commaList[index_].gameObject.SetActive(enable);
		}
		public void SetActiveNum( int index_,bool enable )
		{
			m_numList[index_].gameObject.SetActive(enable);
		}
		public void SetSpriteName( int index_,string spriteName_ )
		{
			m_numList[index_].spriteName = spriteName_;
		}
		public void Reposition()
		{
			m_table.Reposition();
		}
		
		public void SetActive( bool enable )
		{
			m_table.gameObject.SetActive(enable);
		}
	}
	#endregion
	#region NumPlusPt
	[Serializable]
	public class NumPlusPt : NumPt
	{
		[SerializeField]
		WidgetColorContainerMaster	m_colorContainer;
		
		public void SetColorContainer( int index_ )
		{
			m_colorContainer.ApplyColorIndex = index_;
		}
	}
	#endregion
	#region CtrlInfo
	[Serializable]
	public class CtrlInfo
	{
		[SerializeField]
		GameObject	m_ctrlInfo;
		[SerializeField]
		UILabel		m_label;
		
		public void SetActive( bool enable )
		{
			m_ctrlInfo.SetActive(enable);
		}
		public void SetLabel( string text_ )
		{
			m_label.text = text_;
		}
	}
	#endregion


	[SerializeField]
	NumPt		m_numPt;
	[SerializeField]
	NumPlusPt	m_numPlusPt;
	[SerializeField]
	CtrlInfo	m_ctrlInfo;

	IEnumerator		m_iePointEffect;
	/// <summary>
	/// Kept so OnSkip can stop the sound started by pointEffect.
	/// </summary>
	CriAtomExPlayback	m_criAtomExPlayback;

	Action 			m_finishDel;

	ResultPoint		m_resultPoint;

	public void Init( ResultPoint resultPoint )
	{
		m_resultPoint = resultPoint;

		// The bonus line is visible only for a season-character bonus. A null label keeps the
		// existing text.
		m_ctrlInfo.SetActive(m_resultPoint.seasonCharBonus);
		if ( m_resultPoint.bonusLabel != null )
		{
			m_ctrlInfo.SetLabel( m_resultPoint.bonusLabel );
		}

		setPointSprite( m_numPt ,m_resultPoint.currentPoint );
		setPointSprite( m_numPlusPt ,m_resultPoint.getPoint );
	}

	public void OnStart( Action finishDel )
	{
		m_finishDel = finishDel;

		m_iePointEffect = pointEffect(m_resultPoint.getPoint,m_resultPoint.currentPoint,m_resultPoint.afterPoint);
		StartCoroutine(m_iePointEffect);
	}

	public void OnSkip()
	{
		if ( m_iePointEffect != null )
		{
			StopCoroutine(m_iePointEffect);
		}

		m_resultPoint.appCueSheet.stop(m_criAtomExPlayback,false);
		// This mirrors the two endings of pointEffect. An unchanged total keeps the full gain
		// figure, while a counted one shows the after value and a gain of 0.
		if ( m_resultPoint.currentPoint == m_resultPoint.afterPoint )
		{
			setPointSprite( m_numPt ,m_resultPoint.afterPoint);
			setPointSprite( m_numPlusPt ,m_resultPoint.getPoint);
		}
		else
		{
			setPointSprite( m_numPt ,m_resultPoint.afterPoint);
			setPointSprite( m_numPlusPt ,0 );
		}

		m_numPlusPt.SetColorContainer(1);
	}

	IEnumerator pointEffect(long getPoint,long nowPoint,long afterPoint)
	{

		yield return new WaitForSeconds( 0.5f );
		// When nothing changed, the gain takes its final colour and the callback fires without any
		// counting or sound.
		if ( nowPoint == afterPoint )
		{
			m_numPlusPt.SetColorContainer(1);
        		m_finishDel();		
			yield break;
		}

		float _time = 1.5f;
		float _timeCurrent = 0;
		m_criAtomExPlayback = m_resultPoint.appCueSheet.playSeFlux("1", 1f);
		while (true)
		{
			_timeCurrent = Mathf.Min( _timeCurrent + AppTime.deltaTime, _time );
			// The last frame uses getPoint exactly, because the float lerp can fall short on large
			// values. For example, a gain of 300 at 0.5 s gives 100, so the total shows now+100
			// and the plus figure shows 200.
			long _updateValue = ( _timeCurrent >= _time ) ? getPoint : (long)Mathf.Lerp( 0, getPoint, _timeCurrent/_time );
			long _minus = getPoint - _updateValue;
			long _plus = nowPoint + _updateValue;

			setPointSprite( m_numPt ,_plus);
			setPointSprite( m_numPlusPt ,_minus);

			if ( _updateValue >= getPoint )
			{
				m_numPlusPt.SetColorContainer(1);
				break;
			}

			yield return false;
		}
		// The callback is reached only by a full count. A skip stops the coroutine first, so the
		// callback is not called on that path.
		m_resultPoint.appCueSheet.stop(m_criAtomExPlayback,false);
		m_finishDel();

		yield return true;
	}

	void setPointSprite( NumPt numPoint,long coin )
	{
		// Same digit-to-sprite layout as the coin display: commas come from digit count and the
		// most significant digit goes into the highest shown slot. It reuses the coin digit sprite
		// names.
		char[] pointNumChar = coin.ToString().ToCharArray();
		int pointDigitNum = pointNumChar.Length;

		int digitCommaNum = 0;
		int numCommaNum = numPoint.m_commaList.Length;

		if ( pointDigitNum >= 4 )
		{
			++digitCommaNum;
		}
		if ( pointDigitNum >= 7 )
		{
			++digitCommaNum;
		}
		if ( pointDigitNum >= 10 )
		{
			++digitCommaNum;
		}

		for ( int loop=0;loop<numCommaNum;++loop )
		{
			if ( loop < digitCommaNum )
			{
				numPoint.SetActiveComma(loop,true);
			}
			else
			{
				numPoint.SetActiveComma(loop,false);				
			}
		}

		int digitCount = 0;
		int numCount = numPoint.m_numList.Length-1;
		for ( int loop=numCount;loop>=0;--loop )
		{
			if ( loop < pointDigitNum )
			{
				numPoint.SetActiveNum(loop,true);
				numPoint.SetSpriteName(loop,"Num_Coin_"+pointNumChar[digitCount]);
				digitCount++;
			}
			else
			{
				numPoint.SetActiveNum(loop,false);
			}
		}
		numPoint.Reposition();
	}
}
