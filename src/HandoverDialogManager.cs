/*
 * Owns the dialogs of the handover screens as a singleton, creating each one lazily on first use
 * and reusing it afterwards. Because the instances are shared, each call replaces the title, text
 * and callbacks left by the previous one. Close callbacks run through FinishOut, which every In
 * method reassigns. SimpleDialogNePoOut lets a caller close the yes/no dialog with its own
 * callback.
 */
using System;
using UnityEngine;

public class HandoverDialogManager : MonoSingleton<HandoverDialogManager>
{
	private const int FirstRewardDiamondNum = 5;

	private UIDialogSimple m_dialogSimpleNePo;

	private UIDialogSimple m_dialogSimpleMi;

	private UIDialog m_dialog;

	private UIDialog m_dialogWebView;

	private Action m_okDel;

	public void InWebViewTwitter(Action finishDel)
	{
		if (this.m_dialogWebView == null)
		{
			this.m_dialogWebView = UIDialogManager.CreateWebView(null, 15, "Handover", string.Empty);
		}
		// The back-button handler is registered only when a web view manager exists; without one
		// the dialog opens with no hook that hides the web view or runs finishDel.
		if (AppWebViewManager.Instance != null)
		{
			Action<ulong, string, object> onBackButtonCallback = delegate(ulong id, string type, object param)
			{
				AppWebViewManager.WebViewHide();
				// Hides the native web view first, then runs finishDel from the dialog's out
				// callback.
				this.m_dialogWebView.Out(delegate(GameObject obj)
				{
					if (finishDel != null)
					{
						finishDel();
					}
				}, null);
			};
			AppWebViewManager.SetOnPressCallBack(onBackButtonCallback);
		}
		this.m_dialogWebView.In(null, null);
	}

	public void InFinishBackUp(Action finishDel)
	{
		this.inSimpleMi(SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Dialog_Title03), SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Dialog_Text01), finishDel);
	}

	public void InCancel(Action finishDel)
	{
		this.inSimpleMi(SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Dialog_Title04), SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Dialog_Text02), finishDel);
	}

	public void InFinishPublication(string before, string after, Action finishDel)
	{
		if (this.m_dialog == null)
		{
			// The close button only animates the dialog out; finishDel reaches the caller through
			// FinishOut, which is reassigned on each call.
			this.m_dialog = UIDialogManager.Create(UIDialog.Window.Large, UIDialog.Icon.Info, SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Dialog_Title08), "Prefab/UI/Dialog/DialogContL_Text.prefab", UIDialog.Button.L_Mi, SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close), delegate(GameObject go)
			{
				this.m_dialog.Out(null, null);
			}, App.UI.Front, "Handover");
		}
		this.m_dialog.FinishOut = delegate()
		{
			if (finishDel != null)
			{
				finishDel();
			}
		};
		string handover = SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Dialog_Text05);
		UILabel label = this.m_dialog.ui.GetComponent<UIDialogText>().label;
		// The format string receives the old code as its first argument and the new code as its
		// second.
		label.text = string.Format(handover, before, after);
		this.m_dialog.In(null, null);
	}

	public void InFinishCopy(string clipboardText, string dialogText, Action finishDel = null)
	{
		// The clipboard is written before the dialog opens, so the copy does not depend on the
		// dialog being dismissed.
		PluginManager.ClipboardCopy(clipboardText);
		this.inSimpleMi(SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Dialog_Title06), dialogText, finishDel);
	}

	public void InConfirm(Action finishDel, Action okDel)
	{
		this.inSimpleNePo(SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Dialog_Title07), SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Dialog_Text04), finishDel, okDel);
	}

	private void inSimpleMi(string titleText, string uiText, Action finishDel)
	{
		if (this.m_dialogSimpleMi == null)
		{
			this.m_dialogSimpleMi = UIDialogManager.CreateSimple_Mi(UIDialog.Icon.Info, string.Empty, string.Empty, UIDialogManagerBase.GetButtonLabel(UIDialog.ButtonLabel.Close), delegate(GameObject obj)
			{
				this.m_dialogSimpleMi.Out(null, null);
			}, App.UI.Front, "Handover");
		}
		// Title and text are set on every call because one dialog serves the backup, cancel and
		// copy messages.
		this.m_dialogSimpleMi.title.label.text = titleText;
		this.m_dialogSimpleMi.Text = uiText;
		this.m_dialogSimpleMi.FinishOut = delegate()
		{
			if (finishDel != null)
			{
				finishDel();
			}
		};
		this.m_dialogSimpleMi.In(null, null);
	}

	private void inSimpleNePo(string titleText, string uiText, Action finishDel, Action okDel)
	{
		if (this.m_dialogSimpleNePo == null)
		{
			// The dialog is built once; the Yes handler runs the okDel stored by the latest call,
			// and Yes does not close the dialog itself.
			this.m_dialogSimpleNePo = UIDialogManager.CreateSimple_Ne_Po(UIDialog.Icon.Caution, string.Empty, string.Empty, SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_No), delegate(GameObject obj)
			{
				this.m_dialogSimpleNePo.Out(null, null);
			}, SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Yes), delegate(GameObject obj)
			{
				if (this.m_okDel != null)
				{
					this.m_okDel();
				}
			}, App.UI.Front, "Handover");
		}
		this.m_okDel = okDel;
		this.m_dialogSimpleNePo.title.label.text = titleText;
		this.m_dialogSimpleNePo.Text = uiText;
		this.m_dialogSimpleNePo.FinishOut = delegate()
		{
			if (finishDel != null)
			{
				finishDel();
			}
		};
		this.m_dialogSimpleNePo.In(null, null);
	}

	/// <summary>
	/// Needs inSimpleNePo to have run at least once, since that is where the yes/no dialog is
	/// created.
	/// </summary>
	public void SimpleDialogNePoOut(GameObjectDelegate del)
	{
		this.m_dialogSimpleNePo.Out(del, null);
	}
}
