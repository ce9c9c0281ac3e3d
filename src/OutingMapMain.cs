/*
 * Drives the outing map screen. The constructor sets the title bar, initializes the main panel,
 * subscribes it to 3D spot clicks, builds the spot data and initializes the 3D map. It then
 * prepares the release cut-in when the newest open spot is new. UpdateStart plays the panel's
 * entrance, then either starts the tutorial, asks the server to open the new spot and shows its
 * reward cut-in, or plays the release effect directly. OnEndScreen plays the exit animation.
 */
using System;
using System.Linq;
using UnityEngine;
using Comm.Api;

internal class OutingMapMain
{
    // ==========================================================
    // private variable
    // ==========================================================
    private OutingMapControlMain m_outingMapControlMain;
    private OutingMapControl3D m_outingMapControl3D;

    private OutingMapControlFront m_outingMapReleaseCutin;

    /// <summary>
    /// The highest-numbered spot whose status counts as open; its IsNew decides whether the release
    /// cut-in runs.
    /// </summary>
    private OutingMapSpotData m_newestSpotData;

    // ==========================================================
    // Ctor
    // ==========================================================
    public OutingMapMain(OutingMapControl3D outingMapControl3D, OutingMapControlMain outingMapControlMain)
    {
        m_outingMapControl3D = outingMapControl3D;
        m_outingMapControlMain = outingMapControlMain;

        setTitleBar(AppScene<AppSceneOutingMap>.Instance.IsEventEnd);

        m_outingMapControlMain.Init();

        // Must be subscribed before m_outingMapControl3D.Init, which raises the event for the
        // default selected spot.
        m_outingMapControl3D.onClickSpotEvent += m_outingMapControlMain.OnClickSpot;

        int eventId = AppScene<AppSceneOutingMap>.Instance.EventId;
        OutingMapEventData outingMapEventData = AppScene<AppSceneOutingMap>.Instance.OutingMapEventData;
        OutingMapSpotDataCollection outingMapSpotDataCollection = OutingMapSpotData.CreateCollection(eventId, outingMapEventData);
        m_outingMapControl3D.Init(outingMapSpotDataCollection);

        m_newestSpotData = outingMapSpotDataCollection.GetNewestSpotData();

        // The cut-in UI is created only here. startReleaseCutin is reached only when the same
        // IsNew check holds, so it always has an object to play on.
        if (m_newestSpotData.IsNew)
        {
            GameObject objReleaseCutin = AppUIManager.CreateInstance(OutingMapResourceManager.Instance.PrefabPathData.Path_OutingSpotSel_ReleaseCutin, App.UI.Front, "OutingMap");
            m_outingMapReleaseCutin = objReleaseCutin.GetComponent<OutingMapControlFront>();
            m_outingMapReleaseCutin.Init();
        }
        
    }

    public void UpdateStart()
    {
        // Input colliders are switched off before the entrance animation starts.
        AppUICollider.Off();
        m_outingMapControlMain.In(() =>
        {
            if (AppScene<AppSceneOutingMap>.Instance.IsTutorial)
            {
                startTutorial();
                return;
            }

            // A new spot after the event has ended gets no server open request. PlayReleaseEffect
            // then does nothing either, since it checks IsEventEnd itself.
            if (m_newestSpotData.IsNew && !AppScene<AppSceneOutingMap>.Instance.IsEventEnd)
            {
                // PlayReleaseEffect runs as the cut-in's finish callback, after the reward dialog
                // finishes.
                startReleaseCutin(m_outingMapControl3D.PlayReleaseEffect);
            }
            else
            {
                m_outingMapControl3D.PlayReleaseEffect();    
            }

        }, true);
    }

    public void OnEndScreen(Action finishDel)
    {
        m_outingMapControlMain.Out(finishDel, true);
    }
    // ==========================================================
    // Private function
    // ==========================================================
    private void setTitleBar(bool isEventEnd)
    {
        // A running event gets three flow texts; an ended event gets two and a null fourth.
        if(!isEventEnd)
        {
            MonoSingleton<StaticMenu>.Instance.SetTitleBarText(
                SysString.GetOutingSpotSel(FixedStringAppStringOutingSpotSel.ID.Ot_Title01),
                SysString.GetOutingSpotSel(FixedStringAppStringOutingSpotSel.ID.Ot_Title01_FlowText01),
                SysString.GetOutingSpotSel(FixedStringAppStringOutingSpotSel.ID.Ot_Title01_FlowText02),
                SysString.GetOutingSpotSel(FixedStringAppStringOutingSpotSel.ID.Ot_Title01_FlowText03)
                );
        }
        else
        {
            MonoSingleton<StaticMenu>.Instance.SetTitleBarText(
                SysString.GetOutingSpotSel(FixedStringAppStringOutingSpotSel.ID.Ot_Title01),
                SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Title03_FlowText02),
                SysString.GetOutingSpotSel(FixedStringAppStringOutingSpotSel.ID.Ot_Title01_FlowText05),
                null
                );
        }
    }

    // ==========================================================
    // Tutorial
    // ==========================================================
    private void startTutorial()
    {
        // Records this event as accessed before the tutorial navigation opens.
        OutingMapUtil.SaveAccessedEvent(AppScene<AppSceneOutingMap>.Instance.EventId);
        // The cursor is shown only after the navigation finishes.
        MonoSingleton<TutorialMainManager>.Instance.InNavi(TutorialMainDef.ID.Outing_Lesson_1, () =>
        {
            MonoSingleton<TutorialMainManager>.Instance.InCursor(TutorialMainDef.CursorType.OutingLesson, null);
        });
    }

    // ==========================================================
    // new spot
    // ==========================================================
    private void startReleaseCutin(Action finishDel)
    {
        // Asks the server to open the newest spot for the current event, sending the spot enum as
        // its integer value.
        SysRequestOuting.Open(AppScene<AppSceneOutingMap>.Instance.EventId, (int)m_newestSpotData.OutingSpot, (statusCode) =>
        {
            if (statusCode == enStatusCode.OK)
            {
                // The response is read from the shared data store, not from the callback's
                // arguments.
                var uOutingOpenBody = Comm.ApiCommManager.Instance.DataStoreReader.OutingOpen.body;
                // Returns without calling finishDel, so with no reward info the release effect
                // does not play. An empty item array is handled the same way.
                if(uOutingOpenBody == null || uOutingOpenBody.outing_spot_open == null || uOutingOpenBody.outing_spot_open.item_event_info == null || !uOutingOpenBody.outing_spot_open.item_event_info.Any() || uOutingOpenBody.outing_spot_open.item_event_info[0] == null)
                {
                    return;
                }
                var itemInfo = uOutingOpenBody.outing_spot_open.item_event_info[0];
                m_outingMapReleaseCutin.Cutin(itemInfo, finishDel);   
                
            }
            else
            {
                // NetworkError処理
                DialogNetworkError.OpenTop(statusCode);
            }
        });
    }

}
