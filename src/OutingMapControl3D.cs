/*
 * Binds the 3D map's spot objects to spot data and tracks which spot is selected. Init pairs each
 * serialized spot object with the data for spot number index+1. It selects the default spot
 * through the same click handler the spots use, and remembers the newest open spot for the release
 * effect. Every selection change is forwarded to subscribers of onClickSpotEvent, so a subscriber
 * attached after Init misses the default selection.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

internal class OutingMapControl3D : MonoBehaviour
{
    // ==========================================================
    // inspector set variable
    // ==========================================================
    [SerializeField] private List<GameObject> m_linkSpotList;
    [SerializeField] private SpriteTexture m_spriteTexture;

    // ==========================================================
    // private variable
    // ==========================================================
    private OutingMapSpot m_currentSelectedSpot;

    private OutingMapSpot m_newestSpot;

    // ==========================================================
    // public function
    // ==========================================================
    public void Init(OutingMapSpotDataCollection spotDataCollection)
    {
        OutingMapSpotData defaultSelectSpot = spotDataCollection.GetDefaultSelectSpotData();

        OutingMapSpotData newestSpotData = spotDataCollection.GetNewestSpotData();

        int linkSpotCount = m_linkSpotList.Count;
        App.Assert(linkSpotCount == spotDataCollection.Count, "linkSpotとおでかけ先情報の数が合いません");
        for (int i = 0; i < linkSpotCount; ++i)
        {
            GameObject objSpot = m_linkSpotList[i];

            int spotNo = i + 1;
            OutingMapSpotData data = spotDataCollection.GetSpotDataBy(spotNo);
            // Each created spot calls OnClickSpot when it is clicked.
            OutingMapSpot spot = OutingMapSpot.Create(objSpot, data, i, OnClickSpot);
            if(data.OutingSpot == defaultSelectSpot.OutingSpot)
            {
                // Selecting through OnClickSpot during Init sets the arrow and raises
                // onClickSpotEvent right away.
                OnClickSpot(spot);
            }
            // newestSpotData is null when no spot is open, and no newest spot is linked then.
            if (newestSpotData != null && data.OutingSpot == newestSpotData.OutingSpot)
            {
                m_newestSpot = spot;
            }
        }
    }
    public void PlayReleaseEffect()
    {
        // The release effect plays only while the event is still running.
        if (!AppScene<AppSceneOutingMap>.Instance.IsEventEnd)
        {
            m_newestSpot.PlayReleaseEffect();
        }
    }


    // ==========================================================
    // Action
    // ==========================================================
    public event Action<OutingMapSpotData> onClickSpotEvent;


    // ==========================================================
    // callback function
    // ==========================================================
    private void OnClickSpot(OutingMapSpot nextSlelctedSpot)
    {
        // Clicking the already selected spot does nothing, so the event is not raised twice for
        // one spot.
        if (m_currentSelectedSpot == nextSlelctedSpot)
        {
            return;
        }

        if (m_currentSelectedSpot != null)
        {
            m_currentSelectedSpot.RemoveArrow();
        }
        nextSlelctedSpot.SetArrow();

        // Subscribers see the new spot before m_currentSelectedSpot is updated to it.
        if (onClickSpotEvent != null)
        {
            onClickSpotEvent(nextSlelctedSpot.OutingMapSpotData);
        }

        m_currentSelectedSpot = nextSlelctedSpot;
    }
}
