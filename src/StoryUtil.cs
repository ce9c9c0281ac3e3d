/*
 * Supplies the story screen with filter tables, texture loaders and sort/filter dialogs built
 * through UIDialogManager. Each table maps a button slot number (1 to 6) to a FilterBtn6Class that
 * holds a comparison value, a label and a default flag. getFilterList picks the table for a
 * StoryFilterType, GetDefaultBtnStoryFilter returns that table's default slot, and CheckHideStory
 * tests an item's value against the selected slot. The InDialogSort methods show a 3-button dialog
 * for the Main table and a 6-button dialog for the Mini, Back and Event tables, creating each
 * dialog once and reusing it. Button clicks record the chosen slot in a field, and OK passes that
 * slot to the callback stored by the latest InDialogSort call.
 */
using PrideRia;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;


/// <summary>
/// Derives from MonoBehaviour; the dialog callbacks use its inherited Destroy to remove dialog
/// objects.
/// </summary>
public class StoryUtil : MonoBehaviour
{

	#region---DATA---
	/// <summary>
	/// Shared by _makeDialogFilterBtn3 and inDialogFilterBtn3. The latter creates a dialog only
	/// while this field is null, and the former overwrites the field on every call.
	/// </summary>
	private UIDialog m_uiDialog = null;
	/// <summary>
	/// Shared by _makeDialogFilterBtn6 and inDialogFilterBtn6. Whichever runs first creates the
	/// dialog, and both reuse it afterwards.
	/// </summary>
	private UIDialog m_uiDialogBtn6 = null;
	/// <summary>
	/// Button item of m_uiDialogBtn6. It is set once, when inDialogFilterBtn6 creates the dialog,
	/// and later calls reuse it.
	/// </summary>
	private UIDialogSortBtn6Item m_dialogSortBtn6Item = null;
	/// <summary>
	/// Button item of m_uiDialog. It is set once, when inDialogFilterBtn3 creates the dialog, and
	/// later calls reuse it.
	/// </summary>
	private UIDialogSortBtn3Item m_dialogSortBtn3Item = null;

	/// <summary>
	/// These are static because C# instance field initializers, such as the filter tables below,
	/// cannot read instance fields.
	/// </summary>
	static private bool defaultBtnFalse = false;
	static private bool defaultBtnTrue = true;

	/// <summary>
	/// Undo step for the dialogs built by the _make methods. It turns off the sprite of the button
	/// currently lit; each click runs it before lighting its own button and then replaces it.
	/// </summary>
	public Action btn6ItemAction = null;
	public Action btn3ItemAction = null;

	/// <summary>
	/// Slot last chosen in a dialog built by a _make method. It is reset to 1 on each build and
	/// left here for the caller, because the OK callback passes no argument.
	/// </summary>
	public int filterBtn6Value = 1;
	public int filterBtn3Value = 1;

	#endregion

	#region---Action---

	/// <summary>
	/// Receives the chosen slot when the 6-button dialog's OK finishes. It starts as a no-op lambda
	/// rather than null and is replaced on every inDialogFilterBtn6 call, so the result reaches the
	/// latest caller.
	/// </summary>
	private Action<int> m_filterBtn6Action = new Action<int>((value) => { });

	private Action<int> m_filterBtn3Action = new Action<int>((value) => { });

	/// <summary>
	/// Slot chosen in the dialog from inDialogFilterBtn3, kept apart from filterBtn3Value. It is
	/// passed to m_filterBtn3Action when OK finishes.
	/// </summary>
	private int m_filterBtn3nValue = 1;
	/// <summary>
	/// Slot chosen in the dialog from inDialogFilterBtn6. The OK callback passes it to
	/// m_filterBtn6Action.
	/// </summary>
	private int m_filterBtn6Value = 1;

	#endregion

	#region>#>FilterBtn6選択肢

	//#>btn3
	public int GetDefaultBtnStoryFilter(StoryFilterType filterType)
	{
		// Returns the first key whose entry has btnDefault set, or 0 when none does. With the
		// tables below, Main gives 1, Event and Mini give 3, and Back gives 6. None and Cross get
		// an empty table and give 0.
		var filterList = getFilterList(filterType);

		var defaultBtnNo = 0;
		// Keys are copied to a list so the loop can index them. Each table below marks one
		// default, so key order does not change the result.
		List<int> keylist = new List<int>(filterList.Keys);
		for (int i = 0; i < keylist.Count; i++)
		{
			var key = keylist[i];
			var value = filterList[key];
			if (value.btnDefault)
			{
				defaultBtnNo = key;
				break;
			}
		}

		return defaultBtnNo;
	}

