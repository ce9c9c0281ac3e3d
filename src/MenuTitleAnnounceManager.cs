/*
 * Shows a dialog announcing a newly obtained title and its first reward item, using the title id
 * read from the user's my-page announce data when the component wakes. When that id is null, every
 * public method does nothing except Announce, which just runs its close callback. Otherwise
 * callers run Download and LoadString first, because setInfo loads the reward icon under the same
 * tag and reads strings from the loaded categories; UnLoadString releases them afterward. Pressing
 * a dialog button sends the announce-down request, and on success the dialog plays out before the
 * chosen callback runs.
 */
using Comm.Core.Api.GenericObjects.Others;
using System;
using System.Collections;
using UnityEngine;

/// <summary>新規称号獲得アナウンスのまとめ.</summary>
public class MenuTitleAnnounceManager : MonoBehaviour
{
	private UIDialog m_dialog;
	/// <summary>
	/// Read once in Awake; null means there is nothing to announce.
	/// </summary>
	private int? m_getTitleId;

	/// <summary>
	/// Loaded and unloaded as one set; it includes the D_Title, Dialog and Mypage categories read
	/// by setInfo and the dialog builders.
	/// </summary>
	private static FixedStringAppCategory.ID[] StringCategory =
	{
		FixedStringAppCategory.ID.D_Title,
		FixedStringAppCategory.ID.D_Music,
		FixedStringAppCategory.ID.Dialog,
		FixedStringAppCategory.ID.Mypage,
		FixedStringAppCategory.ID.Event,
		FixedStringAppCategory.ID.D_Event,
	};

	private static MenuTitleAnnounceManager m_instance;
	public static MenuTitleAnnounceManager Instance { get { return m_instance; } }

	private void Awake()
	{
		if (m_instance != null)
		{
			m_instance = null;
		}

		// The most recently woken instance becomes Instance and replaces any earlier one.
		m_instance = this;

		if(SysUser.Instance.u_mypage_announce == null)
		{
			m_getTitleId = null;
		}
		else
		{
			m_getTitleId = SysUser.Instance.u_mypage_announce.last_get_title_id;
		}
	}

	/// <summary>Title画面に入る時にダウンロードしとく.</summary>
	public void Download(string tagName_)
	{
		if(isGetTitle() == false)
		{
			return;
		}

		var tTitle = SysMaster.GetTitleObject(m_getTitleId.Value);
		// Only the first reward item is used, so the title needs at least one entry here or the
		// index throws.
		var itemData = tTitle.reward.item_event_info[0];
		AppResourceManager.Download(SysPath.GetIcon(itemData.type, itemData.option_id), tagName_);
	}

	public IEnumerator LoadString()
	{
		if (isGetTitle() == false)
		{
			yield break;
		}

		// Forwards each step of the category load so the caller's coroutine waits until every
		// category is ready.
		var stringLoad = SysString.LoadCategory(StringCategory);
		while (stringLoad.MoveNext())
		{
			yield return stringLoad.Current;
		}

		yield return true;
	}

	public void UnLoadString()
	{
		if (isGetTitle() == false)
		{
			return;
		}

		SysString.UnloadCategory(StringCategory);
	}

	/// <summary>アナウンス開始.</summary>
	public void Announce(System.Action close_, string tagName_)
	{
		announce(close_, null, tagName_);
	}

	public void Announce(System.Action close_, System.Action move_, string tagName_)
	{
		announce(close_, move_, tagName_);
	}

	private void announce(System.Action close_, System.Action move_, string tagName_)
	{
		if (isGetTitle() == false)
		{
			// With nothing to announce, the close callback fires at once, so callers can chain on
			// it in both cases.
			close_.Invoke();
			return;
		}

		if (move_ == null)
		{
			// Without move_, the dialog gets only the close button; with move_, a second button
			// runs it.
			m_dialog = createAchiveTitleDialog(close_, tagName_);
		}
		else
		{
			m_dialog = createAchiveTitleDialog(close_, move_, tagName_);
		}

		setInfo(m_dialog, m_getTitleId, tagName_);
		m_dialog.In();
	}

	/// <summary>ダイアログの情報セット.</summary>
	private void setInfo(UIDialog dialog_, int? titleId_, string tagName_)
	{
		var tTitle = SysMaster.GetTitleObject(titleId_.Value);
		var itemData = tTitle.reward.item_event_info[0];
		var dialogLabel = dialog_.ui.GetComponent<UIDialogRewardItem>();

		var description = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Title, tTitle.title_name_id);
		dialogLabel.label.text = string.Format(
			PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 2320),
			description
		);
		dialogLabel.labelItem.text = MenuTitleListData.Reward.GetRewardName(itemData.type, itemData.option_id, itemData.num);
		// The icon is loaded under the tag Download used, so that download should have finished
		// first.
		dialogLabel.textureItem.mainTexture = tTitle.reward != null ? MenuTitleListData.Reward.GetIcon(itemData.type, itemData.option_id, tagName_) : null;
	}

	private void announceDown(System.Action close_)
	{
		// On a non-OK status the callback runs at once and the dialog is not played out; on OK it
		// runs after Out completes.
		SysRequestAnnounce.Down((statusCode_ =>
		{
			if (statusCode_ != Comm.Api.enStatusCode.OK)
			{
				close_.Invoke();
				return;
			}

			m_dialog.Out(_ =>
			{
				close_.Invoke();
			});
		}
		));
	}

	private UIDialog createAchiveTitleDialog(System.Action ok_, string tagName_)
	{
		return UIDialogManager.Create(
			window_: UIDialog.Window.Middle,
			icon_: UIDialog.Icon.Reward,
			title_: PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 2143),
			path_: "Prefab/UI/Dialog/DialogContM_Reward_Msg",
			buttonType_: UIDialog.Button.S_Mi,
			labelYes_: SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			yes_: (GameObject obj) => {
				announceDown(ok_);
			},
			layer_: App.UI.Front,
			tagName_: tagName_
		);
	}

	private UIDialog createAchiveTitleDialog(System.Action ok_, System.Action move_, string tagName_)
	{
		return UIDialogManager.Create(
			window_: UIDialog.Window.Middle,
			icon_: UIDialog.Icon.Reward,
			title_: PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 2143),
			path_: "Prefab/UI/Dialog/DialogContM_Reward_Msg",
			buttonType_: UIDialog.Button.S_Mi_Po,
			labelYes_: SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			yes_: (GameObject obj) => {
				// Both buttons go through announceDown, so the server request is sent before
				// either callback runs.
				announceDown(ok_);
			},
			labelNo_: PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 2144),
			no_: (GameObject obj) => {
				announceDown(move_);
			},
			layer_: App.UI.Front,
			tagName_: tagName_
		);
	}

	private bool isGetTitle()
	{
		return m_getTitleId != null;
	}
}
