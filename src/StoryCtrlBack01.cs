/*
 * Coroutine that fills the first story panel with one back-stage group item per ensemble id,
 * spreading the work over frames, and then lays out the scroll view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// StoryCtrlBack01クラスのState.
/// </summary>
public class StoryCtrlBack01 : StoryPanel01Base
{
    public IEnumerator OnAwake(StorySelectMain.SetBack02Delegate setBack02_)
    {
        int listCount = AppScene<AppSceneStory>.Instance.ensembleId;
        // Numbers run from 1 to ensembleId inclusive, so 3 gives items 1, 2 and 3, and zero or
        // less gives none. Yielding false after each item hands control back between creations.
        for (int loop = 1; loop <= listCount; loop++)
        {
            GameObject _back01Item = AppUIManager.CreateInstance(
                "Prefab/UI/Story/Story_Back01_Item.prefab", LinkItem, "Story"
            );
            StoryBack01ItemMain m_storyBack01ItemMain = _back01Item.GetComponent<StoryBack01ItemMain>();
            m_storyBack01ItemMain.SetBackItem01(setBack02_, loop);

            yield return false;
        }
        ScrollViewCamera.Reposition();
        SetLayerChildren();
        yield return true;
    }
}
