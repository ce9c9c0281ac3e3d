/*
 * Lists the lesson episodes of one character, or of every character in a team, in a recycling
 * scroll view. A filter is chosen from a dialog and an order button reverses the order. OnAwake
 * wires both buttons and registers makeItem. SetList stores the group and id, resets the filter
 * and order, and rebuilds. Each rebuild gathers episodes from the shared mLessonEpisodeInfo table,
 * sorts them with compareSort, hides those CheckHideStory rejects and scrolls to the episode named
 * by the scene's globals.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;
using Comm.Api;

public class StoryCtrlMini02 : StoryPanel02Base
{

	// ストーリー関係
	//----------------------------------------

	private List<AppSceneStory.LessonEpisodeInfo> m_scrollViewItemList;

	/// <summary>
	/// Position of the target among the visible rows, not in the sorted list; 0 when nothing
	/// matches.
	/// </summary>
	private int m_pageNum;
	/// <summary>
	/// Current filter choice, also used as the key for the filter button's label in FilterBtn6Mini.
	/// </summary>
	private int m_filterBtn6Value;
	/// <summary>
	/// Flipped by the sort button and read by compareSort.
	/// </summary>
	private bool m_order;

	private string m_spriteNameSort {
		get {
			return GetSortSpriteName (m_order);
		}
	}

	private int m_groupId;
	private int m_chrId;

	private StoryCtrlSortBtnMini02 m_storyCtrlSortBtnMini02;
	private StorySelectMain.inDialogSimpleDelegate m_inDialogSimple;

	public void OnAwake (StoryCtrlSortBtnMini02 storyCtrlSortBtnMini02, StorySelectMain.inDialogSimpleDelegate inDialogSimple)
	{

		m_storyCtrlSortBtnMini02 = storyCtrlSortBtnMini02;
		m_inDialogSimple = inDialogSimple;

		// Sort Button Listener
		m_storyCtrlSortBtnMini02.sub.SetDelegate (delegate() {
			// Reverses the order and rebuilds.
			m_order = m_order ? false : true;
			scrollViewSetupItem ();
		});

		// Filter Button Listener
		m_storyCtrlSortBtnMini02.main.SetDelegate (delegate() {
			// Opens the filter dialog with the current choice. The callback stores the picked
			// value and rebuilds.
			AppScene<AppSceneStory>.Instance.storyUtil.InDialogSortMini (
				m_filterBtn6Value,
				(int value) => {
					m_filterBtn6Value = value;
					scrollViewSetupItem ();
				}
			);
		});

		ScrollViewCamera.OnStart ("Prefab/UI/Story/Story_Mini02_Item.prefab", 0, "Story");
		ScrollViewCamera.InsideCallBackRecycle = makeItem;
	}

	// init
	public void SetList (int groupId_, int chrId_)
	{

		m_groupId = groupId_;
		m_chrId = chrId_;
		// Each new list starts from the default filter and the default (oldest-first) order.
		m_filterBtn6Value = AppScene<AppSceneStory>.Instance.storyUtil.GetDefaultBtnStoryFilter (StoryUtil.StoryFilterType.Mini);
		m_order = false;

		// texture
		if (groupId_ < AppScene<AppSceneStory>.Instance.ensembleId) {
			SetTexture (AppScene<AppSceneStory>.Instance.storyUtil.storyMiniTexture (chrId_));
		} else {
			SetTexture (AppScene<AppSceneStory>.Instance.storyUtil.storyEnsembleTexture (chrId_));
		}

		// scrollViewSetupItem
		scrollViewSetupItem ();
        
	}
   
	private void scrollViewSetupItem ()
	{
		// 表示フィルタリングしたstoryアイテムリスト生成
		scrollViewSetupItemList ();

		ScrollViewCamera.OnSetPos (m_pageNum);

		ScrollViewCamera.OnFilter (m_scrollViewItemList.Count, true);


	}


	private void scrollViewSetupItemList ()
	{
		m_scrollViewItemList = new List<AppSceneStory.LessonEpisodeInfo> ();

		// Sort Button Label
		m_storyCtrlSortBtnMini02.main.SetLabel (AppScene<AppSceneStory>.Instance.storyUtil.FilterBtn6Mini [m_filterBtn6Value].btnLabel);

		// Sort Button Sprite
		m_storyCtrlSortBtnMini02.sub.SetSprite (m_spriteNameSort);
        

		// A new working list that holds the shared table items, so hideFlag written below lands on
		// them.
		List<AppSceneStory.LessonEpisodeInfo> list = new List<AppSceneStory.LessonEpisodeInfo> ();
		if (m_groupId < AppScene<AppSceneStory>.Instance.ensembleId) {
			List<AppSceneStory.LessonEpisodeInfo> chrList;
			if (AppScene<AppSceneStory>.Instance.mLessonEpisodeInfo.TryGetValue (m_chrId, out chrList)) {
				int count = AppScene<AppSceneStory>.Instance.mLessonEpisodeInfo [m_chrId].Count;
				for (int j = 0; j < count; j++) {
					list.Add (AppScene<AppSceneStory>.Instance.mLessonEpisodeInfo [m_chrId] [j]);
				}
			}

		} else {
			AppSceneStory.TeamInfo info;
			// For a team, episodes of each listed character are appended in charaList order.
			// Characters without episodes add nothing, and a missing team gives an empty list.
			if (AppScene<AppSceneStory>.Instance.teamInfo.TryGetValue (m_chrId, out info)) {
				int charaCount = AppScene<AppSceneStory>.Instance.teamInfo [m_chrId].charaList.Count;
				for (int i = 0; i < charaCount; i++) {
					int charaId = AppScene<AppSceneStory>.Instance.teamInfo [m_chrId].charaList [i];
					List<AppSceneStory.LessonEpisodeInfo> charaList;
					if (AppScene<AppSceneStory>.Instance.mLessonEpisodeInfo.TryGetValue (charaId, out charaList)) {
						int episodeCount = AppScene<AppSceneStory>.Instance.mLessonEpisodeInfo [charaId].Count;
						for (int k = 0; k < episodeCount; k++) {
							list.Add (AppScene<AppSceneStory>.Instance.mLessonEpisodeInfo [charaId] [k]);
						}
					}
				}
			}

		}
		// Sorting comes before filtering so pageValue counts visible rows in display order.
		list.Sort (compareSort);
		int data = list.Count;
		int pageValue = 0;
		m_pageNum = 0;
		for (int j = 0; j < data; j++) {
			int programId = list [j].programId;
			int lessonId = list [j].lessonId;
			int lessonEpisodeId = list [j].lessonEpisodeId;
			string opDate = list [j].opDate;
			bool hideFlag = false;

			// The first four characters of opDate, as an integer, drive the hide check. A shorter
			// or non-numeric opDate makes Substring or int.Parse throw.
			int startO = int.Parse (opDate.Substring (0, 4));
			hideFlag = AppScene<AppSceneStory>.Instance.storyUtil.CheckHideStory(
				StoryUtil.StoryFilterType.Mini, m_filterBtn6Value, startO);

			list [j].hideFlag = hideFlag;
			if (!hideFlag) {
				m_scrollViewItemList.Add (list [j]);

				// initalizer
				if (
                    AppScene<AppSceneStory>.Instance.GlobalStoryPageType == 9 &&
                    AppScene<AppSceneStory>.Instance.GlobalStoryProgramId == programId &&
                    AppScene<AppSceneStory>.Instance.GlobalStoryId == lessonId &&
                    AppScene<AppSceneStory>.Instance.GlobalStoryEpisodeId == lessonEpisodeId
                ) {
					// A match needs page type 9 and equal program, lesson and episode ids. The
					// target gets its visible index: at sorted index 4 with two hidden rows before
					// it, it scrolls to 2.
					m_pageNum = pageValue;
				}
				// Counts only visible rows.
				pageValue++;
			}
		}

		if (m_scrollViewItemList.Count <= 0) {
			SetActiveBlankText (true);
		} else {
			SetActiveBlankText (false);
		}

	}

	private void makeItem (int index, GameObject prefab)
	{
		// Row name; for example, program 1 lesson 2 episode 3 gives Mini1_2_3.
		prefab.name = "Mini" + m_scrollViewItemList [index].programId + "_" + m_scrollViewItemList [index].lessonId + "_" + m_scrollViewItemList [index].lessonEpisodeId;
		prefab.GetComponent<StoryMini02ItemMain> ().SetMiniItem02 (m_scrollViewItemList [index], m_inDialogSimple);
	}

	/// <summary>
	/// Sorts by opDate, then programId, lessonId and lessonEpisodeId. With m_order false the oldest
	/// comes first, and true reverses it. opDate is compared as a string, so dates only sort
	/// correctly when they share one fixed-width format.
	/// </summary>
	private int compareSort (
		AppSceneStory.LessonEpisodeInfo x,
		AppSceneStory.LessonEpisodeInfo y
	) {

		int comp0;
		int comp1;
		int comp2;
		string comp3;
		int targ0;
		int targ1;
		int targ2;
		string targ3;

		// The arguments are swapped by order so one set of comparisons serves both directions.
		if (m_order) {
			comp0 = x.programId;
			comp1 = x.lessonId;
			comp2 = x.lessonEpisodeId;
			comp3 = x.opDate;
			targ0 = y.programId;
			targ1 = y.lessonId;
			targ2 = y.lessonEpisodeId;
			targ3 = y.opDate;
		} else {
			comp0 = y.programId;
			comp1 = y.lessonId;
			comp2 = y.lessonEpisodeId;
			comp3 = y.opDate;
			targ0 = x.programId;
			targ1 = x.lessonId;
			targ2 = x.lessonEpisodeId;
			targ3 = x.opDate;
		}
		// Dates decide first. With m_order false, x "20190101" and y "20180501" put y in comp3,
		// which compares lower, so 1 is returned and x goes after y.
		int dateCompare = comp3.CompareTo (targ3);
		if (dateCompare < 0) {
			return 1;
		} else if (dateCompare > 0){
			return -1;
		}

		// Equal dates fall back to programId, then lessonId, then lessonEpisodeId, each in the
		// same direction.
		if (comp0 < targ0) {
			return 1;
		} else if (comp0 > targ0) {
			return -1;
		}
		if (comp1 < targ1) {
			return 1;
		} else if (comp1 > targ1) {
			return -1;
		}
		if (comp2 < targ2) {
			return 1;
		} else if (comp2 > targ2) {
			return -1;
		}
		// Entries equal on all four keys return 0.
		return 0;
	}

}
