/*
 * Runs the transfer-code tab of the handover screen. Init shows the public user id and the current
 * transfer code and wires the copy, reissue and send-mail buttons. Reissue goes through a yes/no
 * confirmation in HandoverDialogManager and then a publication request. On success the
 * confirmation closes and a result dialog shows the old code beside the new one, and the label
 * changes only when that dialog closes. In, On, Off and Out each stop the animator before playing
 * their clip.
 */
using System;
using UnityEngine;

public class HandoverCodeIssue : MonoBehaviour
{
	[SerializeField]
	private BoxCollider m_btnCopy;

	[SerializeField]
	private BoxCollider m_btnReissue;

	[SerializeField]
	private BoxCollider m_btnSendMail;

	[SerializeField]
	private UILabel m_labelUserID;

	[SerializeField]
	private UILabel m_labelCode;

	[SerializeField]
	private Animator m_animeMain;

	private AnimatorHelper m_anime;

	/// <summary>
	/// Code currently on screen, kept so that the result dialog after a reissue can show it as the
	/// old code.
	/// </summary>
	private string m_tempNum;

	/// <summary>
	/// Built on the first AlreadyFlagged response and reused for later ones.
	/// </summary>
	private UIDialogSimple m_errorDialog;

	public void Init()
	{
		this.m_anime = AnimatorHelper.Get(this.m_animeMain);
		uint num = SysUser.Instance.public_id;
		this.m_labelUserID.text = num + string.Empty;
		string transfer_code = SysUser.Instance.transfer_code;
		// Appending string.Empty turns a null transfer_code into an empty label instead of null.
		this.setCode(transfer_code + string.Empty);
		UIEventListener uieventListener = AppClickSoundEventClick.Get(this.m_btnCopy.gameObject);
		uieventListener.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(uieventListener.onClick, new UIEventListener.VoidDelegate(delegate(GameObject go)
		{
			this.onCopy();
		}));
		UIEventListener uieventListener2 = AppClickSoundEventClick.Get(this.m_btnReissue.gameObject);
		uieventListener2.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(uieventListener2.onClick, new UIEventListener.VoidDelegate(delegate(GameObject go)
		{
			this.onReissue();
		}));
		UIEventListener uieventListener3 = AppClickSoundEventClick.Get(this.m_btnSendMail.gameObject);
		uieventListener3.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(uieventListener3.onClick, new UIEventListener.VoidDelegate(delegate(GameObject go)
		{
			this.onSendMail();
		}));
	}

	public void In(GameObjectDelegate finishDel = null)
	{
		// Input is blocked while the In clip plays and unblocked in the finish callback, before
		// the caller's delegate runs.
		AppUICollider.On();
		GameObjectDelegate finishDelegate = delegate(GameObject go)
		{
			AppUICollider.Off();
			if (finishDel != null)
			{
				finishDel(go);
			}
		};
		this.m_anime.Stop();
		this.m_anime.Play("In", finishDelegate, null);
	}

	public void On(GameObjectDelegate finishDelegate = null)
	{
		this.m_anime.Stop();
		this.m_anime.Play("On", finishDelegate, null);
	}

	public void Off(GameObjectDelegate finishDelegate = null)
	{
		this.m_anime.Stop();
		this.m_anime.Play("Off", finishDelegate, null);
	}

	public void Out(GameObjectDelegate finishDel = null)
	{
		// Unlike In, this turns the collider blocker on and leaves it on; the caller's follow-up
		// runs after the Out clip.
		AppUICollider.On();
		GameObjectDelegate finishDelegate = delegate(GameObject go)
		{
			if (finishDel != null)
			{
				finishDel(go);
			}
		};
		this.m_anime.Stop();
		this.m_anime.Play("Out", finishDelegate, null);
	}

	private void setCode(string code)
	{
		this.m_labelCode.text = code;
		this.m_tempNum = code;
	}

	private void onCopy()
	{
		string finishHandover = SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Copy_Text01);
		string finishHandover2 = SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Dialog_Text06);
		// Both format strings get the user id as the first argument and the code as the second;
		// the first text goes to the clipboard and the second into the dialog.
		string text = string.Format(finishHandover, this.m_labelUserID.text, this.m_labelCode.text);
		string text2 = string.Format(finishHandover2, this.m_labelUserID.text, this.m_labelCode.text);
		MonoSingleton<HandoverDialogManager>.Instance.InFinishCopy(text, text2, null);
	}

	private void onReissue()
	{
		// No closes the confirmation with no further action; Yes sends the request and keeps the
		// dialog open until inConfirm or inError closes it.
		MonoSingleton<HandoverDialogManager>.Instance.InConfirm(null, delegate
		{
			this.request(delegate
			{
				this.inConfirm();
			});
		});
	}

	private void request(Action requestOK)
	{
		// OK runs requestOK, AlreadyFlagged shows the local error dialog, and any other status
		// opens the general network error dialog without closing the confirmation.
		SysRequestHandover.Publication(delegate(Comm.Api.enStatusCode statusCode)
		{
			if (statusCode != Comm.Api.enStatusCode.OK)
			{
				if (statusCode != Comm.Api.enStatusCode.AlreadyFlagged)
				{
					DialogNetworkError.OpenTop(statusCode);
				}
				else
				{
					this.inError();
				}
			}
			else
			{
				requestOK();
			}
		});
	}

	private void inConfirm()
	{
		GameObjectDelegate finishDel = delegate(GameObject go)
		{
			// Read only after a successful request has closed the confirmation, while m_tempNum
			// still holds the old code until setCode runs.
			string text = SysUser.Instance.transfer_code;
			MonoSingleton<HandoverDialogManager>.Instance.InFinishPublication(this.m_tempNum, text, delegate
			{
				this.setCode(text);
			});
		};
		// The confirmation dialog is closed first, and the result dialog opens from its close
		// callback.
		MonoSingleton<HandoverDialogManager>.Instance.SimpleDialogNePoOut(finishDel);
	}

	private void inError()
	{
		GameObjectDelegate finishDel = delegate(GameObject go)
		{
			if (null == this.m_errorDialog)
			{
				string d_Error = SysString.GetD_Error(FixedStringAppStringD_Error.ID.Error_020);
				this.m_errorDialog = UIDialogManager.CreateError(d_Error, null, App.UI.Front, "Handover");
			}
			this.m_errorDialog.In(null, null);
		};
		MonoSingleton<HandoverDialogManager>.Instance.SimpleDialogNePoOut(finishDel);
	}

	private void onSendMail()
	{
		string handover = SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Mail_Title01);
		// Subject and body are percent-escaped separately so spaces, ampersands and line breaks
		// survive in the mailto URL; no recipient is set.
		handover = Uri.EscapeDataString(handover);
		string handover2 = SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Mail_Text01);
		string data = string.Format(handover2, this.m_labelUserID.text, this.m_labelCode.text);
		data = Uri.EscapeDataString(data);
		Application.OpenURL("mailto:?subject=" + handover + "&body=" + data);
	}
}
