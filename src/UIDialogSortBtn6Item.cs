using System;
using UnityEngine;

/// <summary>
/// ソート・フィルターボタンを管理するクラス.
/// </summary>
public class UIDialogSortBtn6Item : MonoBehaviour 
{
	[Header("ラベル")] public UILabel Label;
	[Header("ボタンリスト")] public Grid grid;
	
	/// <summary>
	/// Sprite names for the selected and unselected looks; IsSpriteOn compares against the selected
	/// one.
	/// </summary>
	private const string onStr = "SortSelBtn_1";
	private const string offStr = "SortSelBtn_0";

	/// <summary>
	/// Six fixed slots btn_01 to btn_06; the numbered methods below map one to one to these fields.
	/// </summary>
	[Serializable] public class Grid
	{
		public UIGrid grid;
		public Button btn_01;
		public Button btn_02;
		public Button btn_03;
		public Button btn_04;
		public Button btn_05;
		public Button btn_06;
		
		/// <summary>
		/// Turns all six buttons to the off look without disabling any of them.
		/// </summary>
		public void AllBtnSpriteOff()
		{
			btn_01.SpriteOn(false);
			btn_02.SpriteOn(false);
			btn_03.SpriteOn(false);
			btn_04.SpriteOn(false);
			btn_05.SpriteOn(false);
			btn_06.SpriteOn(false);
		}
	}
	
	[Serializable] public class Button
	{
		public BoxCollider btnCollider;
		public UILabel label_Btn;
		public PrideRia.UILabelColorContainer labelColor;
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
		/// On sets sprite onStr with label colour index 1, off sets offStr with index 0, so sprite
		/// and label colour stay in step.
		/// </summary>
		public void SpriteOn(bool on) 
		{
			var isOn = true;
			
			if (!on) 
			{
				sprite_Btn.spriteName = offStr;
				labelColor.ApplyColorIndex = 0;
			}
			else if(on == isOn)
			{
				sprite_Btn.spriteName = onStr;
				labelColor.ApplyColorIndex = 1;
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
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn1SpriteOn(bool on)
	{
		// Slot 1 of 6; the other numbered setters follow the same pattern.
		grid.btn_01.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn2SpriteOn(bool on)
	{
		grid.btn_02.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn3SpriteOn(bool on)
	{
		grid.btn_03.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn4SpriteOn(bool on)
	{
		grid.btn_04.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn5SpriteOn(bool on)
	{
		grid.btn_05.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンのスプライトを変える処理(敵選択で使用).
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void SetFilterBtn6SpriteOn(bool on)
	{
		grid.btn_06.SpriteOn(on);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn1(bool enable)
	{
		// Slot 1 of 6; only the collider object is toggled, not the visual look.
		grid.btn_01.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn2(bool enable)
	{
		grid.btn_02.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn3(bool enable)
	{
		grid.btn_03.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn4(bool enable)
	{
		grid.btn_04.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn5(bool enable)
	{
		grid.btn_05.Enable(enable);
	}
	
	/// <summary>
	/// ボタンの機能の有効/無効(戦闘画面で使用).
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void EnableFilterBtn6(bool enable)
	{
		grid.btn_06.Enable(enable);
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn1EListener()
	{
		// Each call goes through the click-sound helper for that slot's collider.
		return grid.btn_01.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn2EListener()
	{
		return grid.btn_02.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn3EListener()
	{
		return grid.btn_03.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn4EListener()
	{
		return grid.btn_04.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn5EListener()
	{
		return grid.btn_05.GetEL();
	}
	
	/// <summary>
	/// ボタンのEvent情報をゲットする(射程設定で使用).
	/// </summary>
	/// <returns>The filter btn1E listener.</returns>
	public UIEventListener GetFilterBtn6EListener()
	{
		return grid.btn_06.GetEL();
	}
	
	public void SetFilterBtn1Text(string str)
	{
		grid.btn_01.Set(str);
	}
	
	public void SetFilterBtn2Text(string str)
	{
		grid.btn_02.Set(str);
	}
	
	public void SetFilterBtn3Text(string str)
	{
		grid.btn_03.Set(str);
	}
	
	public void SetFilterBtn4Text(string str)
	{
		grid.btn_04.Set(str);
	}
	
	public void SetFilterBtn5Text(string str)
	{
		grid.btn_05.Set(str);
	}
	
	public void SetFilterBtn6Text(string str)
	{
		grid.btn_06.Set(str);
	}
}
