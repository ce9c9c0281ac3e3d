using System;
using UnityEngine;

/// <summary>
/// ソート・フィルターボタンを管理するクラス.
/// </summary>
public class UIDialogSortBtn8Item : MonoBehaviour 
{
	[Header("ソートのラベル")] public UILabel sortLabel;
	[Header("フィルターのラベル")] public UILabel filterLabel;
	[Header("ソートボタンリスト")] public GridSort gridSort;
	[Header("フィルターボタンリスト")] public GridFilter gridFilter;
	
	/// <summary>
	/// Sprite names for the selected and unselected looks; IsSpriteOn compares against the selected
	/// one.
	/// </summary>
	private const string onStr = "SortSelBtn_1";
	private const string offStr = "SortSelBtn_0";

	/// <summary>
	/// Eight fixed sort slots btn_01 to btn_08; each numbered Sort method below reaches one field
	/// directly.
	/// </summary>
	[Serializable] public class GridSort
	{
		public UIGrid grid_Sort;
		public SortButton btn_01;
		public SortButton btn_02;
		public SortButton btn_03;
		public SortButton btn_04;
		public SortButton btn_05;
		public SortButton btn_06;
		public SortButton btn_07;
		public SortButton btn_08;
		
		/// <summary>
		/// Turns all eight sort buttons to the off look without disabling any of them.
		/// </summary>
		public void AllBtnSpriteOff()
		{
			btn_01.SpriteOn(false);
			btn_02.SpriteOn(false);
			btn_03.SpriteOn(false);
			btn_04.SpriteOn(false);
			btn_05.SpriteOn(false);
			btn_06.SpriteOn(false);
			btn_07.SpriteOn(false);
			btn_08.SpriteOn(false);
		}
	}
	
	/// <summary>
	/// Filter slots reuse the SortButton type, so sort and filter buttons share one look and
	/// behaviour.
	/// </summary>
	[Serializable] public class GridFilter
	{
		public UIGrid grid_Filter;
		public SortButton btn_01;
		public SortButton btn_02;
		public SortButton btn_03;
		public SortButton btn_04;
		public SortButton btn_05;
		public SortButton btn_06;
		public SortButton btn_07;
		public SortButton btn_08;
		
		/// <summary>
		/// Turns all eight filter buttons to the off look without disabling any of them.
		/// </summary>
		public void AllBtnSpriteOff()
		{
			btn_01.SpriteOn(false);
			btn_02.SpriteOn(false);
			btn_03.SpriteOn(false);
			btn_04.SpriteOn(false);
			btn_05.SpriteOn(false);
			btn_06.SpriteOn(false);
			btn_07.SpriteOn(false);
			btn_08.SpriteOn(false);
		}
	}
	
	/// <summary>
	/// Unlike the 3, 6 and 10 button variants this type has no label colour container, so only the
	/// sprite changes with selection.
	/// </summary>
	[Serializable] public class SortButton
	{
		public BoxCollider btnCollider;
		public UILabel label_Btn;
		public UISprite sprite_Btn;
		
		public void Set(string str)
		{
			label_Btn.text = str;
		}
		
		/// <summary>
		/// Deactivating the collider's GameObject stops clicks; the label and sprite stay shown.
		/// </summary>
		public void Enable(bool enable)
		{
			btnCollider.gameObject.SetActive(enable);
		}
		
		/// <summary>
		/// Returns the listener on the collider object with the click sound attached; callers
		/// assign their own onClick.
		/// </summary>
		public UIEventListener GetEL()
		{
			return AppClickSoundEventClick.Get(btnCollider.gameObject);
		}
		
		/// <summary>
		/// Only the sprite name switches between onStr and offStr; label colour is left as it is.
		/// </summary>
		public void SpriteOn(bool on) 
		{
			var isOn = true;
			
			if (!on) 
			{
				sprite_Btn.spriteName = offStr;
			}
			else if(on == isOn)
			{
				sprite_Btn.spriteName = onStr;
			}
		}
		
		/// <summary>
		/// Reads the state from the sprite name, so it is true only while the sprite is onStr.
		/// </summary>
		public bool IsSpriteOn 
		{
			get 
			{
				if ( sprite_Btn.spriteName == onStr ) {
					return true;
				}
				return false;
			}
		}
	}
	
	
	/// <summary>
	/// Exposes the sort grid so callers can lay out the buttons after changing which are active.
	/// </summary>
	public UIGrid GetSortUIGrid()
	{
		return gridSort.grid_Sort;
	}

	/// <summary>
	/// Exposes the filter grid so callers can lay out the buttons after changing which are active.
	/// </summary>
	public UIGrid GetFilterUIGrid()
	{
		return gridFilter.grid_Filter;
	}
	
	
	
	/// <summary>
	/// Sort text setters 1 to 8 write straight into the label of the matching slot.
	/// </summary>
	public void SetSortBtn1Text(string str)
	{
		gridSort.btn_01.Set(str);
	}
	
	public void SetSortBtn2Text(string str)
	{
		gridSort.btn_02.Set(str);
	}
	
	public void SetSortBtn3Text(string str)
	{
		gridSort.btn_03.Set(str);
	}
	
	public void SetSortBtn4Text(string str)
	{
		gridSort.btn_04.Set(str);
	}
	
	public void SetSortBtn5Text(string str)
	{
		gridSort.btn_05.Set(str);
	}
	
