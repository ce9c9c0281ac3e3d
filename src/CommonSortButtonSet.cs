/*
 * Pairs a main sort button with an arrow button that flips between up and down on each click. Each
 * click goes through a private handler that ignores greyed-out presses. The arrow handler flips
 * m_currentArrow, updates the sprite through SetArrow, and then reports the new direction to its
 * callback.
 */
using System;
using UnityEngine;

public class CommonSortButtonSet : CommonAnimatorObject
{
	public enum ArrowType
	{
		Up,
		Down
	}

	[SerializeField]
	private CommonButton m_buttonMain;

	[SerializeField]
	private CommonButton m_buttonSub;

	private const string SpriteNameBase = "SortBtn_";

	private const string SpriteNameDown = "SortBtn_Dw";

	private const string SpriteNameUp = "SortBtn_Up";

	private Action onClickMainCallBack;

	private Action<ArrowType> onClickSubCallBack;

	/// <summary>
	/// Starts as Down, so the first arrow click reports Up.
	/// </summary>
	private ArrowType m_currentArrow = ArrowType.Down;

	protected override void Reset()
	{
		base.Reset();
		setHierarchy(out m_buttonMain, "Btn_Main", true);
		setHierarchy(out m_buttonSub, "Btn_Sub", true);
	}

	public void SetDelegateMain(Action onClick)
	{
		onClickMainCallBack = onClick;
		// Each call replaces the stored callback and re-registers the private handler on the
		// button.
		m_buttonMain.SetDelegate(onClickMain);
	}

	private void onClickMain(CommonButton.State state)
	{
		if (state != CommonButton.State.GreyedOut && onClickMainCallBack != null)
		{
			onClickMainCallBack();
		}
	}

	public void SetLabel(string text)
	{
		m_buttonMain.SetLabel(text);
	}

	public void SetDelegateSub(Action<ArrowType> onClick)
	{
		onClickSubCallBack = onClick;
		m_buttonSub.SetDelegate(onClickSub);
	}

	private void onClickSub(CommonButton.State state)
	{
		if (state != CommonButton.State.GreyedOut)
		{
			// The default arm only catches values outside the enum and treats them as Down.
			ArrowType type = m_currentArrow switch
			{
				ArrowType.Down => ArrowType.Up, 
				ArrowType.Up => ArrowType.Down, 
				_ => ArrowType.Up, 
			};
			SetArrow(type);
			if (onClickSubCallBack != null)
			{
				onClickSubCallBack(type);
			}
		}
	}

	public void SetArrow(ArrowType type)
	{
		string text = string.Empty;
		// Unknown values fall back to the down sprite. The stored direction still takes the passed
		// value.
		text = type switch
		{
			ArrowType.Down => "SortBtn_Dw", 
			ArrowType.Up => "SortBtn_Up", 
			_ => "SortBtn_Dw", 
		};
		m_currentArrow = type;
		m_buttonSub.SetSprite(text);
	}
}
