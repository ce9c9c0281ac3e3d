/*
 * Creates one first-level mini story item for each id from 1 to ensembleId minus 1, yielding after
 * each so creation spreads over coroutine steps. It then repositions the view and adjusts layers.
 * With ensembleId at 1 or less, no items are made.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;
using Comm.Api;

public class StoryCtrlMini01 : StoryPanel01Base
{

	// ストーリー関係
	//----------------------------------------


	public IEnumerator OnAwake (StorySelectMain.SetMini02Delegate setMini02_)
	{

		int count = AppScene<AppSceneStory>.Instance.ensembleId - 1;
		for ( int i = 1 ; i <= count ; i++) {
			
			GameObject m_mini01Item = AppUIManager.CreateInstance ("Prefab/UI/Story/Story_Mini01_Item.prefab", LinkItem, "Story");
			StoryMini01ItemMain m_storyMini01ItemMain = m_mini01Item.GetComponent<StoryMini01ItemMain>();
			m_storyMini01ItemMain.SetMiniItem01(setMini02_, i);
            
			yield return false;
			// 固まらないように 1 ずつ処理する
		}
		ScrollViewCamera.Reposition();

		// ストーリー見たときのチャットレイヤー調整
		SetLayerChildren ();

		yield return true;
	}
}
