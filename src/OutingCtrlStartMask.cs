/*
 * Applies one StartMaskData to every belt of the start mask. Belts at odd 1-based positions take
 * oddData and those at even positions take evenData, and each belt also takes the shared logo and
 * a seasonal colour.
 */
using System;
using PrideRia;
using UnityEngine;

public class OutingCtrlStartMask : MonoBehaviour
{
	[Header( "パネル画像" )]
	[SerializeField]
	private CommonAnimatorObject m_startMask;
	
	[Header( "Ctrl_Belt" )]
	[SerializeField]
	private CtrlBelt[] m_ctrlBeltArray;

	public CommonAnimatorObject StartMask
	{
		get{ return m_startMask; }
	}

	public void SetStartMask( StartMaskData startMaskData_ )
	{
		int beltArrayMax = m_ctrlBeltArray.Length;

		for( int i = 0; i < beltArrayMax; i++ )
		{
			// Positions are counted from 1: array index 0 is belt 1 (odd) and index 1 is belt 2
			// (even).
			int no = i + 1;

			if( no % 2 == 0 )
			{
				m_ctrlBeltArray[ i ].SetEvenSprite( startMaskData_ );
			}
			else
			{
				m_ctrlBeltArray[ i ].SetOddSprite( startMaskData_ );
			}
		}
	}

	[Serializable]
	private class CtrlBelt
	{
		[SerializeField]
		private UISprite m_base;

		[SerializeField]
		private WidgetColorContainer m_colorContainer;

		[SerializeField]
		private UISprite m_mark;
		
		[SerializeField]
		private UISprite m_mark2;
		
		[SerializeField]
		private UISprite m_logo;

		public void SetOddSprite( StartMaskData startMaskData_ )
		{
			seetCommonSprite( startMaskData_.spriteLogo, startMaskData_.oddData, startMaskData_.season );
		}

		public void SetEvenSprite( StartMaskData startMaskData_ )
		{
			seetCommonSprite( startMaskData_.spriteLogo, startMaskData_.evenData, startMaskData_.season );
		}

		private void seetCommonSprite( string spriteLogo_, StartMaskSingleData startMaskSingleData_, Sys.SeasonType startMaskSeason_ )
		{
			m_base.spriteName = startMaskSingleData_.spriteBase;

			m_mark.spriteName = startMaskSingleData_.spriteMark;
			m_mark2.spriteName = startMaskSingleData_.spriteMark2;

			// The logo sprite is optional per belt; belts without one skip it.
			if( m_logo != null )
			{
				m_logo.spriteName = spriteLogo_;
			}

			setColorContainer( startMaskSeason_ );
		}

		private void setColorContainer( Sys.SeasonType startMaskSeason_ )
		{
			// Spring to Winter map to colour indexes 1 to 4. Any other season leaves the current
			// index unchanged.
			switch ( startMaskSeason_ )
			{
				case Sys.SeasonType.Spring:
					m_colorContainer.ApplyColorIndex = 1;
				break;
				
				case Sys.SeasonType.Summer:
					m_colorContainer.ApplyColorIndex = 2;
				break;
		
				case Sys.SeasonType.Autumn:
					m_colorContainer.ApplyColorIndex = 3;
				break;
		
				case Sys.SeasonType.Winter:
					m_colorContainer.ApplyColorIndex = 4;
				break;
	
				default:
				break;
			}
		}
	}
}
