/*
 * Holds one outing spot's status, lesson data and acting data, and builds the whole set of spots
 * for an event. CreateCollection walks the spots in numeric order from 1, one per lesson entry of
 * the event program. It derives each status from the server's clear and open flags, the lesson
 * clear count and whether the previous spot was cleared. The status stays private; callers read it
 * through the Is* properties. Clear, New, Unlessoned and Open all count as open, and only Close
 * does not.
 */
using UnityEngine;
using System.Collections.Generic;

public class OutingMapSpotData
{
    // ==========================================================
    // Ctor
    // ==========================================================
    private OutingMapSpotData(Sys.OutingSpot outingSpot, SpotStatus spotStatus, OutingMapLessonData outingMapLessonData, OutingMapActData outingMapActData)
    {
        this.OutingSpot = outingSpot;
        this.status = spotStatus;
        this.OutingMapLessonData = outingMapLessonData;
        this.OutingMapActData = outingMapActData;
    }
    // ==========================================================
    // Property
    // ==========================================================
    public Sys.OutingSpot OutingSpot { get; private set; }

    public OutingMapLessonData OutingMapLessonData { get; private set; }

    public OutingMapActData OutingMapActData { get; private set; }

    public bool IsClear
    {
        get
        {
            return status == SpotStatus.Clear;
        }
    }

    public bool IsNew
    {
        get
        {
            return status == SpotStatus.New;
        }
    }

    public bool IsUnlessoned
    {
        get
        {
            return status == SpotStatus.Unlessoned;
        }
    }

    public bool IsOpen
    {
        get
        {
            return openStatusList.Contains(status);
        }
    }

    public bool IsOpenWithoutNew
    {
        get
        {
            return IsOpen && !IsNew;
        }
    }
        
    public bool IsAct
    {
        get
        {
            // True only for spots that received the shared acting data and whose acting data
            // reports an occurrence.
            return OutingMapActData != null && OutingMapActData.IsOccured;
        }
    }

    // ==========================================================
    // SpotStatus
    // ==========================================================
    enum SpotStatus
    {
        Clear,
        New,
        Unlessoned,
        Open,
        Close,
    }
    /// <summary>
    /// Statuses that count as open for IsOpen; Close is the only one left out.
    /// </summary>
    static List<SpotStatus> openStatusList = new List<SpotStatus>() { SpotStatus.Clear, SpotStatus.New, SpotStatus.Unlessoned, SpotStatus.Open };
    SpotStatus status;

    // ==========================================================
    // Static function
    // ==========================================================
    public static OutingMapSpotDataCollection CreateCollection(int eventId, OutingMapEventData outingMapEventData)
    {
        List<OutingMapSpotData> spotDataList = new List<OutingMapSpotData>();

        List<Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject> uOutingSpotList = SysUser.GetEventOutingSpotList(eventId);
        List<OutingMapLessonData> outingMapLessonDataList = OutingMapLessonData.CreateList(outingMapEventData.ProgramId);
        OutingMapActData outingMapActData = new OutingMapActData(outingMapEventData);

        OutingMapSpotData lastSpotData = null;
        // The spot count comes from the program's lesson list, not from the server's spot list.
        int spotCount = outingMapLessonDataList.Count;
        for (int i = 0; i < spotCount; ++i)
        {
            // 序算なのでここの定義はSys.OutingSpotの定義に合わせること
            Sys.OutingSpot outingSpot = (Sys.OutingSpot)(i + 1);

            Comm.Core.Api.GenericObjects.User.UEventOutingSpot.UEventOutingSpotObject uOutingSpot = uOutingSpotList.Find((uOutingSpotObj) => uOutingSpotObj.spot_id == (int)outingSpot);
            OutingMapLessonData outingMapLesson = outingMapLessonDataList.Find((data) => data.SpotId == (int)outingSpot);
            // 開閉フラグと授業クリア状況、前回入手状況をみてスポットの状態を判断する
            SpotStatus curSpotStatus;
            // Checks run in priority order. A server clear flag wins over everything, the first
            // spot is never closed, and a server open flag gives Unlessoned until the spot's
            // lesson has been cleared once. An unopened spot right after a cleared one is New.
            if (uOutingSpot != null && uOutingSpot.clear_flag == 1)
            {
                curSpotStatus = SpotStatus.Clear;
            } 
            else if(outingSpot == Sys.OutingSpot.First)
            {
                curSpotStatus = SpotStatus.Open;
            }
            else if (uOutingSpot != null && uOutingSpot.open_flag == 1)
            {
                // For example, ClearCount 0 gives Unlessoned, and 1 or more gives Open.
                if (outingMapLesson.ClearCount < 1)
                {
                    curSpotStatus = SpotStatus.Unlessoned;
                }
                else
                {
                    curSpotStatus = SpotStatus.Open;
                }
            } 
            else if (lastSpotData != null && lastSpotData.IsClear)
            {
                curSpotStatus = SpotStatus.New;
            }
            else
            {
                curSpotStatus = SpotStatus.Close;
            }

            // All spots share one acting data object when the event has ended or no spot is
            // recorded as occurred. Otherwise only the occurred spot gets it, and the rest get
            // null.
            OutingMapActData outingMapAct = outingMapEventData.IsEventEnd || !outingMapActData.OccuredSpot.HasValue || outingMapActData.OccuredSpot == outingSpot ? outingMapActData : null;
            OutingMapSpotData outingMapSpotData = new OutingMapSpotData(outingSpot, curSpotStatus, outingMapLesson, outingMapAct);
            spotDataList.Add(outingMapSpotData);
            lastSpotData = outingMapSpotData;
        }
        return new OutingMapSpotDataCollection(spotDataList);
    }
}
