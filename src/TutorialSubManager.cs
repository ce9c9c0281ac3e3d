/*
 * Drives one screen's sub-tutorial dialog. DownloadResource queues the dialog prefab at once and
 * the info asset with a callback; the callback picks the GuideData whose id equals the screen type
 * and then queues its UI prefab and page images. Init needs that callback to have set m_data; it
 * builds the dialog, an optional cursor and the page list for Setup. In shows the dialog, with or
 * without the type id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TutorialSubManager
{
	public const String PathDialog = "Prefab/UI/Tutorial/TutorialDialog.prefab";

	public String TagName { get; private set; }

	private TutorialSubInfoScriptableObject.GuideData m_data;
	private Int32 m_typeId;
	private TutorialDialog m_dialog;
	private Action m_finishDel;

	public TutorialSubManager( TutorialSubDef.ScreenType type, String tagName)
	{
		TagName = tagName;
		m_typeId = (Int32)type;
	}

	public void DownloadResource()
	{

		AppResourceManager.Download( TutorialSubInfoScriptableObject.AssetPath, TagName, ( String path ) =>
		{
			// Loads under this instance's own tag, not the main tutorial tag.
			TutorialSubInfoScriptableObject data = AppResourceManager.Load<TutorialSubInfoScriptableObject>( path, TagName );
			int count = data.guides.Count;
			for ( int i = 0; i < count; ++i )
			{
				TutorialSubInfoScriptableObject.GuideData gd = data.guides[ i ];
				// The first matching id wins.
				if ( gd.id == m_typeId )
				{
					m_data = gd;
					break;
				}
			}

			App.Assert( m_data != null, "asset none:" + path );

			if ( m_data.pathUI != null && m_data.pathUI != String.Empty )
			{
				download( getUIPath( m_data.pathUI ) );
			}

			count = m_data.guides.Count;
			for ( int i = 0; i < count; ++i )
			{
				TutorialSubInfoScriptableObject.Guide g = m_data.guides[ i ];
				if ( g.pathImage != null && g.pathImage != String.Empty )
				{
					download( getTexturePath( g.pathImage ) );
				}
			}

		} );

		String[] array = new String[ ]
		{
			TutorialSubManager.PathDialog,
		};
		int len = array.Length;
		for ( int i = 0; i < len; ++i )
		{
			download( array[ i ] );
		}

	}

	private void download( String path )
	{

		AppResourceManager.Download( path, TagName, null );

	}

	private String getTexturePath( String path )
	{

		// "page01" becomes "Img/Tutorial/page01.png".
		return String.Format( "Img/Tutorial/{0}.png", path );

	}
	/// <summary>
	/// Returns the cursor prefab path whatever the argument, so the download and the instance in
	/// Init use the same path.
	/// </summary>
	private String getUIPath( String path )
	{

		return TutorialMainManager.PathCursor;

	}

	public void Init()
	{

		App.Assert( m_data != null, "asset none:"+ TutorialSubInfoScriptableObject.AssetPath );

		GameObject obj = AppUIManager.CreateInstance( PathDialog, App.UI.Fore, TagName );
		m_dialog = obj.GetComponent<TutorialDialog>();
		GameObject cursor = null;

		if ( m_data.pathUI != null && m_data.pathUI != String.Empty )
		{
			// The cursor is instanced under the dialog's Link object and passed to Setup with the
			// pages.
			cursor = AppUIManager.CreateInstance( getUIPath( m_data.pathUI ), m_dialog.Link, TagName );
		}

		List<TutorialDialog.Guide> guides = new List<TutorialDialog.Guide>();
		for ( int i = 0, count = m_data.guides.Count; i < count; ++i )
		{
			TutorialDialog.Guide guide = new TutorialDialog.Guide();
			TutorialSubInfoScriptableObject.Guide data = m_data.guides[ i ];
			// A page without an image leaves its texture unset.
			if ( data.pathImage != null && data.pathImage != String.Empty )
			{
				guide.texture = AppResourceManager.Load<Texture>( getTexturePath( data.pathImage ), TagName );
			}
			guide.text = data.text;
			guides.Add( guide );
		}
		m_dialog.Setup( guides, cursor );
		m_finishDel = null;
	}

	/// <summary>
	/// With sendRequest false the dialog gets null in place of the type id.
	/// </summary>
	public void In( Action finishDel, Boolean sendRequest = true )
	{
		if ( sendRequest )
		{
			m_dialog.In( finishDel, m_typeId );
		}
		else
		{
			m_dialog.In( finishDel, null );
		}
	}


}
