/*
 * Shows the episodes of one main story act in a recycling scroll view. It has a toggle that hides
 * read and unopened episodes, plus the act's title voice and an experience dialog. OnAwake wires
 * the toggle and registers makeItem. SetList then sets the act and rebuilds through
 * scrollViewSetupItem, which fills m_scrollViewItemList from the shared mMainStoryInfo table,
 * positions the view and passes the count. While the scene's tutorial flag is set, the filter is
 * forced on and the list holds only the tutorial episode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;
using Comm.Api;

public class StoryCtrlMain02 : StoryPanel02Base
{

	// ストーリー関係
	//----------------------------------------

	private List<AppSceneStory.MainStoryInfo> m_scrollViewItemList;

	/// <summary>
	/// SetList resets it to off, or to on during the tutorial, and the display button flips it.
	/// </summary>
	private bool m_filterFlag;
	private string m_titleVoiceCueName;

	private string m_spriteName {
		get {
			return GetFilterSpriteName (m_filterFlag);
		}
	}

	private int m_actId;
	private int m_pageNum;

	private StoryCtrlSortBtnMain02 m_storyCtrlSortBtnMain02;
	private StorySelectMain.inDialogSimpleDelegate m_inDialogSimple;


	public void OnAwake (StoryCtrlSortBtnMain02 storyCtrlSortBtnMain02, StorySelectMain.inDialogSimpleDelegate inDialogSimple)
	{
		m_storyCtrlSortBtnMain02 = storyCtrlSortBtnMain02;
		m_inDialogSimple = inDialogSimple;

		storyCtrlSortBtnMain02.disp.SetDelegate (delegate() {
			// Flips the filter and rebuilds the whole list for the current act.
			m_filterFlag = m_filterFlag ? false : true;
			scrollViewSetupItem ();
		});

		ScrollViewCamera.OnStart ("Prefab/UI/Story/Story_Main02_Item.prefab", 0, "Story");
		ScrollViewCamera.InsideCallBackRecycle = makeItem;
	}

	public void SetList (int actId_)
	{
		m_filterFlag = false;

		// チュートリアルのフィルタリングは固定にする
		if (AppScene<AppSceneStory>.Instance.storyTutorialInfo.tutorialFlag) {
			m_filterFlag = true;
		}

		// actId init
		m_actId = actId_;

		// texture
		SetTexture (AppScene<AppSceneStory>.Instance.storyUtil.storyPanelTexture (actId_));

		// scrollViewSetupItem
		scrollViewSetupItem ();
	}

	private void scrollViewSetupItem ()
	{

		// 表示フィルタリングしたstoryアイテムリスト生成
		scrollViewSetupItemList ();

		// positionの調整
		ScrollViewCamera.OnSetPos (m_pageNum);

		//フィルターの追加と消去
		ScrollViewCamera.OnFilter (m_scrollViewItemList.Count, true);
	}


	private void scrollViewSetupItemList ()
	{
		m_scrollViewItemList = new List<AppSceneStory.MainStoryInfo> ();

		// sprite
		m_storyCtrlSortBtnMain02.disp.SetSprite (m_spriteName);

		int count = 0;
		List<AppSceneStory.MainStoryInfo>list_;
		// An act missing from the table leaves count at 0.
		if (AppScene<AppSceneStory>.Instance.mMainStoryInfo.TryGetValue (m_actId, out list_)) {
			count = AppScene<AppSceneStory>.Instance.mMainStoryInfo [m_actId].Count;
		}
		bool breakFor = false;

		// チュートリアルだったらチュートリアルのみスクロールビューアイテムにAdd
		if (AppScene<AppSceneStory>.Instance.storyTutorialInfo.tutorialFlag) {

			// If no episode matches the tutorial episode id, this newly built default entry is the
			// one listed.
			AppSceneStory.MainStoryInfo mainStory = new AppSceneStory.MainStoryInfo ();
			for (int i = 0; i < count; i++) {
				if (AppScene<AppSceneStory>.Instance.mMainStoryInfo [m_actId] [i].episodeId == AppScene<AppSceneStory>.Instance.storyTutorialInfo.episodeId) {
					mainStory = AppScene<AppSceneStory>.Instance.mMainStoryInfo [m_actId] [i];
					break;
				}
			}

			// Because hideFlag is assigned through the list indexer elsewhere, the info type is a
			// class, so when an entry matched these writes change the table's own entry. It is
			// shown as unread, open and visible.
			mainStory.readFlag = false;
			mainStory.openFlag = true;
			mainStory.hideFlag = false;

			m_scrollViewItemList.Add (mainStory);
			

		} else {

			// m_pageNum is reset only in this branch; the tutorial branch keeps the value from the
			// last rebuild.
			m_pageNum = 0;
			for (int i = 0; i < count; i++) {
				bool hideFlag = false;
				// The first unopened episode is handled and then ends the loop, so later episodes
				// never appear.
				if (!AppScene<AppSceneStory>.Instance.mMainStoryInfo [m_actId] [i].openFlag) {
					breakFor = true;
				}
				// With the filter on, read or unopened episodes are hidden and no scroll target is
				// searched. With it off, the target is the episode matching the scene's global act
				// and episode id when the global page type is 6.
				if (m_filterFlag) {
					if (AppScene<AppSceneStory>.Instance.mMainStoryInfo [m_actId] [i].readFlag || !AppScene<AppSceneStory>.Instance.mMainStoryInfo [m_actId] [i].openFlag) {
						hideFlag = true;
					}

				} else if (
                    AppScene<AppSceneStory>.Instance.GlobalStoryPageType == 6 && 
                    AppScene<AppSceneStory>.Instance.GlobalStoryId == m_actId &&
                    AppScene<AppSceneStory>.Instance.GlobalStoryEpisodeId == AppScene<AppSceneStory>.Instance.mMainStoryInfo[m_actId][i].episodeId
                ) {
					m_pageNum = i;
				}
				// The result is stored on the shared entry.
				AppScene<AppSceneStory>.Instance.mMainStoryInfo [m_actId] [i].hideFlag = hideFlag;

				if (!hideFlag) {
					m_scrollViewItemList.Add (AppScene<AppSceneStory>.Instance.mMainStoryInfo [m_actId] [i]);
				}

				if (breakFor) {
					break;
				}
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
		// Row name; for example, act 2 episode 5 gives Main2_5.
		prefab.name = "Main" + m_scrollViewItemList [index].actId + "_" + m_scrollViewItemList [index].episodeId;
		// Each row receives inDialogExp as a callback.
		prefab.GetComponent<StoryMain02ItemMain> ().setMainItem02 (m_scrollViewItemList [index], m_inDialogSimple, inDialogExp);
	}

	/// <summary>
	/// Stops the previously started cue if it is still playing, then plays the cue named after
	/// actId_ minus one, so act 1 plays cue "0".
	/// </summary>
	public void PlayTitleVoice (int actId_)
	{
		if (
			m_titleVoiceCueName != null && 
			AppScene<AppSceneStory>.Instance.appCueSheetTitleVoice.getCueState (m_titleVoiceCueName) 
			== CriAtomExPlayback.Status.Playing) {
			AppScene<AppSceneStory>.Instance.appCueSheetTitleVoice.forceStop (m_titleVoiceCueName);
		}
		m_titleVoiceCueName = (actId_ - 1).ToString ();
		AppScene<AppSceneStory>.Instance.appCueSheetTitleVoice.playVoice (m_titleVoiceCueName, null);
	}

	/// <summary>
	/// Signature matching inDialogExp.
	/// </summary>
	public delegate void inDialogExpDelegate (
		string title,
		string message,
		long currentExp,
		long needExp
	);

	UIDialog m_uIDialogExp;
	private void inDialogExp (
		string title,
		string message,
		long currendExp,
		long needExp
	) {
		// Created once and reused; each call only replaces the body content and the title.
		if (m_uIDialogExp == null) {
			m_uIDialogExp = UIDialogManager.Create (
				UIDialog.Window.Middle,
				UIDialog.Icon.Caution,
				FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Story, 1276),
				"Prefab/UI/Story/DialogContM_StoryOpen.prefab",
				UIDialog.Button.S_Po,
				FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Cmn, 919),

				delegate(GameObject diagGo) {

					m_uIDialogExp.Out (delegate(GameObject go) {
					});
				},


                App.UI.Front,
				"Story"
			);
			m_uIDialogExp.name = "appDialogExp";
		}

		DialogContMStoryOpen dialogContMStoryOpen = m_uIDialogExp.ui.GetComponent<DialogContMStoryOpen> ();
		dialogContMStoryOpen.Init (message, currendExp, needExp);
		m_uIDialogExp.title.label.text = title;

		m_uIDialogExp.In (delegate(GameObject go) {
		});

	}
}
