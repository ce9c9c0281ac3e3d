/*
 * Front-layer UI of the outing map. It colors its season parts from the event's season id. It also
 * plays the spot-release cut-in, which opens the reward item dialog when the animation reaches its
 * callback. Cutin's finishDel therefore runs only after that dialog finishes.
 */
using System;
using UnityEngine;

public class OutingMapControlFront : MonoBehaviour
{
    [SerializeField] private CommonAnimatorObject            m_ctrlCutin;
    [SerializeField] private SeasonParts m_seasonParts;

    // ==========================================================
    // public function
    // ==========================================================
    public void Init()
    {
        m_seasonParts.setSeason(AppScene<AppSceneOutingMap>.Instance.OutingMapEventData.SeasonId);
    }

    public void Cutin(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject itemInfo, Action finishDel)
    {
        // Cutin wraps finishDel in a new lambda on every call. OutingMapDialogManager therefore
        // sees a different delegate each time and builds a fresh reward dialog.
        m_ctrlCutin.Play(() => 
        {
            OutingMapDialogManager.Instance.InRewardItemDialog(itemInfo, () => { if (finishDel != null) finishDel(); }, "OutingMap");
        }, "InOut", true);
    }
    // ==========================================================
    // private
    // ==========================================================
    [System.Serializable]
    private class SeasonParts
    {
        [SerializeField] private PrideRia.UILabelColorContainer         m_textColor;
        [SerializeField] private PrideRia.WidgetColorContainer          m_line01Color;
        [SerializeField] private PrideRia.WidgetColorContainer          m_line02Color;
        [SerializeField] private PrideRia.WidgetColorContainer          m_BaseColor;

        public void setSeason(int seasonId)
        {
            // The season id is used directly as the color index for all four containers. For
            // example, season 2 applies color entry 2 to the text, both lines and the base.
            m_textColor.ApplyColorIndex = seasonId;
            m_line01Color.ApplyColorIndex = seasonId;
            m_line02Color.ApplyColorIndex = seasonId;
            m_BaseColor.ApplyColorIndex = seasonId;

        }
    }
}
