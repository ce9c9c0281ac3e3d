/*
 * Keeps three anchor entries, each with its own cursor instance and render object, and shows at
 * most one at a time. Setup selects one entry, enabling its collider and render object and, when
 * an animation name is given, its cursor animation. On enables only the middle entry without a
 * cursor, and Off hides every cursor while setting all colliders alike. The entries are built in
 * Start, so earlier calls loop over an empty list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TutorialMask : MonoBehaviour
{

	[SerializeField]
	private GameObject m_anchorT;
	[SerializeField]
	private GameObject m_renderT;
	[SerializeField]
	private GameObject m_anchorC;
	[SerializeField]
	private GameObject m_renderC;
	[SerializeField]
	private GameObject m_anchorB;
	[SerializeField]
	private GameObject m_renderB;

	private List<Data> m_datas = new List<Data>();

	private void Start()
	{

		m_datas.Add( new Data( m_anchorT, m_renderT ) );
		m_datas.Add( new Data( m_anchorC, m_renderC ) );
		m_datas.Add( new Data( m_anchorB, m_renderB ) );
		// Starts with all colliders and cursors disabled.
		Off( false );

	}

	public void Setup( TutorialMainManager.AnchorType type, String animeName )
	{

		gameObject.SetActive( true );

		Int32 index = (Int32)type;
		int count = m_datas.Count;
		for ( int i = 0; i < count; ++i )
		{

			Data data = m_datas[ i ];
			Boolean enable = i == index;
			data.cursor.EnableCol( enable );
			// A null or blank name hides the cursor on every entry, including the selected one,
			// whose collider and render object are still enabled.
			if ( !animeName.IsNullOrWhiteSpace() )
			{
				data.cursor.EnableCursor( enable );
			}
			else
			{
				data.cursor.EnableCursor( false );
			}

			if ( enable )
			{
				if ( !animeName.IsNullOrWhiteSpace() )
				{
					data.cursor.Play( animeName );
					data.cursor.In();
				}
			}
			else
			{
				data.cursor.Off();
			}

			data.render.SetActive( enable );

		}

	}
	public void On()
	{

		gameObject.SetActive( true );

		// Index 1 is the second entry added in Start, built from m_anchorC.
		Int32 index = 1;
		int count = m_datas.Count;
		for ( int i = 0; i < count; ++i )
		{
			Data data = m_datas[ i ];
			Boolean enable = i == index;
			data.cursor.EnableCol( enable );
			data.render.SetActive( enable );
		}

	}
	/// <summary>
	/// Render objects and this object's active state are left as they are.
	/// </summary>
	public void Off( Boolean onCollider = false )
	{
		int count = m_datas.Count;
		for ( int i = 0; i < count; ++i )
		{
			Data data = m_datas[ i ];
			data.cursor.EnableCol( onCollider );
			data.cursor.EnableCursor( false );
		}
	}

	private class Data
	{

		public TutorialCursor cursor;
		public GameObject anchor;
		public GameObject render;

		public Data( GameObject _anchor, GameObject _render )
		{

			render = _render;

			anchor = _anchor;
			// Each entry instantiates its own cursor prefab under its anchor, under the main
			// tutorial tag.
			cursor = AppUIManager.CreateInstance( TutorialMainManager.PathCursor, anchor, TutorialMainManager.TagName ).GetComponent<TutorialCursor>();

		}
	}

}