	//#>btn6
	public bool CheckHideStory(StoryFilterType filterType, int selectValue, int chkValue)
	{
		// Returns true when the entry at slot selectValue has a btnValue that differs from
		// chkValue. A null btnValue, or a selectValue with no entry, never hides. Example with
		// Back: slot 4 (btnValue 3) hides an item whose chkValue is 2 and keeps one whose chkValue
		// is 3; slot 6 (null) keeps everything.
		var filterList = getFilterList(filterType);

		bool hide = false;

		List<int> keylist = new List<int>(filterList.Keys);
		for (int i = 0; i < keylist.Count; i++)
		{
			var key = keylist[i];
			FilterBtn6Class val = filterList[key];

			// Dictionary keys are unique, so at most one entry, the one at selectValue, can set
			// hide.
			if (selectValue == key && val.btnValue.HasValue)
			{
				var value = val.btnValue;
				if (value != chkValue)
				{
					hide = true;
				}
			}
		}
		return hide;
	}

	private Dictionary<int, FilterBtn6Class> getFilterList(StoryFilterType filterType)
	{
		// Starts as a new empty dictionary, which is what None and Cross return because the switch
		// has no case for them. The other types return this instance's own table, not a copy, so
		// edits to the result change the table.
		var resultDic = new Dictionary<int, FilterBtn6Class>();
		switch (filterType)
		{
			case StoryFilterType.Main:
				resultDic = FilterBtn6Main;
				break;
			case StoryFilterType.Event:
				resultDic = FilterBtn6Event;
				break;
			case StoryFilterType.Mini:
				resultDic = FilterBtn6Mini;
				break;
			case StoryFilterType.Back:
				resultDic = FilterBtn6Back;
				break;
		}
		return resultDic;
	}
	#endregion





	#region--- TEXTURE ---

	/// <summary>
	/// {0:000} pads the id to three digits: id 7 loads Img/StoryPanel01/StoryPanel01_007.png. Ids
	/// of four or more digits are written in full.
	/// </summary>
	public Texture storyPanelTexture(int id_)
	{
		return AppResourceManager.Load<UnityEngine.Texture>("Img/StoryPanel01/" + string.Format("StoryPanel01_{0:000}.png", id_), "Story");
	}
	/// <summary>
	/// Same padding as storyPanelTexture, under the StoryPanel03 folder and file prefix.
	/// </summary>
	public Texture storyPanelEventTexture(int id_)
	{
		return AppResourceManager.Load<UnityEngine.Texture>("Img/StoryPanel03/" + string.Format("StoryPanel03_{0:000}.png", id_), "Story");
	}
	/// <summary>
	/// Inserts Class_ into the StoryPanel02 file name; id 12 gives StoryPanel02_Class_012.png.
	/// </summary>
	public Texture storyEnsembleTexture(int id_)
	{
		return AppResourceManager.Load<UnityEngine.Texture>("Img/StoryPanel02/" + string.Format("StoryPanel02_Class_{0:000}.png", id_), "Story");
	}
	/// <summary>
	/// storyBackTexture and storyMiniTexture build the same StoryPanel02 path for a given id.
	/// </summary>
	public Texture storyBackTexture(int id_)
	{
		return AppResourceManager.Load<UnityEngine.Texture>("Img/StoryPanel02/" + string.Format("StoryPanel02_{0:000}.png", id_), "Story");
	}
	public Texture storyMiniTexture(int id_)
	{
		return AppResourceManager.Load<UnityEngine.Texture>("Img/StoryPanel02/" + string.Format("StoryPanel02_{0:000}.png", id_), "Story");
	}

	#endregion

