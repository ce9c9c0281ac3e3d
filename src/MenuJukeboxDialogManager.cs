/*
 * Builds five jukebox dialogs on first request with UIDialogManager.Create, caches each UIDialog
 * and its content component in fields, and on later calls only refreshes the content and plays In
 * again. Button handlers are bound once, when a dialog is created. Callbacks that must change per
 * call are therefore kept in fields (m_registerAction, m_downloadAction, m_downloadCancelAction),
 * and each call overwrites them. The filter dialog keeps an uncommitted choice in
 * m_filterBtn6Value and copies it into MenuJukeboxDataManager.FilterBtn6Value only from its second
 * button. m_btn6ItemAction always holds the step that switches off whichever filter button is
 * currently lit.
 */
using System;
using PrideRia;
using UnityEngine;

public class MenuJukeboxDialogManager : MonoSingleton<MenuJukeboxDialogManager>
{
	public void InDialogMusicFilter(Action setMusicItem = null, Action changeLabel = null)
	{
		if (null == this.m_appDialogMusicFilter)
		{
			// Handlers are created once, so setMusicItem and changeLabel inside them come from the
			// call that built the dialog; later calls' arguments reach only the sync block further
			// down.
			this.m_appDialogMusicFilter = UIDialogManager.Create(UIDialog.Window.Middle, UIDialog.Icon.None, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Jukebox, 2052), "Prefab/UI/Dialog/DialogContM_FilterBtn6.prefab", UIDialog.Button.S_Ne_Po, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 920), delegate(GameObject obj)
			{
				// First button: closes the dialog, switches off the lit button, and drops the
				// uncommitted choice by reloading the stored value.
				this.m_appDialogMusicFilter.Out(delegate(GameObject obj_2)
				{
					this.m_btn6ItemAction();
					this.m_filterBtn6Value = MonoSingleton<MenuJukeboxDataManager>.Instance.FilterBtn6Value;
				}, null);
			}, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919), delegate(GameObject obj)
			{
				this.m_appDialogMusicFilter.Out(delegate(GameObject obj_2)
				{
					// Second button commits the choice, then runs the refresh callbacks so the
					// list and label follow the new filter.
					MonoSingleton<MenuJukeboxDataManager>.Instance.FilterBtn6Value = this.m_filterBtn6Value;
					if (setMusicItem != null)
					{
						setMusicItem();
					}
					if (changeLabel != null)
					{
						changeLabel();
					}
				}, null);
			}, App.UI.Front, "Jukebox");
			this.m_appDialogMusicFilter.name = "DialogMusicFilter";
			this.m_dialogSortBtn6Item = this.m_appDialogMusicFilter.ui.GetComponent<UIDialogSortBtn6Item>();
			this.m_dialogSortBtn6Item.SetFilterBtn1Text(AppScene<AppSceneMenuJukebox>.Instance.StringData.Filter.FilterVocal);
			this.m_dialogSortBtn6Item.SetFilterBtn2Text(AppScene<AppSceneMenuJukebox>.Instance.StringData.Filter.FilterBgm);
			this.m_dialogSortBtn6Item.SetFilterBtn3Text(AppScene<AppSceneMenuJukebox>.Instance.StringData.Filter.FilterAll);
			this.m_dialogSortBtn6Item.EnableFilterBtn4(false);
			this.m_dialogSortBtn6Item.EnableFilterBtn5(false);
			this.m_dialogSortBtn6Item.EnableFilterBtn6(false);
			// Starts as a no-op so the first click can call it before any button has been lit.
			this.m_btn6ItemAction = delegate()
			{
			};
			UIEventListener filterBtn1EListener = this.m_dialogSortBtn6Item.GetFilterBtn1EListener();
			// Delegate.Combine appends to any existing onClick. Each click runs the previous undo,
			// lights this button, records the choice and stores its own undo. Example: button 2
			// lit, button 1 clicked, so button 2 goes off, button 1 goes on, and m_filterBtn6Value
			// becomes 1.
			filterBtn1EListener.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(filterBtn1EListener.onClick, new UIEventListener.VoidDelegate(delegate(GameObject go)
			{
				this.m_btn6ItemAction();
				this.m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(true);
				this.m_filterBtn6Value = 1;
				this.m_btn6ItemAction = delegate()
				{
					this.m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false);
				};
			}));
			UIEventListener filterBtn2EListener = this.m_dialogSortBtn6Item.GetFilterBtn2EListener();
			filterBtn2EListener.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(filterBtn2EListener.onClick, new UIEventListener.VoidDelegate(delegate(GameObject go)
			{
				this.m_btn6ItemAction();
				this.m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(true);
				this.m_filterBtn6Value = 2;
				this.m_btn6ItemAction = delegate()
				{
					this.m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false);
				};
			}));
			UIEventListener filterBtn3EListener = this.m_dialogSortBtn6Item.GetFilterBtn3EListener();
			filterBtn3EListener.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(filterBtn3EListener.onClick, new UIEventListener.VoidDelegate(delegate(GameObject go)
			{
				this.m_btn6ItemAction();
				this.m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(true);
				// Button 3 maps to 0, which SetMusicItem treats as "no type filter", so every
				// music is listed.
				this.m_filterBtn6Value = 0;
				this.m_btn6ItemAction = delegate()
				{
					this.m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false);
				};
			}));
		}
		// Runs on every open and lights the button matching the stored value (1, 2 or 0). Any
		// other value lights nothing and leaves m_btn6ItemAction unchanged.
		if (1 == MonoSingleton<MenuJukeboxDataManager>.Instance.FilterBtn6Value)
		{
			if (changeLabel != null)
			{
				changeLabel();
			}
			this.m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(true);
			this.m_btn6ItemAction = delegate()
			{
				this.m_dialogSortBtn6Item.SetFilterBtn1SpriteOn(false);
			};
		}
		if (2 == MonoSingleton<MenuJukeboxDataManager>.Instance.FilterBtn6Value)
		{
			if (changeLabel != null)
			{
				changeLabel();
			}
			this.m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(true);
			this.m_btn6ItemAction = delegate()
			{
				this.m_dialogSortBtn6Item.SetFilterBtn2SpriteOn(false);
			};
		}
		if (0 == MonoSingleton<MenuJukeboxDataManager>.Instance.FilterBtn6Value)
		{
			if (changeLabel != null)
			{
				changeLabel();
			}
			this.m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(true);
			this.m_btn6ItemAction = delegate()
			{
				this.m_dialogSortBtn6Item.SetFilterBtn3SpriteOn(false);
			};
		}
		this.m_dialogSortBtn6Item.Label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 924);
		this.m_appDialogMusicFilter.gameObject.SetActive(false);
		// Plays the In animation on the deactivated dialog; the same SetActive(false) then In
		// order is used by each dialog here.
		this.m_appDialogMusicFilter.In(null, null);
	}

	public void InDialogMusicInfo(int musicId, int musicDetailId)
	{
		if (null == this.m_appDialogMusicInfo)
		{
			this.m_appDialogMusicInfo = UIDialogManager.Create(UIDialog.Window.Wide, UIDialog.Icon.None, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Jukebox, 2047), "Prefab/UI/Menu/DialogContW_MusicInfo.prefab", UIDialog.Button.L_Mi, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), delegate(GameObject obj)
			{
				this.m_appDialogMusicInfo.Out(null, null);
			}, App.UI.Front, "Jukebox");
			this.m_appDialogMusicInfo.name = "DialogMusicInfo";
			this.m_dialogContWMusicInfoMain = this.m_appDialogMusicInfo.ui.GetComponent<DialogContWMusicInfoMain>();
		}
		this.m_appDialogMusicInfo.gameObject.SetActive(false);
		// Content is reloaded on every call, so one cached dialog serves any music.
		this.m_dialogContWMusicInfoMain.SetTexture(musicId);
		this.m_dialogContWMusicInfoMain.SetLabel(musicDetailId);
		this.m_dialogContWMusicInfoMain.Refresh();
		this.m_appDialogMusicInfo.In(null, null);
	}

	public void InDialogMusicDownload(int musicId_, Action<int, Action<bool>> onDownloadAction, Action onDownloadCancelAction, Action<int> onSoundPlayAction)
	{
		if (null == this.m_appDialogMusicDownload)
		{
			// Created on App.UI.Overlay, unlike the other dialogs here, which use Front or Fore.
			this.m_appDialogMusicDownload = UIDialogManager.Create(UIDialog.Window.Middle, UIDialog.Icon.None, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Jukebox, 2050), "Prefab/UI/Dialog/DialogContM_Text.prefab", UIDialog.Button.L_Ne_Po, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 920), delegate(GameObject obj)
			{
				this.m_appDialogMusicDownload.Out(delegate(GameObject obj_2)
				{
					if (this.m_downloadCancelAction != null)
					{
						this.m_downloadCancelAction();
					}
				}, null);
			}, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919), delegate(GameObject obj)
			{
				// Second button does not close the dialog. It only runs m_downloadAction, and the
				// dialog closes once the download reports back.
				if (this.m_downloadAction != null)
				{
					this.m_downloadAction();
				}
			}, App.UI.Overlay, "Jukebox");
			this.m_appDialogMusicDownload.name = "DialogMusicDownload";
		}
		this.m_appDialogMusicDownload.gameObject.SetActive(false);
		// Rebuilt on every call so it captures this call's musicId_ and callbacks. The completion
		// callback closes the dialog and calls onSoundPlayAction only when isError is false.
		this.m_downloadAction = delegate()
		{
			onDownloadAction(musicId_, delegate(bool isError)
			{
				this.m_appDialogMusicDownload.Out(delegate(GameObject obj_2)
				{
					if (!isError)
					{
						onSoundPlayAction(musicId_);
					}
				}, null);
			});
		};
		this.m_downloadCancelAction = onDownloadCancelAction;
		// The message is the format string 2051 with the music's display name inserted as {0}.
		this.m_appDialogMusicDownload.ui.GetComponent<UIDialogText>().label.text = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Jukebox, 2051), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Music, SysMaster.GetMusicObject(musicId_).music_name_id));
		this.m_appDialogMusicDownload.In(null, null);
	}

	public void InDialogSetMusic(Action onSetMarkAction)
	{
		if (null == this.m_appDialogSetMusic)
		{
			// onSetMarkAction is captured by the second button's handler from the call that
			// creates the dialog.
			this.m_appDialogSetMusic = UIDialogManager.Create(UIDialog.Window.Large, UIDialog.Icon.None, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Jukebox, 2048), "Prefab/UI/Menu/DialogContL_SetMusic.prefab", UIDialog.Button.L_Ne_Po, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 920), delegate(GameObject obj)
			{
				this.m_appDialogSetMusic.Out(delegate(GameObject obj_2)
				{
					// First button discards edits by re-initialising local data; the second saves
					// them with SetLocalData before running onSetMarkAction.
					MonoSingleton<MenuJukeboxDataManager>.Instance.InitLocalData();
				}, null);
			}, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 2045), delegate(GameObject obj)
			{
				this.m_appDialogSetMusic.Out(delegate(GameObject obj_2)
				{
					MonoSingleton<MenuJukeboxDataManager>.Instance.SetLocalData();
					onSetMarkAction();
				}, null);
			}, App.UI.Front, "Jukebox");
			this.m_appDialogSetMusic.name = "DialogSetMusic";
			this.m_dialogContLSetMusicMain = this.m_appDialogSetMusic.ui.GetComponent<DialogContLSetMusicMain>();
			// OnAwake runs once per dialog instance, while SetJacket below runs on every open.
			this.m_dialogContLSetMusicMain.OnAwake();
		}
		this.m_dialogContLSetMusicMain.SetJacket();
		this.m_appDialogSetMusic.gameObject.SetActive(false);
		this.m_appDialogSetMusic.In(null, null);
	}

	public void InDialogMusicListScroll(Action<int> onRegisterAction)
	{
		if (null == this.m_appDialogMusicListScroll)
		{
			this.m_appDialogMusicListScroll = UIDialogManager.Create(UIDialog.Window.Wide, UIDialog.Icon.None, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Jukebox, 2049), "Prefab/UI/Menu/DialogContW_MusicList_Scroll.prefab", UIDialog.Button.L_Ne_Po, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 920), delegate(GameObject obj)
			{
				// Both buttons call RustStop before closing the dialog.
				MonoSingleton<MenuJukeboxSoundManager>.Instance.RustStop();
				this.m_appDialogMusicListScroll.Out(delegate(GameObject obj_2)
				{
				}, null);
			}, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 2046), delegate(GameObject obj)
			{
				MonoSingleton<MenuJukeboxSoundManager>.Instance.RustStop();
				this.m_appDialogMusicListScroll.Out(delegate(GameObject obj_2)
				{
					// Registers the music currently selected in the scroll content;
					// m_registerAction is read at close time, so it is the callback from the
					// latest call.
					this.m_registerAction(this.m_dialogContWMusicListScrollMain.CurrentMusicId);
				}, null);
			}, App.UI.Fore, "Jukebox");
			this.m_appDialogMusicListScroll.name = "DialogMusicListScroll";
			UIDialogButton _musicListRegistButton = this.m_appDialogMusicListScroll.button.GetComponent<UIDialogButton>();
			// The right button starts disabled. The content enables it via onShowTouch and
			// disables it via onHideTouch.
			_musicListRegistButton.EnableRight(false);
			Action onShowTouch = delegate()
			{
				_musicListRegistButton.EnableRight(true);
			};
			Action onHideTouch = delegate()
			{
				_musicListRegistButton.EnableRight(false);
			};
			this.m_dialogContWMusicListScrollMain = this.m_appDialogMusicListScroll.ui.GetComponent<DialogContWMusicListScrollMain>();
			this.m_dialogContWMusicListScrollMain.OnAwake(onShowTouch, onHideTouch);
		}
		else
		{
			// Only on reopen: the content re-applies the filter instead of running OnAwake again.
			this.m_dialogContWMusicListScrollMain.OnFilter();
		}
		this.m_registerAction = onRegisterAction;
		this.m_appDialogMusicListScroll.gameObject.SetActive(false);
		this.m_appDialogMusicListScroll.In(null, null);
	}

	private UIDialog m_appDialogMusicFilter;

	private UIDialog m_appDialogMusicInfo;

	private UIDialog m_appDialogMusicDownload;

	private UIDialog m_appDialogSetMusic;

	private UIDialog m_appDialogMusicListScroll;

	private DialogContWMusicInfoMain m_dialogContWMusicInfoMain;

	private DialogContWMusicListScrollMain m_dialogContWMusicListScrollMain;

	private DialogContLSetMusicMain m_dialogContLSetMusicMain;

	private UIDialogSortBtn6Item m_dialogSortBtn6Item;

	private Action<int> m_registerAction;

	private Action m_downloadAction;

	private Action m_downloadCancelAction;

	/// <summary>
	/// Undo for the currently lit filter button; the filter dialog calls it before lighting another
	/// button.
	/// </summary>
	private Action m_btn6ItemAction;

	/// <summary>
	/// Uncommitted filter choice: 1 and 2 for buttons 1 and 2, 0 for button 3.
	/// </summary>
	private int m_filterBtn6Value;
}
