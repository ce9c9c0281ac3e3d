/*
 * Wraps the sub tutorial manager for this screen's tutorial type and initializes it once, before
 * the first In.
 */
using System;
using UnityEngine;
using static Sys;

public class EventVoteChrSelectTutorialSub {
	private TutorialSubManager m_tutorial;
    private bool isInit;

    public EventVoteChrSelectTutorialSub(string tagName_) {
		m_tutorial=new TutorialSubManager(SceneType, tagName_);
	}

	public TutorialSubDef.ScreenType SceneType { get { return TutorialSubDef.ScreenType.YellEvent_02; } }

	public void DownloadResource() {
		m_tutorial.DownloadResource();
    }

    public void In(Action result_, bool send_=false) {
        init();
        if(isEnable(send_)) { m_tutorial.In(result_, send_); }
    }

	private void init() {
		if(!isInit) {
            isInit=true;
            m_tutorial.Init();
        }
	}

    /// <summary>
    /// With send_ true, the tutorial shows only when SysRequestTutorial.IsSub reports it for this
    /// type; with send_ false it always shows.
    /// </summary>
    private bool isEnable(bool send_) {
        if (send_ && !SysRequestTutorial.IsSub(SceneType)) { return false; }
        return true;
    }
}