	public void SetSortBtn6Text(string str)
	{
		gridSort.btn_06.Set(str);
	}
	
	public void SetSortBtn7Text(string str)
	{
		gridSort.btn_07.Set(str);
	}
	
	public void SetSortBtn8Text(string str)
	{
		gridSort.btn_08.Set(str);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetSortBtn1SpriteOn(bool on)
	{
		// Sort slot 1 of 8; the numbered sprite setters that follow differ only in the slot they
		// touch.
		gridSort.btn_01.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetSortBtn2SpriteOn(bool on)
	{
		gridSort.btn_02.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetSortBtn3SpriteOn(bool on)
	{
		gridSort.btn_03.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetSortBtn4SpriteOn(bool on)
	{
		gridSort.btn_04.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetSortBtn5SpriteOn(bool on)
	{
		gridSort.btn_05.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetSortBtn6SpriteOn(bool on)
	{
		gridSort.btn_06.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetSortBtn7SpriteOn(bool on)
	{
		gridSort.btn_07.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetSortBtn8SpriteOn(bool on)
	{
		gridSort.btn_08.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableSortBtn1(bool enable)
	{
		// Sort slot 1 of 8; only the collider object is toggled, not the visual look.
		gridSort.btn_01.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableSortBtn2(bool enable)
	{
		gridSort.btn_02.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableSortBtn3(bool enable)
	{
		gridSort.btn_03.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableSortBtn4(bool enable)
	{
		gridSort.btn_04.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableSortBtn5(bool enable)
	{
		gridSort.btn_05.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableSortBtn6(bool enable)
	{
		gridSort.btn_06.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableSortBtn7(bool enable)
	{
		gridSort.btn_07.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableSortBtn8(bool enable)
	{
		gridSort.btn_08.Enable(enable);
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetSortBtn1EListener()
	{
		// Sort slot 1 of 8; each call goes through the click-sound helper for that slot's
		// collider.
		return gridSort.btn_01.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetSortBtn2EListener()
	{
		return gridSort.btn_02.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetSortBtn3EListener()
	{
		return gridSort.btn_03.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetSortBtn4EListener()
	{
		return gridSort.btn_04.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetSortBtn5EListener()
	{
		return gridSort.btn_05.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetSortBtn6EListener()
	{
		return gridSort.btn_06.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetSortBtn7EListener()
	{
		return gridSort.btn_07.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetSortBtn8EListener()
	{
		return gridSort.btn_08.GetEL();
	}
	
	
	
	/// <summary>
	/// Filter text setters 1 to 8 act on gridFilter, not gridSort, despite the matching shape.
	/// </summary>
	public void SetFilterBtn1Text(string str)
	{
		gridFilter.btn_01.Set(str);
	}
	
	public void SetFilterBtn2Text(string str)
	{
		gridFilter.btn_02.Set(str);
	}
	
	public void SetFilterBtn3Text(string str)
	{
		gridFilter.btn_03.Set(str);
	}
	
	public void SetFilterBtn4Text(string str)
	{
		gridFilter.btn_04.Set(str);
	}
	
	public void SetFilterBtn5Text(string str)
	{
		gridFilter.btn_05.Set(str);
	}
	
	public void SetFilterBtn6Text(string str)
	{
		gridFilter.btn_06.Set(str);
	}
	
	public void SetFilterBtn7Text(string str)
	{
		gridFilter.btn_07.Set(str);
	}
	
	public void SetFilterBtn8Text(string str)
	{
		gridFilter.btn_08.Set(str);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn1SpriteOn(bool on)
	{
		// Filter slot 1 of 8; only the sprite changes, as with the sort slots.
		gridFilter.btn_01.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn2SpriteOn(bool on)
	{
		gridFilter.btn_02.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn3SpriteOn(bool on)
	{
		gridFilter.btn_03.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn4SpriteOn(bool on)
	{
		gridFilter.btn_04.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn5SpriteOn(bool on)
	{
		gridFilter.btn_05.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn6SpriteOn(bool on)
	{
		gridFilter.btn_06.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn7SpriteOn(bool on)
	{
		gridFilter.btn_07.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn8SpriteOn(bool on)
	{
		gridFilter.btn_08.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn1(bool enable)
	{
		// Filter slot 1 of 8; only the collider object is toggled, not the visual look.
		gridFilter.btn_01.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn2(bool enable)
	{
		gridFilter.btn_02.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn3(bool enable)
	{
		gridFilter.btn_03.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn4(bool enable)
	{
		gridFilter.btn_04.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn5(bool enable)
	{
		gridFilter.btn_05.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn6(bool enable)
	{
		gridFilter.btn_06.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn7(bool enable)
	{
		gridFilter.btn_07.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn8(bool enable)
	{
		gridFilter.btn_08.Enable(enable);
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn1EListener()
	{
		// Filter slot 1 of 8; each call goes through the click-sound helper for that slot's
		// collider.
		return gridFilter.btn_01.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn2EListener()
	{
		return gridFilter.btn_02.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn3EListener()
	{
		return gridFilter.btn_03.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn4EListener()
	{
		return gridFilter.btn_04.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn5EListener()
	{
		return gridFilter.btn_05.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn6EListener()
	{
		return gridFilter.btn_06.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn7EListener()
	{
		return gridFilter.btn_07.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn8EListener()
	{
		return gridFilter.btn_08.GetEL();
	}
}
