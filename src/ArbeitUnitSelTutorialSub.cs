/*
 * Starts the work screen's sub-tutorial only when SysRequestTutorial reports one for this screen
 * type; otherwise it calls result_ right away. The manager's Init runs once per instance, just
 * before the first real start.
 */
using TutorialSubDef = TutorialData.TutorialSubDef;

public class ArbeitUnitSelTutorialSub
{
    private TutorialSubManager m_tutorial;
    /// <summary>
    /// isInit makes sure m_tutorial.Init runs at most once per instance.
    /// </summary>
    private bool isInit;

    public ArbeitUnitSelTutorialSub(string tagName_)
    {
        m_tutorial = new TutorialSubManager(SceneType, tagName_);
    }

    public TutorialSubDef.ScreenType SceneType
    {
        get { return TutorialSubDef.ScreenType.Arbeit; }
    }

    public void DownloadResource()
    {
        m_tutorial.DownloadResource();
    }

    public void In(System.Action result_ = null)
    {
        if (!SysRequestTutorial.IsSub(SceneType))
        {
            // result_ is optional, so it is checked before calling it.
            if (result_ != null)
            {
                result_();
            }
            return;
        }

        init();
        m_tutorial.In(result_, true);
    }

    private void init()
    {
        if (!isInit)
        {
            isInit = true;
            m_tutorial.Init();
        }
    }
}
