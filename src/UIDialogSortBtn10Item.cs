/*
 * Drives a panel of ten sort buttons and ten filter buttons wired in the Unity inspector. Each
 * Button pairs a collider, a label, a label color and a sprite. Callers address buttons by array
 * index to enable them, set their text or switch the on/off sprite. AllBtnSpriteOff turns all ten
 * buttons in a list off.
 */
using System;
using UnityEngine;

/// <summary>
/// ソート・フィルターボタンを管理するクラス.
/// </summary>
public class UIDialogSortBtn10Item : MonoBehaviour 
{
	/// <summary>
	/// Sprite names for the on and off look; IsSpriteOn compares against the on name.
	/// </summary>
	const string onStr = "SortSelBtn_1";
	const string offStr = "SortSelBtn_0";
	/// <summary>
	/// Sets the size of both button arrays; AllBtnSpriteOff loops this many times, so each array
	/// set in the inspector needs at least ten entries.
	/// </summary>
	const int ButtonNum = 10;
	
	[Header("ソートのラベル")] public UILabel sortLabel;
	[Header("フィルターのラベル")] public UILabel filterLabel;
	[Header("ソートボタンリスト")] public SortList sortList;
	[Header("フィルターボタンリスト")] public FilterList filterList;

	[Serializable]
	public class SortList
	{
		public UIGrid grid_Sort;
		public Button[] button = new Button[ButtonNum];

		public void AllBtnSpriteOff()
		{
			for ( int i = 0; i < ButtonNum; i++ ) {
				button[i].SpriteOn(false);
			}
		}
	}

	[Serializable]
	public class FilterList
	{
		public UIGrid grid_Filter;
		public Button[] button = new Button[ButtonNum];
		
		public void AllBtnSpriteOff()
		{
			for ( int i = 0; i < ButtonNum; i++ ) {
				button[i].SpriteOn(false);
			}
		}
	}

	[Serializable]
	public class Button
	{
		public BoxCollider boxCollider;
		public UILabel label;
		public PrideRia.UILabelColorContainer labelColor;
		public UISprite sprite;

		public void Enable(bool enable)
		{
			// Disabling deactivates the collider's GameObject rather than only the collider
			// component.
			boxCollider.gameObject.SetActive(enable);
		}
		
		public void SetString(string str)
		{
			label.text = str;
		}
		
		public void SetDelegate(Action onClick)
		{
			// Assigning onClick replaces any earlier click handler on this GameObject, and the
			// guard inside the lambda lets a null onClick pass without a call.
			UIEventListener el = UIEventListener.Get(boxCollider.gameObject);

			el.onClick = (_go) =>
			{
				if (onClick != null)
				{
					onClick();
				}
			};
			AppClickSoundEventClick.Get(boxCollider.gameObject);
		}

		public void SpriteOn(bool on) 
		{
			var isOn = true;
			
			// False sets the off sprite and label color index 0; true sets the on sprite and index
			// 1.
			if (!on) 
			{
				sprite.spriteName = offStr;
				labelColor.ApplyColorIndex = 0;
			}
			else if(on == isOn)
			{
				sprite.spriteName = onStr;
				labelColor.ApplyColorIndex = 1;
			}
		}

		public bool IsSpriteOn 
		{
			get 
			{
				// State is read back from the sprite name, so any name other than onStr counts as
				// off.
				if ( sprite.spriteName == onStr ) {
					return true;
				}
				return false;
			}
		}
	}

	public UIGrid GetSortUIGrid()
	{
		return sortList.grid_Sort;
	}

	public UIGrid GetFilterUIGrid()
	{
		return filterList.grid_Filter;
	}

	/// <summary>
	/// arrayNum must be from 0 to 9 and within the array set in the inspector.
	/// </summary>
	public void EnableSort(int arrayNum, bool enable)
	{
		sortList.button[arrayNum].Enable(enable);
	}

	public void EnableFilter(int arrayNum, bool enable)
	{
		filterList.button[arrayNum].Enable(enable);
	}

	public void SetSortText(int arrayNum, string str)
	{
		sortList.button[arrayNum].SetString(str);
	}

	public void SetFilterText(int arrayNum, string str)
	{
		filterList.button[arrayNum].SetString(str);
	}
	public void SetSortSpriteOn(int arrayNum, bool on)
	{
		sortList.button[arrayNum].SpriteOn(on);
	}

	public void SetFilterSpriteOn(int arrayNum, bool on)
	{
		filterList.button[arrayNum].SpriteOn(on);
	}

}
