/*
 * Serialized layout of sort buttons grouped into categories, each with a title label and a grid of
 * buttons; Button wraps a collider, label, label color container and sprite.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UILabelColorContainer = PrideRia.UILabelColorContainer;

public class UIDialogSortPrefab : MonoBehaviour
{
	[Serializable]
	public class Category
	{
		[SerializeField, Header("タイトル")]
		private UILabel m_label;
		[SerializeField, Header("ボタンリスト")]
		private ButtonList m_listButton;
	}
	[Serializable]
	public class ButtonList
	{
		public UIGrid grid;
		public Button[] btnArray;
	}

	[Serializable]
	public class Button
	{
		public BoxCollider btnCollider;
		public UILabel label_Btn;
		public UILabelColorContainer labelColor;
		public UISprite sprite_Btn;

		public void Set( string str )
		{
			label_Btn.text = str;
		}

		public void Enable( bool enable )
		{
			// Toggles the collider's GameObject, which enables or disables clicks on the button.
			btnCollider.gameObject.SetActive( enable );
		}

		public UIEventListener GetEL()
		{
			// Returns the click listener on the collider's object so handlers can be attached.
			return AppClickSoundEventClick.Get( btnCollider.gameObject );
		}

		/// <summary>
		/// A button counts as on only while its sprite name equals onStr.
		/// </summary>
		public bool IsSpriteOn { get { if( sprite_Btn.spriteName == onStr ) return true; return false; } }
		/// <summary>
		/// false sets the off sprite and label color index 0; true sets the on sprite and color
		/// index 1.
		/// </summary>
		public void SpriteOn( bool on )
		{
			bool bOn = true;
			if( !on )
			{
				sprite_Btn.spriteName = offStr;
				labelColor.ApplyColorIndex = 0;
			}
			else if( on == bOn )
			{
				sprite_Btn.spriteName = onStr;
				labelColor.ApplyColorIndex = 1;
			}
		}
	}
	[ SerializeField, Header("カテゴリー") ] private Category[] m_category;

	private List<int>	m_onSpriteList = new List<int>();

	const string onStr = "SortSelBtn_1";
	const string offStr = "SortSelBtn_0";
}
