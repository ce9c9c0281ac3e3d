/*
 * Coordinates the two tabs of the handover screen, backup and code issue. Init wires both panels
 * and the tab buttons. Play checks a rookie task from the master data and, if the user has not
 * cleared it, sends a confirmation request before showing the chosen tab. Each tab switch
 * re-registers the StaticMenu back and top-page handlers so that they animate out whichever panel
 * is visible at that moment.
 */
using System;
using UnityEngine;

public class HandoverMain : MonoBehaviour
{
	[SerializeField]
	private CommonTab m_tab;

	[SerializeField]
	private HandoverBackup m_backup;

	[SerializeField]
	private HandoverCodeIssue m_codeIssue;

	public void Init()
	{
		this.setTitleBar();
		this.m_backup.Init();
		this.m_codeIssue.Init();
		this.m_tab.SetDelegate(0, delegate(CommonTabButton.State state)
		{
			this.onBackUp();
		});
		this.m_tab.SetDelegate(1, delegate(CommonTabButton.State state)
		{
			this.onCodeIssue();
		});
	}

	public void Play(AppScreen.ScreenType screen)
	{
		// The user's progress row for this master task decides the path: a missing or uncleared
		// row sends a confirmation request first, and a cleared row shows the tab at once.
		Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject taskRookieObject_ = SysMaster.GetTaskRookieObject_02(9);
		Comm.Core.Api.GenericObjects.User.UTaskRookie.UTaskRookieObject taskRookieObject = SysUser.GetTaskRookieObject(taskRookieObject_.task_rookie_id);
		if (taskRookieObject == null || taskRookieObject.clear_flag == 0)
		{
			this.request(screen);
		}
		else
		{
			this.play(screen);
		}
	}

	public void play(AppScreen.ScreenType screen)
	{
		switch (screen)
		{
		case AppScreen.ScreenType.Menu_Migration_Backup:
		// Any screen other than the code screen falls into the backup branch, which also starts
		// the backup sub-tutorial.
		default:
			this.m_tab.EnableColor(0, true);
			this.m_tab.In(null, true);
			this.m_backup.In(null);
			this.m_codeIssue.Off(null);
			this.setStaticMenuBackUp();
			AppSceneHandover.SubTutorialBackUpIn();
			break;
		case AppScreen.ScreenType.Menu_Migration_Code:
			this.m_tab.EnableColor(1, true);
			this.m_tab.In(null, true);
			this.m_backup.Off(null);
			this.m_codeIssue.In(null);
			this.setStaticMenuCodeIssue();
			break;
		}
	}

	private void request(AppScreen.ScreenType screen)
	{
		SysRequestHandover.Confirmation(delegate(Comm.Api.enStatusCode statusCode)
		{
			// On failure only the network error dialog opens and no tab is shown.
			if (statusCode != Comm.Api.enStatusCode.OK)
			{
				DialogNetworkError.OpenTop(statusCode);
			}
			else
			{
				this.play(screen);
			}
		});
	}

	private void onBackUp()
	{
		this.m_codeIssue.Off(null);
		this.m_backup.On(null);
		this.setStaticMenuBackUp();
		AppSceneHandover.SubTutorialBackUpIn();
	}

	private void onCodeIssue()
	{
		this.m_backup.Off(null);
		this.m_codeIssue.On(null);
		this.setStaticMenuCodeIssue();
	}

	private void endScreenCodeIssue(Action finishDel)
	{
		this.m_tab.Out(null, true);
		this.m_codeIssue.Out(delegate(GameObject go)
		{
			finishDel();
		});
	}

	private void endScreenBackUp(Action finishDel)
	{
		this.m_tab.Out(null, true);
		this.m_backup.Out(delegate(GameObject go)
		{
			finishDel();
		});
	}

	private void setStaticMenuBackUp()
	{
		// Back closes the backup panel and then finishes StaticMenu, while the top-page button
		// closes it and then moves to the menu top.
		MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(delegate()
		{
			this.endScreenBackUp(delegate
			{
				MonoSingleton<StaticMenu>.Instance.Finish();
			});
		});
		MonoSingleton<StaticMenu>.Instance.SetPageTop(delegate()
		{
			this.endScreenBackUp(delegate
			{
				AppSceneManager.Next(AppScreen.ScreenType.Menu_Top);
			});
		});
	}

	private void setStaticMenuCodeIssue()
	{
		MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(delegate()
		{
			this.endScreenCodeIssue(delegate
			{
				MonoSingleton<StaticMenu>.Instance.Finish();
			});
		});
		MonoSingleton<StaticMenu>.Instance.SetPageTop(delegate()
		{
			this.endScreenCodeIssue(delegate
			{
				AppSceneManager.Next(AppScreen.ScreenType.Menu_Top);
			});
		});
	}

	private void setTitleBar()
	{
		MonoSingleton<StaticMenu>.Instance.SetTitleBarText(SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Title01), SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Title01_FlowText01), SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Title01_FlowText02), SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Title01_FlowText03));
	}
}
