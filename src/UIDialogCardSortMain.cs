/*
 * Keeps a single selected sort button among the inspector-bound buttons and reports its sort type.
 * Setup registers a press delegate on each button that makes that button the selection. Reset
 * selects the given type, re-enables every button, then greys out and disables the listed types.
 * m_onButton holds the selection, so GetSortType needs Setup-driven presses or Reset to have
 * selected a button first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

/// <summary>
/// ダイアログ：カード(Sort/Filter)Sort画面.
/// </summary>
public class UIDialogCardSortMain : MonoAutoHierarchy
{
	[SerializeField][FormerlySerializedAs("m_button")]
	private UIDialogCardSortButton[] m_button;

	/// <summary>
	/// Holds the currently highlighted button; it is null until the first selectButton call.
	/// </summary>
	private UIDialogCardSortButton m_onButton;

	protected override void Reset()
	{
		base.Reset();
		setHierarchyArray(out m_button);
	}

	public SortFilterCommon.SortType GetSortType()
	{
		return m_onButton.CurrentSortType;
	}

	public void Setup()
	{
		var length = m_button.Length;
		for (var i = 0; i < length; i++)
		{
			var button = m_button[i];
			// The per-iteration local button is captured, so each delegate selects its own button
			// whatever state is passed.
			Action<CommonSortButton.State> d = (state) =>
			{
				selectButton(button);
			};
			button.SetDelegate(d);
		}
	}

	public void Reset(SortFilterCommon.SortType selectType, List<SortFilterCommon.SortType> greyedOutTypeList)
	{
		// A None type is reported through App.Assert before the lookup below.
		if (selectType == SortFilterCommon.SortType.None)
		{
			// init時には設定されていなくてはならない.
			App.Assert("[UIDialogCardSortMain] SortType.None");
		}
		selectButton(getButton(selectType));

		// 選択できない状態にする処理.
		var length = m_button.Length;
		// Every button is restored first, so types greyed out by an earlier Reset become
		// selectable again if they are not in the new list.
		for (var i = 0; i < length; i++)
		{
			var button = m_button[i];
			button.SetGreyedOut(false);
			button.EnableCollider(true);
		}

		// A null list leaves every button enabled.
		if (greyedOutTypeList != null)
		{
			length = greyedOutTypeList.Count;
			for (var i = 0; i < length; i++)
			{
				var type = greyedOutTypeList[i];
				var button = getButton(type);
				button.SetGreyedOut(true);
				button.EnableCollider(false);
			}
		}
	}

	private void selectButton(UIDialogCardSortButton targetButton)
	{
		// The previous highlight is turned off before switching, so only one button is lit;
		// selecting the same button again leaves it lit.
		if (m_onButton != null)
		{
			m_onButton.EnableButtonColor(false);
		}
		m_onButton = targetButton;
		m_onButton.EnableButtonColor(true);
	}

	/// <summary>
	/// Runs a linear search and returns the first button whose type matches; with no match, it
	/// reports through App.Assert and returns null.
	/// </summary>
	public UIDialogCardSortButton getButton(SortFilterCommon.SortType type)
	{
		var length = m_button.Length;
		for (var i = 0; i < length; i++)
		{
			var button = m_button[i];
			if (button.CurrentSortType == type)
			{
				return button;
			}
		}
		App.Assert("[UIDialogCardSortMain]予期しない分岐.");
		return null;
	}
}
