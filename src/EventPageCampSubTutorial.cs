/*
 * Runs the sub-tutorial for the camp event page. The constructor creates a TutorialSubManager only
 * for EventType.Camp and records whether the GrowEvent sub-tutorial is pending. For any other type
 * it asserts and leaves the manager unassigned. FirstTimeIn runs after the page's in-animation.
 */
using static Sys;

/// <summary>
/// (合宿)チュートリアルのサブ制御クラス
/// </summary>
public class EventPageCampSubTutorial
{
    #region メンバー変数

    private TutorialSubManager m_subTutorial;
    private bool m_isSub = false;

    #endregion メンバー変数

    #region コンストラクタ

    public EventPageCampSubTutorial()
    {
        EventType eventType = AppScene<AppSceneEventPageCamp>.Instance.EventType;

        switch (eventType)
        {
            case EventType.Camp:
                m_subTutorial = new TutorialSubManager(TutorialSubDef.ScreenType.GrowEvent, "EventPageCamp");
                m_isSub = SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.GrowEvent);
                break;

            default:
                App.Assert("eventTypeが正しいものではありません。 event_type:" + (int)AppScene<AppSceneEventPageCamp>.Instance.EventType);
                break;
        }
    }

    #endregion コンストラクタ

    #region publicメソッド

    public void DownLoad()
    {
        m_subTutorial.DownloadResource();
    }

    public void Init()
    {
        m_subTutorial.Init();
    }

    public void In()
    {
        m_subTutorial.In(delegate { }, m_isSub);
    }

    /// <summary>
    /// Plays the tutorial only while m_isSub is true. The completion callback re-reads IsSub, so
    /// the next call follows its current value.
    /// </summary>
    public void FirstTimeIn()
    {
        if (m_isSub)
        {
            m_subTutorial.In(delegate
            {
                EventType eventType = AppScene<AppSceneEventPageCamp>.Instance.EventType;

                switch (eventType)
                {
                    case EventType.Camp:
                        m_isSub = SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.GrowEvent);
                        break;

                    default:
                        App.Assert("eventTypeが正しいものではありません。 event_type:" + (int)AppScene<AppSceneEventPageCamp>.Instance.EventType);
                        break;
                }
            }, m_isSub);
        }
    }
    #endregion publicメソッド
}
