/*
 * Wraps the sub tutorial for the unit selection screen. It exists only when
 * SysRequestTutorial.IsSub is true for this screen. Otherwise each call does nothing, except In,
 * which calls result_ directly so callers continue the same way.
 */
using PrideRia;
using System;
using UnityEngine;

public class PerformanceUnitSelTutorialSub {
	private TutorialSubManager m_tutorial;

	public PerformanceUnitSelTutorialSub(string tagName_) {
		if (SysRequestTutorial.IsSub(SceneType)) {
			m_tutorial = new TutorialSubManager(SceneType, tagName_);
		}
	}

	public TutorialSubDef.ScreenType SceneType { get { return TutorialSubDef.ScreenType.Show_UnitSel; } }


	public void DownloadResource() {
		if (isEnable()) {
			m_tutorial.DownloadResource();
		}
	}

	public void Init() {
		if (isEnable()) {
			m_tutorial.Init();
		}
	}

	public void In(System.Action result_) {
		if (isEnable()) {
			m_tutorial.In(result_, true);
		}
		else {
			result_();
		}
	}

	private bool isEnable() {
		return !(m_tutorial == null);
	}
}
