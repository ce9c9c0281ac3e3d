/*
 * Runs a group of filter buttons in single- or multi-select mode. Awake routes each button's click
 * through onPressButton to SelectOneButton or SelectButton, depending on the multi-press flag.
 * Selection exists only as each button's colour state, so CurrentState doubles as the selected
 * flag; GetEnumList and SetEnumList translate it to and from the enums assigned with SetEnum. An
 * optional all button, set by SetAllFlag, is reselected whenever nothing, or all but at most one
 * button, is selected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public class CommonFilterButtons : MonoAutoHierarchy
{
	[FormerlySerializedAs("m_label")]
	[SerializeField]
	private CommonLabelObject m_label;

	[FormerlySerializedAs("m_button")]
	[SerializeField]
	private CommonFilterButton[] m_button;

	private bool m_isMultiPress;

	private bool m_isDoublePress;

	/// <summary>
	/// Incremented on every SetActive call with true and never decremented, so enabling the same
	/// button twice counts it twice. CheckConsistency compares the selection count against it.
	/// </summary>
	private int m_countButton;

	public CommonFilterButton AllButton { get; set; }

	/// <summary>
	/// Updated only when a button is coloured on, or when CheckConsistency falls back to the all
	/// button. Turning a button off leaves this field pointing at it.
	/// </summary>
	public CommonFilterButton SelectedButton { get; set; }

	public CommonFilterButton[] Button => m_button;

	protected override void Reset()
	{
		base.Reset();
		setHierarchy<CommonLabelObject>(out m_label);
		setHierarchyArray<CommonFilterButton>(out m_button);
	}

	private void Awake()
	{
		onAwake();
	}

	protected virtual void onAwake()
	{
		int i = 0;
		for (int num = m_button.Length; i < num; i++)
		{
			// The loop variable is copied so each closure captures its own index rather than the
			// final one.
			int index = i;
			SetDelegate(index, delegate(CommonSortButton.State state)
			{
				onPressButton(index, state);
			});
		}
	}

	private void onPressButton(int index, CommonSortButton.State state)
	{
		if (!m_isMultiPress)
		{
			SelectOneButton(index);
		}
		else
		{
			SelectButton(index);
		}
	}

	public void SetMultiPress(bool isMultiPress)
	{
		m_isMultiPress = isMultiPress;
	}

	public void SetDoublePress(bool isDoublePress)
	{
		m_isDoublePress = isDoublePress;
	}

	public void SetTitle(string title)
	{
		m_label.SetLabel(title);
	}

	private bool isError(int index)
	{
		// Asserts and returns true when the array is unset or the index is past its end. Every
		// index-based method then skips its work.
		bool flag = m_button == null || index >= m_button.Length;
		if (flag)
		{
			App.Assert("[CommonTab.cs] ヒエラルキーにボタンがセットされていない,もしくは,指定されたindexが不適切.");
		}
		return flag;
	}

	public void SetActive(int index, bool enabled)
	{
		if (!isError(index))
		{
			m_button[index].SetActive(enabled);
			if (enabled)
			{
				m_countButton++;
			}
		}
	}

	public void SetGreyedOut(int index, bool isGreyedOut)
	{
		if (!isError(index))
		{
			m_button[index].SetGreyedOut(isGreyedOut);
		}
	}

	public void EnableColor(int index, bool enabled)
	{
		if (!isError(index))
		{
			CommonFilterButton button = m_button[index];
			EnableColor(button, enabled);
		}
	}

	public void EnableColor(CommonFilterButton button, bool enabled)
	{
		button.EnableButtonColor(enabled);
		// Only the enabling call records the selection. Disabling does not clear SelectedButton.
		if (enabled)
		{
			SelectedButton = button;
		}
	}

	public void EnableCollider(int index, bool enabled)
	{
		if (!isError(index))
		{
			m_button[index].EnableCollider(enabled);
		}
	}

	public void SetButtonLabel(int index, string text)
	{
		if (!isError(index))
		{
			m_button[index].SetLabel(text);
		}
	}

	public void SetAllFlag(int index)
	{
		if (!isError(index))
		{
			AllButton = m_button[index];
			AllButton.IsAll = true;
		}
	}

	public void SetEnum(int index, Enum enumType)
	{
		if (!isError(index))
		{
			m_button[index].EnumType = enumType;
		}
	}

	public void SetDelegate(int index, Action<CommonSortButton.State> onPress)
	{
		if (!isError(index))
		{
			m_button[index].SetDelegate(onPress);
		}
	}

	public void AddDelegate(int index, Action<CommonSortButton.State> onPress)
	{
		// Registers nothing. It only raises an assert pointing to SetDelegate.
		App.Assert("[CommonTab.cs] AddDelegateは廃止されました.SetDelegateを使用してください.");
	}

	public void SelectOneButton(int index)
	{
		if (!isError(index))
		{
			CommonFilterButton button = m_button[index];
			SelectOneButton(button);
		}
	}

	public void SelectOneButton(CommonFilterButton button)
	{
		if (button.CurrentState == CommonSortButton.State.GreyedOut)
		{
			return;
		}
		// With double press on, pressing the selected button deselects it and falls back to the
		// all button if one is set.
		if (m_isDoublePress && button.CurrentState == CommonSortButton.State.SelectOn)
		{
			EnableColor(button, enabled: false);
			if (AllButton != null)
			{
				EnableColor(AllButton, enabled: true);
			}
			return;
		}
		// Clears every button and then colours the pressed one, so one stays selected.
		// EnableButtonColor also overwrites a greyed-out label colour index with the unselected
		// one.
		int i = 0;
		for (int num = m_button.Length; i < num; i++)
		{
			EnableColor(m_button[i], enabled: false);
		}
		EnableColor(button, enabled: true);
	}

	public void SelectButton(int index)
	{
		if (!isError(index))
		{
			CommonFilterButton button = m_button[index];
			SelectButton(button);
		}
	}

	public void SelectButton(CommonFilterButton button)
	{
		if (button.CurrentState == CommonSortButton.State.GreyedOut)
		{
			return;
		}
		// In multi-select mode, any effective press first drops the all button's selection.
		if (AllButton != null && AllButton.CurrentState == CommonSortButton.State.SelectOn)
		{
			EnableColor(AllButton, enabled: false);
		}
		if (button.CurrentState == CommonSortButton.State.SelectOn)
		{
			EnableColor(button, enabled: false);
		}
		else
		{
			// Choosing the all button clears every other selection first, so it stands alone.
			if (button.IsAll)
			{
				int i = 0;
				for (int num = m_button.Length; i < num; i++)
				{
					EnableColor(i, enabled: false);
				}
			}
			EnableColor(button, enabled: true);
		}
		// Runs after every multi-select change, so selecting nearly everything or nothing
		// collapses back to the all button.
		CheckConsistency();
	}

	public void CheckConsistency()
	{
		int num = 0;
		int num2 = m_button.Length;
		for (int i = 0; i < num2; i++)
		{
			CommonFilterButton commonFilterButton = m_button[i];
			if (commonFilterButton.CurrentState == CommonSortButton.State.SelectOn)
			{
				num++;
			}
		}
		// Resets when the selected count is at least m_countButton − 1. For example, with 5
		// buttons counted active and 4 selected, 5 ≤ 5, so every button is cleared and only the
		// all button (if set) is coloured on. Without an all button, everything is simply cleared.
		if (m_countButton <= num + 1)
		{
			for (int j = 0; j < num2; j++)
			{
				CommonFilterButton commonFilterButton2 = m_button[j];
				commonFilterButton2.EnableButtonColor(enabled: false);
				if (AllButton != null)
				{
					AllButton.EnableButtonColor(enabled: true);
					SelectedButton = AllButton;
				}
			}
		}
		else if (num == 0 && AllButton != null)
		{
			AllButton.EnableButtonColor(enabled: true);
			SelectedButton = AllButton;
		}
	}

	public List<Enum> GetEnumList()
	{
		List<Enum> list = new List<Enum>();
		int i = 0;
		for (int num = m_button.Length; i < num; i++)
		{
			CommonFilterButton commonFilterButton = m_button[i];
			if (!(commonFilterButton == null) && commonFilterButton.CurrentState == CommonSortButton.State.SelectOn)
			{
				// The all button's enum is included too, whenever it is selected and has one.
				list.Add(commonFilterButton.EnumType);
			}
		}
		return list;
	}

	public void SetEnumList(List<Enum> list)
	{
		int i = 0;
		for (int num = m_button.Length; i < num; i++)
		{
			CommonFilterButton commonFilterButton = m_button[i];
			if (!(commonFilterButton == null))
			{
				// List.Contains compares boxed enums by Equals, so both type and value must match.
				// CheckConsistency is not run here, so an empty list leaves no button selected.
				bool enabled = list.Contains(commonFilterButton.EnumType);
				EnableColor(i, enabled);
			}
		}
	}
}
