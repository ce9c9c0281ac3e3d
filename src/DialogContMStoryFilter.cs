using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 交流・合宿の絞り込みダイアログの中身。年のボタンと種別のボタン(EnumCrossTypeの順)
/// </summary>
public class DialogContMStoryFilter : MonoBehaviour
{
	[SerializeField] private CommonFilterButtons m_yearButtons = null;
	[SerializeField] private CommonFilterButtons m_typeButtons = null;

	/// <summary>
	/// The years are the event list's (StoryUtil.FilterBtn6Event, in key order); its entry without
	/// a year is 0, which shows every year.
	/// </summary>
	private int[] m_years;

	public void Setup(Action<int> filterYear_, Action<int> filterType_)
	{
		var years = AppScene<AppSceneStory>.Instance.storyUtil.FilterBtn6Event;
		var keys = new List<int>(years.Keys);
		keys.Sort();
		m_years = new int[keys.Count];
		for (int i = 0; i < m_yearButtons.Button.Length; i++)
		{
			int index = i;
			m_yearButtons.SetActive(i, i < keys.Count);
			if (i >= keys.Count) continue;
			m_years[i] = years[keys[i]].btnValue ?? 0;
			m_yearButtons.SetButtonLabel(i, years[keys[i]].btnLabel);
			m_yearButtons.SetDelegate(i, state => {
				m_yearButtons.SelectOneButton(index);
				filterYear_(m_years[index]);
			});
		}
		for (int i = 0; i < m_typeButtons.Button.Length; i++)
		{
			int index = i;
			m_typeButtons.SetDelegate(i, state => {
				m_typeButtons.SelectOneButton(index);
				filterType_(index);
			});
		}
	}

	/// <summary>
	/// Lights the buttons of the filter in use.
	/// </summary>
	public void Init(int year_, int type_)
	{
		m_yearButtons.SelectOneButton(Math.Max(0, Array.IndexOf(m_years, year_)));
		m_typeButtons.SelectOneButton(type_);
	}
}
