/*
 * Main-layer control that holds two spot-selection panels, one for a running event and one for the
 * free mode after it ends. It routes Init and spot clicks to whichever panel IsEventEnd selects.
 */
using UnityEngine;
using Comm.Api;

internal class OutingMapControlMain : CommonAnimatorObject
{
    [SerializeField] private OutingMapSpotSelectOnGoing m_outingMapSpotSelectOnGoing;

    [SerializeField] private OutingMapSpotSelectOnFree m_outingMapSpotSelectOnFree;

    // ==========================================================
    // Property
    // ==========================================================
    private OutingMapSpotSelectBase CurrentSelect
    {
        get
        {
            if (AppScene<AppSceneOutingMap>.Instance.IsEventEnd)
            {
                return m_outingMapSpotSelectOnFree;
            }
            else
            {
                return m_outingMapSpotSelectOnGoing;
            }
        }
    }

    public void Init()
    {
        const bool isOnFreeControl = true;
        bool isEventEnd = AppScene<AppSceneOutingMap>.Instance.IsEventEnd;
        OutingMapResourcePathData.Prefab prefabResource = OutingMapResourceManager.Instance.PrefabPathData;
        m_outingMapSpotSelectOnGoing.SetActive(!isEventEnd);
        // Comparing with the true constant is the same as isEventEnd, so exactly one of the two
        // panels is active.
        m_outingMapSpotSelectOnFree.SetActive(isEventEnd == isOnFreeControl);
        // Needs OutingMapResourceManager.Init to have run, since PrefabPathData reads the path
        // data it builds.
        this.CurrentSelect.Init(prefabResource.Path_Acting_ModeSel_Item);
    }
    public void OnClickSpot(OutingMapSpotData outingMapSpotData)
    {
        // Reached through OutingMapControl3D.onClickSpotEvent, including the default selection
        // made during that class's Init.
        this.CurrentSelect.SetSpotData(outingMapSpotData);
    }
}
