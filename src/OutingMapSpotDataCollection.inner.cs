/*
 * Sorted list of spot data, with lookups by spot enum and by numeric spot id, and the rule for
 * which spot the map selects when opened. The constructor sorts the given list in place by spot
 * value. Because of that sort, the newest lookup, which takes the last open entry, returns the
 * highest-numbered open spot. Lookups return null when no entry matches.
 */
using System.Collections.Generic;

public class OutingMapSpotDataCollection
{
    public OutingMapSpotDataCollection(List<OutingMapSpotData> spotDataList)
    {
        m_spotDataList = spotDataList;
        // Sorts the caller's list itself; the collection keeps that same list object.
        m_spotDataList.Sort((x, y) => x.OutingSpot.CompareTo(y.OutingSpot));
    }
    // ==========================================================
    // Property
    // ==========================================================
    public int Count
    {
        get
        {
            return m_spotDataList.Count;
        }
    }

    // ==========================================================
    // Private
    // ==========================================================
    private List<OutingMapSpotData> m_spotDataList;

    // ==========================================================
    // Public function
    // ==========================================================
    public OutingMapSpotData GetSpotDataBy(Sys.OutingSpot outingSpot)
    {
        return getSpotDataBy(outingSpot);
    }

    public OutingMapSpotData GetSpotDataBy(int spotId)
    {
        return getSpotDataBy(spotId);
    }

    /// <summary>
    /// 表示時に選択しているスポットのデータを取得する
    /// </summary>
    /// <returns></returns>
    public OutingMapSpotData GetDefaultSelectSpotData()
    {
        // Candidates in priority order: a scene-specified spot id, the first spot if the event has
        // ended, a spot with acting data, the spot of the lesson being continued, the newest open
        // spot unless it is cleared, the spot saved for this event, and finally the first spot.
        OutingMapSpotData spot = null;

        // A specified id that matches no spot falls through to the rules below.
        if(AppScene<AppSceneOutingMap>.Instance.SpecifiedSpotId != null)
        {
            spot = getSpotDataBy(AppScene<AppSceneOutingMap>.Instance.SpecifiedSpotId.Value);
            if(spot != null)
            {
                return spot;
            }
        }

        OutingMapSpotData outingMapSpotDataInFirst = getSpotDataBy(Sys.OutingSpot.First);

        if (AppScene<AppSceneOutingMap>.Instance.IsEventEnd)
        {
            return outingMapSpotDataInFirst;
        }

        // 行動中のスポットがあれば最優先で表示
        spot = getActingSpotData();
        if (spot != null)
        {
            return spot;
        }

        // 途中の授業情報がある場合はそこの情報を表示する
        spot = getLessonContinueSpotData();
        if (spot != null)
        {
            return spot;
        }

        // 本日達成授業があれば表示する
        spot = getNewestSpotData();
        // A cleared newest spot falls through to the saved selection.
        if (spot != null && !spot.IsClear)
        {
            return spot;
        }

        // The saved value packs the event id and spot id together, and its spot is used only when
        // the packed event id equals the current event. For example, a saved 1205 applies only to
        // event 12 and selects spot 5.
        int eventSpotId = OutingMapUtil.LoadSelectedSpot();
        int saveEventId = OutingMapUtil.GetEventIdFrom(eventSpotId);
        if (saveEventId == AppScene<AppSceneOutingMap>.Instance.EventId)
        {
            int saveSpotId = OutingMapUtil.GetSpotIdFrom(eventSpotId);
            spot = getSpotDataBy(saveSpotId);
            if (spot != null)
            {
                return spot;
            }
        }

        return outingMapSpotDataInFirst;
    }


    /// <summary>
    /// 直近でクリアしているスポットの情報を取得する
    /// </summary>
    /// <returns></returns>
    public OutingMapSpotData GetNewestSpotData()
    {
        return getNewestSpotData();
    }



    // ==========================================================
    // Private function
    // ==========================================================
    private OutingMapSpotData getSpotDataBy(Sys.OutingSpot outingSpot)
    {
        return m_spotDataList.Find((spotData) => spotData.OutingSpot == outingSpot);
    }

    private OutingMapSpotData getSpotDataBy(int spotId)
    {
        return m_spotDataList.Find((spotData) => (int)(spotData.OutingSpot) == spotId);
    }

    private OutingMapSpotData getActingSpotData()
    {
        return m_spotDataList.Find((spotData) => spotData.IsAct);
    }

    private OutingMapSpotData getLessonContinueSpotData()
    {
        var continueObnject = SysUser.Instance.u_continue;
        // A missing level of the continue data, or a missing program or lesson id, means there is
        // no continued lesson.
        if(continueObnject == null || continueObnject.continue_main == null || continueObnject.continue_main.program_id == null || continueObnject.continue_main.lesson_id == null)
        {
            return null;
        }

        int continueProgramId = continueObnject.continue_main.program_id.Value;
        int continueLessonId = continueObnject.continue_main.lesson_id.Value;

        // Matches both the program id and the lesson id against each spot's lesson data; the first
        // match wins.
        return m_spotDataList.Find((spotData) => 
        {
            OutingMapLessonData lesson = spotData.OutingMapLessonData;
            return lesson.ProgramId == continueProgramId && lesson.LessonId == continueLessonId; 
        });
    }

    private OutingMapSpotData getNewestSpotData()
    {
        // The last open entry in sorted order, so the highest-numbered open spot; null when none
        // is open.
        return m_spotDataList.FindLast((spotData) => spotData.IsOpen);
    }
}
