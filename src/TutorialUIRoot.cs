/*
 * Render-texture UI root holding a filter animator and one spot instance per anchor. Start builds
 * the entries and starts spots and filter off. InSpot and OnSpot play the named animation on the
 * chosen spot, turn the others off and set its scale loop; OffSpot hides every spot, and Off also
 * hides the filter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TutorialUIRoot : MonoBehaviour
{

	[SerializeField]
	private GameObject m_panel;
	[SerializeField]
	private GameObject m_anchorT;
	[SerializeField]
	private GameObject m_anchorC;
	[SerializeField]
	private GameObject m_anchorB;
	[SerializeField]
	private TutorialAnimator m_filter;

	private List<Data> m_datas = new List<Data>();

	private void Start()
	{

		gameObject.SetActive( true );

		m_datas.Add( new Data( m_anchorT ) );
		m_datas.Add( new Data( m_anchorC ) );
		m_datas.Add( new Data( m_anchorB ) );

		int count = m_datas.Count;
		for ( int i = 0; i < count; ++i )
		{
			// Anchors stay active; the spots themselves begin Off.
			m_datas[ i ].anchor.SetActive( true );
			m_datas[ i ].spot.Off();
		}

		m_filter.gameObject.SetActive( true );
		m_filter.Off();

	}

	/// <summary>
	/// Differs from OnSpot only by calling In instead of On on the chosen spot.
	/// </summary>
	public void InSpot( TutorialMainManager.AnchorType type, String animeName, Boolean isWait )
	{

		setup( type, animeName );
		m_datas[ (Int32)type ].spot.In();
		m_datas[ (Int32)type ].spot.PlayScaleLoop( isWait );
	}
	public void OnSpot( TutorialMainManager.AnchorType type, String animeName, Boolean isWait )
	{
		setup( type, animeName );
		m_datas[ (Int32)type ].spot.On();
		m_datas[ (Int32)type ].spot.PlayScaleLoop( isWait );
	}

	public void OffSpot( )
	{
		int count = m_datas.Count;
		for ( int i = 0; i < count; ++i )
		{
			m_datas[ i ].spot.Off();
		}
	}

	private void setup( TutorialMainManager.AnchorType type, String animeName )
	{
		// Holds the selected index; the other spots are switched Off.
		Int32 isOn = (Int32)type;
		int count = m_datas.Count;
		for ( int i = 0; i < count; ++i )
		{
			Data data = m_datas[ i ];
			if ( i == isOn )
			{
				data.spot.Play( animeName );
			}
			else
			{
				data.spot.Off();
			}
		}
	}

	public void OnFilter()
	{
		m_filter.On();
	}

	public void InFilter()
	{
		m_filter.In();
	}

	public void Off()
	{
		int count = m_datas.Count;
		for ( int i = 0; i < count; ++i )
		{
			m_datas[ i ].spot.Off();
		}

		m_filter.Off();
	}
	private class Data
	{

		public TutorialSpot spot;
		public GameObject anchor;

		public Data( GameObject _anchor )
		{

			anchor = _anchor;
			// One spot prefab per anchor, under the main tutorial tag.
			spot = AppUIManager.CreateInstance( TutorialMainManager.PathSpot, anchor, TutorialMainManager.TagName ).GetComponent<TutorialSpot>();

		}
	}
}
