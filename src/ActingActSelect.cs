/*
 * Drives a set of tabbed act-selection windows under one animated panel, where each window in
 * m_window belongs to one tab and getWindow finds it by that tab. OnAwake hides the panel and
 * every window, then passes the scaling and click callbacks to each window. Later calls build a
 * tab's items on demand, show only the window for the chosen tab, and scroll a window to the page
 * that holds a given program.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActingActSelect : CommonAnimatorObject
{
	[SerializeField]
	private ActingActSelectWindow[] m_window;

	public ActingUtil.TabType CurrentTab { get; set; }

	protected override void Reset()
	{
		base.Reset();
		setHierarchyArray<ActingActSelectWindow>(out this.m_window);
	}

	public void OnAwake(Action<int> onScaling, Action<int> onClickItem)
	{
		base.gameObject.SetActive(false);
		CommonUtil.For<ActingActSelectWindow>(this.m_window, delegate(ActingActSelectWindow window)
		{
			window.SetActive(false);
		});
		CommonUtil.For<ActingActSelectWindow>(this.m_window, delegate(ActingActSelectWindow window)
		{
			window.OnAwake(onScaling, onClickItem);
		});
	}

	public void CreateItem(ActingUtil.TabType targetTabType)
	{
		ActingActSelectWindow window = this.getWindow(targetTabType);
		// Items are built once per window, so a repeat call for the same tab returns here and the
		// Week page setup also runs only on first creation.
		if (window.IsCreate)
		{
			return;
		}
		window.CreateItem();
		if (targetTabType == ActingUtil.TabType.Week)
		{
			window.SetPageWeek();
		}
	}

	public void In(ActingUtil.TabType tabType, Action finishDel = null)
	{
		this.SwitchWindow(tabType);
		this.In(finishDel, true);
	}

	public List<int> OnFilter(List<Enum> enumList)
	{
		ActingActSelectWindow window = this.getWindow(ActingUtil.TabType.Main);
		return window.OnFilter(enumList);
	}

	public void DisableScrollView()
	{
		CommonUtil.For<ActingActSelectWindow>(this.m_window, delegate(ActingActSelectWindow window)
		{
			window.DisabledDraggableCamera();
		});
	}

	public void SwitchWindow(ActingUtil.TabType activeWindow)
	{
		CommonUtil.For<ActingActSelectWindow>(this.m_window, delegate(ActingActSelectWindow window)
		{
			window.SetActive(activeWindow == window.Tab);
		});
	}

	public void ResetPos(int program_id)
	{
		Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject programObject = SysMaster.GetProgramObject(program_id);
		ActingUtil.TabType tabType = ActingUtil.GetTabType(programObject.program_type);
		// Main windows work out their own paging, while other tabs use the shared ActingUtil
		// lookup; the window refreshed is the one for the program's own tab, not the visible one.
		int num = 0;
		if (tabType == ActingUtil.TabType.Main)
		{
			num = this.getWindow(ActingUtil.TabType.Main).GetPageNum(program_id);
		}
		else
		{
			num = ActingUtil.GetPageNum(program_id);
		}
		ActingActSelectWindow window = this.getWindow(tabType);
		window.Refresh(num);
	}

	public void Reverse(ActingUtil.TabType targetTab)
	{
		ActingActSelectWindow window = this.getWindow(targetTab);
		window.Reverse();
	}

	private ActingActSelectWindow getWindow(ActingUtil.TabType targetTab)
	{
		int num = this.m_window.Length;
		// Linear search where the first window with a matching Tab wins; null comes back when no
		// window has that tab.
		for (int i = 0; i < num; i++)
		{
			ActingActSelectWindow result = this.m_window[i];
			if (result.Tab == targetTab)
			{
				return result;
			}
		}
		return null;
	}
}
