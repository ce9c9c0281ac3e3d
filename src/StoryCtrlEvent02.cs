/*
 * Shows the episode list of one event story in a recycling scroll view. The view has a toggle that
 * hides read and unopened episodes, a summary dialog, and a confirm dialog that sends an open
 * request for an episode. OnAwake must run first, because it wires the buttons and registers
 * makeItem as the recycle callback. SetList or UpdateList then sets m_eventId and calls
 * scrollViewSetupItem, which rebuilds m_scrollViewItemList from the shared AppSceneStory episode
 * table, moves the view to the wanted episode and passes it the item count. makeItem fills each
 * recycled row from that list and hands the row the confirm-dialog method as a callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;
using Comm.Api;

public class StoryCtrlEvent02 : StoryPanel02Base
{

	// ストーリー関係
	//----------------------------------------

	private List<AppSceneStory.EventStoryEpisodeInfo> m_scrollViewItemList;
	/// <summary>
	/// When true, read and unopened episodes are left out of the list. SetList resets it to false
	/// and the display button flips it.
	/// </summary>
	private bool m_filterFlag;
	/// <summary>
	/// Index handed to ScrollViewCamera.OnSetPos. It is recomputed on every rebuild and stays 0
	/// when no entry matches the target.
	/// </summary>
	private int m_pageNum;

	private int m_eventId;
	/// <summary>
	/// Sprite for the display button, derived from the current filter state each time it is read.
	/// </summary>
	private string m_spriteName {
		get {
			return GetFilterSpriteName (m_filterFlag);
		}
	}

	private StoryCtrlSortBtnEvent02 m_storyCtrlSortBtnEvent02;
	private UIDialogSimple m_appEventNeedDialog;
	private UIDialog m_uiDialogStoryEventOpen;
	private UIDialog m_uiDialogStoryEventOpenConfirm;
	private UIDialogSimple m_appDialogError;
	private Action m_actionStoryEventOpen;
	/// <summary>
	/// Replaced on every inDialogStoryEventOpenConfirm call. The reused dialog's positive button
	/// invokes whatever it holds, so it always acts on the latest event and episode ids.
	/// </summary>
	private Action m_actionStoryEventOpenConfirm;
	private StorySelectMain.inDialogSimpleDelegate m_inDialogSimple;
	private UIDialog m_dialogSummary;

	public void OnAwake (
		StoryCtrlSortBtnEvent02 storyCtrlSortBtnEvent02, 	
		StoryCtrlSortBtnEvent03 storyCtrlSortBtnEvent03,
		StorySelectMain.inDialogSimpleDelegate inDialogSimple
	)
	{
		m_storyCtrlSortBtnEvent02 = storyCtrlSortBtnEvent02;

		// チケット数の表示
		storyCtrlSortBtnEvent03.SetTicketLabel ();

		// ダイアログ
		m_inDialogSimple = inDialogSimple;

		// 表示ボタン
		storyCtrlSortBtnEvent02.disp.SetDelegate (delegate() {
			// Flips the filter, then rebuilds from the scene's global page type, story and episode
			// so the position target is searched again.
			m_filterFlag = m_filterFlag ? false : true;
			scrollViewSetupItem (
				AppScene<AppSceneStory>.Instance.GlobalStoryPageType,
				AppScene<AppSceneStory>.Instance.GlobalStoryId,
				AppScene<AppSceneStory>.Instance.GlobalStoryEpisodeId
			);

		});

		// サマリーボタン
		storyCtrlSortBtnEvent02.summary.SetDelegate (delegate() {
			inSummary (m_eventId);
		});
			
		// makeItem reads m_scrollViewItemList by index, so the list must exist before the view
		// asks for rows. scrollViewSetupItem builds it before OnFilter passes the count.
		ScrollViewCamera.OnStart ("Prefab/UI/Story/Story_Event02_Item.prefab", 0, "Story");
		ScrollViewCamera.InsideCallBackRecycle = makeItem;
	}

	void inSummary (int event_id) {

		// The summary dialog is created once and reused; later calls only reinitialise its content
		// for the given event.
		if (m_dialogSummary == null) {
			m_dialogSummary = UIDialogManager.Create (

				UIDialog.Window.Large,
				UIDialog.Icon.Info,

				SysString.GetStory (FixedStringAppStringStory.ID.St_StorySummary), 
				"Prefab/UI/Story/DialogContL_StorySummary.prefab",
				UIDialog.Button.S_Po,
				SysString.OK,
				delegate (GameObject diagGo) {
					m_dialogSummary.Out (null, null);
				},
				App.UI.Front,
				"Story"

			);
		}
		DialogContL_StorySummary summary = m_dialogSummary.ui.GetComponent<DialogContL_StorySummary> ();
		GameObjectDelegate init;
		// Filling the summary with event_id and refreshing it is deferred into a callback passed
		// to In rather than done here.
		init = delegate(GameObject obj) {

			init = null;
			summary.Init (event_id);
			summary.Refresh ();
		};
		m_dialogSummary.In (null, init);

	}

	/// <summary>
	/// Entry point for a newly chosen event. It turns the filter off, stores the id, swaps the
	/// panel texture and rebuilds using the scene's global position.
	/// </summary>
	public void SetList (int eventId_)
	{
		// filter
		m_filterFlag = false;

		m_eventId = eventId_;

		// texture
		SetTexture (AppScene<AppSceneStory>.Instance.storyUtil.storyPanelEventTexture (m_eventId));
        
		scrollViewSetupItem (
			AppScene<AppSceneStory>.Instance.GlobalStoryPageType,
			AppScene<AppSceneStory>.Instance.GlobalStoryId,
			AppScene<AppSceneStory>.Instance.GlobalStoryEpisodeId
		);
	}

	/// <summary>
	/// Rebuilds for the given event with page type 8, so the entry matching both the event id and
	/// episode id becomes the scroll target. The filter state is kept.
	/// </summary>
	public void UpdateList (int eventId_, int eventepisodeId)
	{

		m_eventId = eventId_;
	
		scrollViewSetupItem (8, eventId_, eventepisodeId);

	}

	/// <summary>
	/// Order matters: the list and m_pageNum are rebuilt first, then the position and item count
	/// are pushed to the view.
	/// </summary>
	private void scrollViewSetupItem (int storyPageType, int storyId, int storyEpisodeId)
	{
		// Item page number
		scrollViewSetupItemList (storyPageType, storyId, storyEpisodeId);

		// Position
		ScrollViewCamera.OnSetPos (m_pageNum);

		// Filter
		ScrollViewCamera.OnFilter (m_scrollViewItemList.Count, true);
       
	}

	private void scrollViewSetupItemList (int storyPageType, int storyId, int storyEpisodeId)
	{
		// A fresh list on each rebuild. Its items are the shared entries of
		// mEventStoryEpisodeInfo.
		m_scrollViewItemList = new List<AppSceneStory.EventStoryEpisodeInfo> ();

		// Sort Button Sprite
		m_storyCtrlSortBtnEvent02.disp.SetSprite (m_spriteName);

		int count = 0;
		List<AppSceneStory.EventStoryEpisodeInfo> list_;
		// An event id missing from the table leaves count at 0, which gives an empty list and the
		// blank text.
		if (AppScene<AppSceneStory>.Instance.mEventStoryEpisodeInfo.TryGetValue (m_eventId, out list_)) {
			count = AppScene<AppSceneStory>.Instance.mEventStoryEpisodeInfo [m_eventId].Count;
		}
		bool breakFor = false;
		m_pageNum = 0;
		for (int i = 0; i < count; i++) {
			// The first unopened episode is still processed, then the loop stops after it, so at
			// most one unopened episode is listed. For example, open, open, unopened, open gives
			// three rows with the filter off.
			if (!AppScene<AppSceneStory>.Instance.mEventStoryEpisodeInfo [m_eventId] [i].openFlag) {
				breakFor = true;
			}
			bool hideFlag = false;
			// With the filter on, read or unopened entries are hidden, so the unopened one that
			// ends the loop is dropped too.
			if (m_filterFlag) {
				if (
                    (AppScene<AppSceneStory>.Instance.mEventStoryEpisodeInfo[m_eventId][i].readFlag)   ||
                    (!AppScene<AppSceneStory>.Instance.mEventStoryEpisodeInfo[m_eventId][i].openFlag)
                ) {
					hideFlag = true;
				}

			}
			// The hide result is written back onto the shared entry, so it stays on the entry
			// after this rebuild.
			AppScene<AppSceneStory>.Instance.mEventStoryEpisodeInfo [m_eventId] [i].hideFlag = hideFlag;
			
			if (!hideFlag) {

				m_scrollViewItemList.Add (
                    AppScene<AppSceneStory>.Instance.mEventStoryEpisodeInfo[m_eventId][i]
				);

				// Marks the target only when called with page type 8 and the entry matches both
				// the story id and the episode id.
				if (
                    storyPageType == 8 && 
                    storyId == AppScene<AppSceneStory>.Instance.mEventStoryEpisodeInfo[m_eventId][i].eventId &&
                    storyEpisodeId == AppScene<AppSceneStory>.Instance.mEventStoryEpisodeInfo[m_eventId][i].eventepisodeId
                ) {
					m_pageNum = i;
				}
                
			}

			if (breakFor) {
				break;
			}
		}

		// An empty result switches on the blank text instead of rows.
		if (m_scrollViewItemList.Count <= 0) {
			SetActiveBlankText (true);
		} else {
			SetActiveBlankText (false);
		}
	}

	private void makeItem (int index, GameObject prefab)
	{
		// Names the row after its ids; for example, event 12 episode 3 gives Event12_3.
		prefab.name
			= "Event"
			+ m_scrollViewItemList [index].eventId
			+ "_"
			+ m_scrollViewItemList [index].eventepisodeId;

		prefab.GetComponent<StoryEvent02ItemMain> ()
			.setEventItem02 (m_scrollViewItemList [index], m_inDialogSimple, inDialogStoryEventOpenConfirm);
	}


	public void inDialogStoryEventOpenConfirm (
		int eventId_,
		int eventEpisodeId_,
		int bookmarkItemId_,
		int bookmarkConsumeNum_
	) {

		// Strings for the title, the message template and the three values inserted into it.
		string title = FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Story, 1296);
		string message = FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Story, 1297);
		string bookmarkItemName = FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.D_Item, 875);
		string achievedDegreeLv = FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Cmn, 318);

		int bookmarkConsumeNum = bookmarkConsumeNum_;

		// Created once. Later calls reuse the dialog and only refresh the button state, the stored
		// action and the text.
		if (m_uiDialogStoryEventOpenConfirm == null) {
			m_uiDialogStoryEventOpenConfirm = UIDialogManager.Create (
                       
				UIDialog.Window.Small,
				UIDialog.Icon.Caution,
				title,
				"Prefab/UI/Dialog/DialogContM_Text",
				UIDialog.Button.S_Ne_Po,
				FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Cmn, 918),

				delegate(GameObject diagGo) {

					// The left button just closes the dialog.
					m_uiDialogStoryEventOpenConfirm.Out (delegate(GameObject go) {
					});

				},

				FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Cmn, 917),
				delegate(GameObject diagGo) {
					// The right button defers to the action stored by the latest call, not to the
					// ids seen when the dialog was first built.
					m_actionStoryEventOpenConfirm ();
				},
				App.UI.Front,
				"Story"
			);
			m_uiDialogStoryEventOpenConfirm.name = "appDialogStoryEventOpenConfirm";
		}
		// The right button is enabled only if the user holds at least bookmarkConsumeNum_ bookmark
		// items; for example, 2 held and 3 needed disables it.
		m_uiDialogStoryEventOpenConfirm.button.EnableRight (SysUser.GetBookmarkItemCount () >= bookmarkConsumeNum_);

		UIDialogText text = m_uiDialogStoryEventOpenConfirm.ui.GetComponent<UIDialogText> ();

		m_actionStoryEventOpenConfirm = delegate() {
			// Sends the open request. OK closes the dialog and then rebuilds the event list
			// through StorySelectMain. NotEnoughItem shows an error whose dismissal closes the
			// confirm dialog. Any other status goes to the network error dialog.
			SysRequestStory.Eventopen (eventId_, eventEpisodeId_, delegate( enStatusCode statusCode_ ) {
				if( statusCode_ == enStatusCode.OK ){
					m_uiDialogStoryEventOpenConfirm.Out (
                        delegate(GameObject go)
                        {
                            AppScene<AppSceneStory>.Instance.StorySelectMain.UpdateListEvent02(eventId_, eventEpisodeId_);
                        }
                    );
				} else if( statusCode_ == enStatusCode.NotEnoughItem ) {

					m_appDialogError = UIDialogManager.CreateError (

						FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.D_Error, 2538),
                        delegate
                        {
                            m_uiDialogStoryEventOpenConfirm.Out(null, null);
                        },
						App.UI.Fore,
						"Story"
					);
					m_appDialogError.In (null, null);
				} else {
					DialogNetworkError.OpenTop( statusCode_ );
				}
			} );

		};
                
		// The message template receives the item name, the required count and the Cmn string, in
		// that order.
		text.label.text = string.Format (message, 
            bookmarkItemName,
            bookmarkConsumeNum,
            achievedDegreeLv
        );

		m_uiDialogStoryEventOpenConfirm.In (delegate(GameObject diagGo) {
		});

	}
   
}