	#region >> Filter Btn 3
	/// <summary>
	/// Builds a new small 3-button dialog on every call and stores it in m_uiDialog. Labels come
	/// from stringList_ by slot key, and slots with no key are disabled. The chosen slot ends up in
	/// filterBtn3Value. OK destroys the dialog after its Out transition and then calls sortAction_
	/// with no argument.
	/// </summary>
	private UIDialog _makeDialogFilterBtn3(int sortValue_, Dictionary<int, string> stringList_, string title_, string subTitle_, System.Action sortAction_)
	{
		// Reset here, so a sortValue_ outside 1 to 3 leaves slot 1 as the result, though no button
		// is lit then.
		filterBtn3Value = 1;


		m_uiDialog = UIDialogManager.Create
		(
			UIDialog.Window.Small,
			UIDialog.Icon.None,
			title_,
			"Prefab/UI/Dialog/DialogContS_FilterBtn3",
			UIDialog.Button.S_Ne_Po,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 920),	//閉じる
			(obj) =>
			{
				// This callback reads the field m_uiDialog when it runs, so it acts on whatever
				// dialog the field holds at that moment.
				m_uiDialog.Out((obj_2) => {
					Destroy(m_uiDialog.gameObject);
				});
			},
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919),	//OK
			(obj) =>
			{
				m_uiDialog.Out((obj_2) => {
					Destroy(m_uiDialog.gameObject);
					// sortAction_ runs after Destroy, so the result it can use is filterBtn3Value,
					// not the dialog's buttons.
					sortAction_();
				});

			},
			App.UI.Front,
			"Story"
		);

		//#>初期化
		var m_dialogSortBtn3Item = m_uiDialog.ui.GetComponent<UIDialogSortBtn3Item>();

		//#>ラベル
		m_dialogSortBtn3Item.Label.text = subTitle_;


		//#:文言更新
		string btnString_1;
		// Sets label texts for slots 1 to 3. A missing key leaves that button's text as it was,
		// and the button is disabled just below.
		if (stringList_.TryGetValue(1, out btnString_1))
		{ m_dialogSortBtn3Item.SetFilterBtn1Text(stringList_[1]); }

		string btnString_2;
		if (stringList_.TryGetValue(2, out btnString_2))
		{ m_dialogSortBtn3Item.SetFilterBtn2Text(stringList_[2]); }

		string btnString_3;
		if (stringList_.TryGetValue(3, out btnString_3))
		{ m_dialogSortBtn3Item.SetFilterBtn3Text(stringList_[3]); }




		if (!stringList_.TryGetValue(1, out btnString_1))
		{ m_dialogSortBtn3Item.EnableFilterBtn1(false); }

		if (!stringList_.TryGetValue(2, out btnString_2))
		{ m_dialogSortBtn3Item.EnableFilterBtn2(false); }

		if (!stringList_.TryGetValue(3, out btnString_3))
		{ m_dialogSortBtn3Item.EnableFilterBtn3(false); }




		//#>カレントボタンのハンドリング
		btn3ItemAction = () => { return; };
		// Lights the starting button and stores an undo closure for it. Example: sortValue_ 2
		// lights button 2 and sets filterBtn3Value to 2; the first click then turns button 2 off.
		if (sortValue_ == 1)
		{
			filterBtn3Value = 1;

			m_dialogSortBtn3Item.SetFilterBtn1SpriteOn(true);
			btn3ItemAction = () => { m_dialogSortBtn3Item.SetFilterBtn1SpriteOn(false); };
		}
		if (sortValue_ == 2)
		{
			filterBtn3Value = 2;

			m_dialogSortBtn3Item.SetFilterBtn2SpriteOn(true);
			btn3ItemAction = () => { m_dialogSortBtn3Item.SetFilterBtn2SpriteOn(false); };
		}
		if (sortValue_ == 3)
		{
			filterBtn3Value = 3;

			m_dialogSortBtn3Item.SetFilterBtn3SpriteOn(true);
			btn3ItemAction = () => { m_dialogSortBtn3Item.SetFilterBtn3SpriteOn(false); };
		}


		//#>＋イベントリスナ

		m_dialogSortBtn3Item.GetFilterBtn1EListener().onClick += (go) =>
		{
			// Turns off the previously lit button before lighting this one, so exactly one stays
			// lit. The undo is then rebound to this button.
			btn3ItemAction();
			m_dialogSortBtn3Item.SetFilterBtn1SpriteOn(true);


			filterBtn3Value = 1;
			btn3ItemAction = () => { m_dialogSortBtn3Item.SetFilterBtn1SpriteOn(false); };
		};

		m_dialogSortBtn3Item.GetFilterBtn2EListener().onClick += (go) =>
		{
			btn3ItemAction();
			m_dialogSortBtn3Item.SetFilterBtn2SpriteOn(true);

			filterBtn3Value = 2;
			btn3ItemAction = () => { m_dialogSortBtn3Item.SetFilterBtn2SpriteOn(false); };
		};

		m_dialogSortBtn3Item.GetFilterBtn3EListener().onClick += (go) =>
		{
			btn3ItemAction();
			m_dialogSortBtn3Item.SetFilterBtn3SpriteOn(true);

			filterBtn3Value = 3;
			btn3ItemAction = () => { m_dialogSortBtn3Item.SetFilterBtn3SpriteOn(false); };
		};

		return m_uiDialog;
	}
	#endregion


	#region >> Filter Btn 6
	/// <summary>
	/// Six-button counterpart of _makeDialogFilterBtn3. The dialog is created only while
	/// m_uiDialogBtn6 is null, and its close and OK buttons only play Out. The same dialog object
	/// is therefore reused by later calls and by inDialogFilterBtn6.
	/// </summary>
	private UIDialog _makeDialogFilterBtn6(int sortValue_, Dictionary<int, string> stringList_, string title_, string subTitle_, System.Action sortAction_)
	{
		filterBtn6Value = 1;


		if (m_uiDialogBtn6 == null)
		{
			m_uiDialogBtn6 = UIDialogManager.Create
			(
				UIDialog.Window.Middle,
				UIDialog.Icon.None,
				title_,
				"Prefab/UI/Dialog/DialogContM_FilterBtn6",
				UIDialog.Button.S_Ne_Po,
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 920),	//閉じる
				(obj) =>
				{
					m_uiDialogBtn6.Out((obj_2) => {
					});
				},
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919),	//OK
				(obj) =>
				{
					m_uiDialogBtn6.Out((obj_2) => {
						// OK runs sortAction_ after Out finishes, and the chosen slot is left in
						// filterBtn6Value.
						sortAction_();
					});
				},
				App.UI.Front,
				"Story"
			);
		}

		//#>初期化
		var m_dialogSortBtn6Item = m_uiDialogBtn6.ui.GetComponent<UIDialogSortBtn6Item>();


		//#>ソートボタンタイトル
		m_dialogSortBtn6Item.Label.text = subTitle_;


		//#:文言更新
		string btnString_1;
		// Sets texts for slots 1 to 6 that are present in stringList_. Slots without a key are
		// disabled further down.
		if (stringList_.TryGetValue(1, out btnString_1))
		{ m_dialogSortBtn6Item.SetFilterBtn1Text(stringList_[1]); }

		string btnString_2;
		if (stringList_.TryGetValue(2, out btnString_2))
		{ m_dialogSortBtn6Item.SetFilterBtn2Text(stringList_[2]); }

		string btnString_3;
		if (stringList_.TryGetValue(3, out btnString_3))
		{ m_dialogSortBtn6Item.SetFilterBtn3Text(stringList_[3]); }

		string btnString_4;
		if (stringList_.TryGetValue(4, out btnString_4))
		{ m_dialogSortBtn6Item.SetFilterBtn4Text(stringList_[4]); }

		string btnString_5;
		if (stringList_.TryGetValue(5, out btnString_5))
		{ m_dialogSortBtn6Item.SetFilterBtn5Text(stringList_[5]); }

		string btnString_6;
		if (stringList_.TryGetValue(6, out btnString_6))
		{ m_dialogSortBtn6Item.SetFilterBtn6Text(stringList_[6]); }




		if (!stringList_.TryGetValue(1, out btnString_1))
		{ m_dialogSortBtn6Item.EnableFilterBtn1(false); }

		if (!stringList_.TryGetValue(2, out btnString_2))
		{ m_dialogSortBtn6Item.EnableFilterBtn2(false); }

		if (!stringList_.TryGetValue(3, out btnString_3))
		{ m_dialogSortBtn6Item.EnableFilterBtn3(false); }

		if (!stringList_.TryGetValue(4, out btnString_4))
		{ m_dialogSortBtn6Item.EnableFilterBtn4(false); }

		if (!stringList_.TryGetValue(5, out btnString_5))
		{ m_dialogSortBtn6Item.EnableFilterBtn5(false); }

		if (!stringList_.TryGetValue(6, out btnString_6))
		{ m_dialogSortBtn6Item.EnableFilterBtn6(false); }




		// Starts as a no-op, so when sortValue_ is outside 1 to 6 the first click has nothing to
		// turn off.
		btn6ItemAction = () => { return; };
		if (sortValue_ == 1)
		{
			filterBtn6Value = 1;

			m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(true);
			btn6ItemAction = () => { m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false); };
		}
		if (sortValue_ == 2)
		{
			filterBtn6Value = 2;

			m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(true);
			btn6ItemAction = () => { m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false); };
		}
		if (sortValue_ == 3)
		{
			filterBtn6Value = 3;

			m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(true);
			btn6ItemAction = () => { m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false); };
		}
		if (sortValue_ == 4)
		{
			filterBtn6Value = 4;

			m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(true);
			btn6ItemAction = () => { m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(false); };
		}
		if (sortValue_ == 5)
		{
			filterBtn6Value = 5;
			m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(true);
			btn6ItemAction = () => { m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(false); };
		}
		if (sortValue_ == 6)
		{
			filterBtn6Value = 6;
			m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(true);
			btn6ItemAction = () => { m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(false); };
		}



		m_dialogSortBtn6Item.GetFilterBtn1EListener().onClick += (go) =>
		{
			// Same undo-then-light sequence as the 3-button dialog: the previous button's sprite
			// goes off before this one's goes on.
			btn6ItemAction();
			m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(true);


			filterBtn6Value = 1;
			btn6ItemAction = () => { m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false); };
		};

		m_dialogSortBtn6Item.GetFilterBtn2EListener().onClick += (go) =>
		{
			btn6ItemAction();
			m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(true);

			filterBtn6Value = 2;
			btn6ItemAction = () => { m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false); };
		};

		m_dialogSortBtn6Item.GetFilterBtn3EListener().onClick += (go) =>
		{
			btn6ItemAction();
			m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(true);

			filterBtn6Value = 3;
			btn6ItemAction = () => { m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false); };
		};

		m_dialogSortBtn6Item.GetFilterBtn4EListener().onClick += (go) =>
		{
			btn6ItemAction();
			m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(true);

			filterBtn6Value = 4;
			btn6ItemAction = () => { m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(false); };
		};

		m_dialogSortBtn6Item.GetFilterBtn5EListener().onClick += (go) =>
		{
			btn6ItemAction();
			m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(true);

			filterBtn6Value = 5;
			btn6ItemAction = () => { m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(false); };
		};

		m_dialogSortBtn6Item.GetFilterBtn6EListener().onClick += (go) =>
		{
			btn6ItemAction();
			m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(true);


			filterBtn6Value = 6;
			btn6ItemAction = () => { m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(false); };
		};

		return m_uiDialogBtn6;
	}
	#endregion

	#region >> dialog company

	private UIDialog m_dialogCompany = null;

	public void InCompany()
	{
		// The wide info dialog with the time-axis prefab is created on first use. Its close button
		// only plays Out, so the object stays, and later calls just play In again.
		if (m_dialogCompany == null)
		{
			m_dialogCompany = UIDialogManager.Create
			(
				UIDialog.Window.Wide,
				UIDialog.Icon.Info,
				SysString.GetStory(FixedStringAppStringStory.ID.St_CompanyFootstep),
				"Prefab/UI/Story/DialogContW_TimeAxis.prefab",
				UIDialog.Button.S_Mi,
				SysString.Close,
				(go) => { m_dialogCompany.Out(); },
				App.UI.Front,
				"Story"
			);
		}

		m_dialogCompany.In();
	}
	#endregion

	#region>InDialog###

	public void InDialogSortMain(int sortValue_, System.Action<int> sortAction_)
	{
		// Main sorting uses the 3-button dialog with FilterBtn6Main. sortAction_ later receives
		// the chosen slot number.
		var title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1275); //Mainstory
		var subtitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 924);     //sort_1

		inDialogFilterBtn3(sortValue_, FilterBtn6Main, title, subtitle, sortAction_);
	}

	public void InDialogSortMini(int sortValue_, System.Action<int> sortAction_)
	{
		// Mini, Back and Event open the shared 6-button dialog, each with its own table.
		var title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1287); //無料
		var subtitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 924);     //sort_1

		inDialogFilterBtn6(sortValue_, FilterBtn6Mini, title, subtitle, sortAction_);
	}

	public void InDialogSortBack(int sortValue_, System.Action<int> sortAction_)
	{
		var title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1282); //背景ストーリー
		var subtitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 924);     //sort_1

		inDialogFilterBtn6(sortValue_, FilterBtn6Back, title, subtitle, sortAction_);
	}

	public void InDialogSortEvent(int sortValue_, System.Action<int> sortAction_)
	{
		var title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1282);
		var subtitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 924);     //sort_1

		inDialogFilterBtn6(sortValue_, FilterBtn6Event, title, subtitle, sortAction_);
	}

	private void inDialogFilterBtn3(int sortValue_, Dictionary<int, FilterBtn6Class> stringList_, string title_, string subTitle_, System.Action<int> sortAction_)
	{
		// Reset first, so any sortValue_ other than 2 or 3 falls to slot 1 through the switch's
		// default case.
		m_filterBtn3nValue = 1;

		// The dialog is created and wired once: listeners are attached only inside this block, so
		// reopening adds no extra handlers. The title and the label text come from fixed string
		// IDs and are set only at creation.
		if (m_uiDialog == null)
		{
			var title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1275); //メインストーリー
			var subtitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 924);     //並び替え

			m_uiDialog = UIDialogManager.Create
			(
				UIDialog.Window.Small,
				UIDialog.Icon.None,
				title,
				"Prefab/UI/Dialog/DialogContS_FilterBtn3",
				UIDialog.Button.S_Ne_Po,
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 920),	//閉じる
				(obj) =>
				{
					m_uiDialog.Out((obj_2) => {
					});
				},
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919),	//OK
				(obj) =>
				{
					m_uiDialog.Out((obj_2) => {

						// Reads m_filterBtn3Action and m_filterBtn3nValue when OK's Out finishes.
						// It therefore uses the last chosen slot and the action stored by the
						// latest call.
						m_filterBtn3Action(m_filterBtn3nValue);
					});

				},
				App.UI.Front,
				"Story"
			);

			m_dialogSortBtn3Item = m_uiDialog.ui.GetComponent<UIDialogSortBtn3Item>();

			//#>ラベル
			m_dialogSortBtn3Item.Label.text = subtitle;



			//#>＋イベントリスナ
			m_dialogSortBtn3Item.GetFilterBtn1EListener().onClick += (go) =>
			{
				// Each listener records its slot and sets all three sprites explicitly, so exactly
				// one button is lit whatever the earlier state.
				m_filterBtn3nValue = 1;

				m_dialogSortBtn3Item.SetFilterBtn1SpriteOn(true);
				m_dialogSortBtn3Item.SetFilterBtn2SpriteOn(false);
				m_dialogSortBtn3Item.SetFilterBtn3SpriteOn(false);
			};

			m_dialogSortBtn3Item.GetFilterBtn2EListener().onClick += (go) =>
			{
				m_filterBtn3nValue = 2;

				m_dialogSortBtn3Item.SetFilterBtn1SpriteOn(false);
				m_dialogSortBtn3Item.SetFilterBtn2SpriteOn(true);
				m_dialogSortBtn3Item.SetFilterBtn3SpriteOn(false);
			};

			m_dialogSortBtn3Item.GetFilterBtn3EListener().onClick += (go) =>
			{
				m_filterBtn3nValue = 3;

				m_dialogSortBtn3Item.SetFilterBtn1SpriteOn(false);
				m_dialogSortBtn3Item.SetFilterBtn2SpriteOn(false);
				m_dialogSortBtn3Item.SetFilterBtn3SpriteOn(true);
			};

		} //if (m_uiDialog == null)

		// Replaced on every call. The OK callback, created once above, reaches the new action
		// through this field.
		m_filterBtn3Action = sortAction_;


		//#:文言更新
		FilterBtn6Class btnString_1;
		// Labels come from each entry's btnLabel. A missing slot keeps its old text and is
		// disabled below.
		if (stringList_.TryGetValue(1, out btnString_1))
		{ m_dialogSortBtn3Item.SetFilterBtn1Text(btnString_1.btnLabel); }

		FilterBtn6Class btnString_2;
		if (stringList_.TryGetValue(2, out btnString_2))
		{ m_dialogSortBtn3Item.SetFilterBtn2Text(btnString_2.btnLabel); }

		FilterBtn6Class btnString_3;
		if (stringList_.TryGetValue(3, out btnString_3))
		{ m_dialogSortBtn3Item.SetFilterBtn3Text(btnString_3.btnLabel); }

		// Enables the slots present in the table and disables the rest on every open, so a reused
		// dialog matches the current table.
		m_dialogSortBtn3Item.EnableFilterBtn1(stringList_.TryGetValue(1, out btnString_1) ? true : false);
		m_dialogSortBtn3Item.EnableFilterBtn2(stringList_.TryGetValue(2, out btnString_2) ? true : false);
		m_dialogSortBtn3Item.EnableFilterBtn3(stringList_.TryGetValue(3, out btnString_3) ? true : false);

		// Example: sortValue_ 3 sets m_filterBtn3nValue to 3 and lights button 3. A value of 0 or
		// 4 hits the default case, lights button 1 and keeps the value 1 from the reset.
		switch (sortValue_)
		{
			case 1:
			default:
				m_dialogSortBtn3Item.SetFilterBtn1SpriteOn(true);
				m_dialogSortBtn3Item.SetFilterBtn2SpriteOn(false);
				m_dialogSortBtn3Item.SetFilterBtn3SpriteOn(false);
				break;

			case 2:
				m_filterBtn3nValue = 2;
				m_dialogSortBtn3Item.SetFilterBtn1SpriteOn(false);
				m_dialogSortBtn3Item.SetFilterBtn2SpriteOn(true);
				m_dialogSortBtn3Item.SetFilterBtn3SpriteOn(false);
				break;

			case 3:
				m_filterBtn3nValue = 3;
				m_dialogSortBtn3Item.SetFilterBtn1SpriteOn(false);
				m_dialogSortBtn3Item.SetFilterBtn2SpriteOn(false);
				m_dialogSortBtn3Item.SetFilterBtn3SpriteOn(true);
				break;
		}


		// Plays the entry transition, with an empty completion callback, once all state above is
		// set.
		m_uiDialog.In(obj => { });
	}


	private void inDialogFilterBtn6(int sortValue_, Dictionary<int, FilterBtn6Class> stringList_, string title_, string subTitle_, System.Action<int> sortAction_)
	{
		// Reset to slot 1. A sortValue_ outside 1 to 6 matches no branch below, so the sprites lit
		// at the last open stay lit while the recorded value is 1.
		m_filterBtn6Value = 1;

		// Built once and shared with _makeDialogFilterBtn6. Listeners are wired only here, at
		// creation.
		if (m_uiDialogBtn6 == null)
		{
			m_uiDialogBtn6 = UIDialogManager.Create
			(
				UIDialog.Window.Middle,
				UIDialog.Icon.None,
				title_,
				"Prefab/UI/Dialog/DialogContM_FilterBtn6",
				UIDialog.Button.S_Ne_Po,
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 920),	//閉じる
				(obj) =>
				{
					m_uiDialogBtn6.Out((obj_2) => {
					});
				},
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919),	//OK
				(obj) =>
				{
					m_uiDialogBtn6.Out((obj_2) => {
						// Calls whatever m_filterBtn6Action holds when Out finishes, passing the
						// last chosen slot.
						m_filterBtn6Action(m_filterBtn6Value);

					});

				},
				App.UI.Front,
				"Story"
			);

			//#>初期化
			m_dialogSortBtn6Item = m_uiDialogBtn6.ui.GetComponent<UIDialogSortBtn6Item>();

			//#>＋イベントリスナ
			m_dialogSortBtn6Item.GetFilterBtn1EListener().onClick += (go) =>
			{
				// Each listener records its slot and writes all six sprites, so exactly one button
				// is lit.
				m_filterBtn6Value = 1;

				m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(true);
				m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(false);
			};
			m_dialogSortBtn6Item.GetFilterBtn2EListener().onClick += (go) =>
			{
				m_filterBtn6Value = 2;

				m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(true);
				m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(false);
			};
			m_dialogSortBtn6Item.GetFilterBtn3EListener().onClick += (go) =>
			{
				m_filterBtn6Value = 3;

				m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(true);
				m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(false);
			};
			m_dialogSortBtn6Item.GetFilterBtn4EListener().onClick += (go) =>
			{
				m_filterBtn6Value = 4;

				m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(true);
				m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(false);
			};
			m_dialogSortBtn6Item.GetFilterBtn5EListener().onClick += (go) =>
			{
				m_filterBtn6Value = 5;

				m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(true);
				m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(false);
			};
			m_dialogSortBtn6Item.GetFilterBtn6EListener().onClick += (go) =>
			{
				m_filterBtn6Value = 6;

				m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(false);
				m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(true);
			};

		} // if (m_uiDialogBtn6 == null)


		// Replaced on every call, so the OK callback built at creation sends the result to this
		// call's sortAction_.
		m_filterBtn6Action = sortAction_;

		//#>ダイアログ名
		m_uiDialogBtn6.title.label.text = title_;


		//#>ソートボタンタイトル
		m_dialogSortBtn6Item.Label.text = subTitle_;


		//#:文言更新
		FilterBtn6Class btnString_1;
		// Only slots present in the table get new text. For FilterBtn6Back, slot 3 keeps its old
		// text and is disabled below.
		if (stringList_.TryGetValue(1, out btnString_1))
		{ m_dialogSortBtn6Item.SetFilterBtn1Text(btnString_1.btnLabel); }

		FilterBtn6Class btnString_2;
		if (stringList_.TryGetValue(2, out btnString_2))
		{ m_dialogSortBtn6Item.SetFilterBtn2Text(btnString_2.btnLabel); }

		FilterBtn6Class btnString_3;
		if (stringList_.TryGetValue(3, out btnString_3))
		{ m_dialogSortBtn6Item.SetFilterBtn3Text(btnString_3.btnLabel); }

		FilterBtn6Class btnString_4;
		if (stringList_.TryGetValue(4, out btnString_4))
		{ m_dialogSortBtn6Item.SetFilterBtn4Text(btnString_4.btnLabel); }

		FilterBtn6Class btnString_5;
		if (stringList_.TryGetValue(5, out btnString_5))
		{ m_dialogSortBtn6Item.SetFilterBtn5Text(btnString_5.btnLabel); }

		FilterBtn6Class btnString_6;
		if (stringList_.TryGetValue(6, out btnString_6))
		{ m_dialogSortBtn6Item.SetFilterBtn6Text(btnString_6.btnLabel); }



		// With hideInactive off, the grid positions inactive children as well as active ones.
		// Reposition therefore places buttons by slot order, not only by the enabled buttons.
		m_dialogSortBtn6Item.grid.grid.hideInactive = false;

		// Enables exactly the slots present in the table. For example, Event enables 1 to 3 and
		// disables 4 to 6.
		m_dialogSortBtn6Item.EnableFilterBtn1(stringList_.TryGetValue(1, out btnString_1) ? true : false);
		m_dialogSortBtn6Item.EnableFilterBtn2(stringList_.TryGetValue(2, out btnString_2) ? true : false);
		m_dialogSortBtn6Item.EnableFilterBtn3(stringList_.TryGetValue(3, out btnString_3) ? true : false);
		m_dialogSortBtn6Item.EnableFilterBtn4(stringList_.TryGetValue(4, out btnString_4) ? true : false);
		m_dialogSortBtn6Item.EnableFilterBtn5(stringList_.TryGetValue(5, out btnString_5) ? true : false);
		m_dialogSortBtn6Item.EnableFilterBtn6(stringList_.TryGetValue(6, out btnString_6) ? true : false);

		// Runs after the enable calls, so the layout reflects the current button states.
		m_dialogSortBtn6Item.grid.grid.Reposition();

		//#>カレント
		if (sortValue_ == 1)
		{
			// For a sortValue_ from 1 to 6, the matching branch records the slot and writes all
			// six sprites. Only that button is then lit, even on a reused dialog.
			m_filterBtn6Value = 1;

			m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(true);
			m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(false);
		}
		if (sortValue_ == 2)
		{
			m_filterBtn6Value = 2;

			m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(true);
			m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(false);
		}
		if (sortValue_ == 3)
		{
			m_filterBtn6Value = 3;

			m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(true);
			m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(false);
		}
		if (sortValue_ == 4)
		{
			m_filterBtn6Value = 4;

			m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(true);
			m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(false);
		}
		if (sortValue_ == 5)
		{
			m_filterBtn6Value = 5;

			m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(true);
			m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(false);
		}
		if (sortValue_ == 6)
		{
			m_filterBtn6Value = 6;

			m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn4SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn5SpriteOn(false);
			m_dialogSortBtn6Item.SetFilterBtn6SpriteOn(true);
		}

		// Shown only after the table, texts, layout and selection are all applied.
		m_uiDialogBtn6.In(obj => { });
	}
	#endregion

	/// <summary>
	/// One filter button entry. btnValue is what CheckHideStory compares against, and null never
	/// hides. btnLabel is the button text, and btnDefault marks the slot that
	/// GetDefaultBtnStoryFilter returns.
	/// </summary>
	public class FilterBtn6Class
	{
		public int? btnValue;
		public string btnLabel;
		public bool btnDefault;
		public FilterBtn6Class(int? btnValue_, string btnLabel_, bool btnDefault_)
		{
			btnValue = btnValue_;
			btnLabel = btnLabel_;
			btnDefault = btnDefault_;
		}
	}

	/// <summary>
	/// None and Cross have no case in getFilterList, so they map to an empty table.
	/// </summary>
	public enum StoryFilterType
	{
		None = 0,
		Main,
		Cross,
		Event,
		Mini,
		Back
	}


	/// <summary>
	/// These initializers run when the component is constructed, so FixedStringManager.Instance and
	/// SysString are queried once then, and each instance holds its own tables. Keys are slots and
	/// need not be contiguous here: slot 3 is absent, slot 4 compares against btnValue 3, and slot
	/// 6, with a null value, is the default.
	/// </summary>
	public Dictionary<int, FilterBtn6Class> FilterBtn6Back = new Dictionary<int, FilterBtn6Class>
	{
		{ 1, new FilterBtn6Class(1, SysString.GetRarityName(1), defaultBtnFalse) },
		{ 2, new FilterBtn6Class(2, SysString.GetRarityName(2), defaultBtnFalse) },
		{ 4, new FilterBtn6Class(3, SysString.GetRarityName(3), defaultBtnFalse) },
		{ 5, new FilterBtn6Class(4, SysString.GetRarityName(4), defaultBtnFalse) },
		{ 6, new FilterBtn6Class(null, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 173), defaultBtnTrue) },
	};

	/// <summary>
	/// Event and Mini hold the same entries. Slots 1 and 2 compare against 2017 and 2018, and the
	/// default slot 3 has a null value, so selecting it hides nothing.
	/// </summary>
	public Dictionary<int, FilterBtn6Class> FilterBtn6Event = new Dictionary<int, FilterBtn6Class>
	{
		{ 1, new FilterBtn6Class(2017, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1285), defaultBtnFalse) },
		{ 2, new FilterBtn6Class(2018, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1286), defaultBtnFalse) },
		{ 3, new FilterBtn6Class(null, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 173), defaultBtnTrue) },
	};

	public Dictionary<int, FilterBtn6Class> FilterBtn6Mini = new Dictionary<int, FilterBtn6Class>
	{
		{ 1, new FilterBtn6Class(2017, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1285), defaultBtnFalse) },
		{ 2, new FilterBtn6Class(2018, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1286), defaultBtnFalse) },
		{ 3, new FilterBtn6Class(null, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 173), defaultBtnTrue) },
	};

	/// <summary>
	/// Each btnValue equals its key, and slot 1 is the default. Its three entries fill the 3-button
	/// dialog used by InDialogSortMain.
	/// </summary>
	public Dictionary<int, FilterBtn6Class> FilterBtn6Main = new Dictionary<int, FilterBtn6Class>
	{
		{ 1, new FilterBtn6Class(1, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1640), defaultBtnTrue) },
		{ 2, new FilterBtn6Class(2, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1641), defaultBtnFalse) },
		{ 3, new FilterBtn6Class(3, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Story, 1642), defaultBtnFalse) },
	};
}
