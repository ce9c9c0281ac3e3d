/*
 * Builds the cache-clear confirmation through a loading request. create makes a simple caution
 * dialog and waits one frame before reading request.Dialog. It then attaches this component, fills
 * in the text and hands it to the caller's del, and only after that does In show the dialog.
 */
using System;
using System.Collections;

/// <summary>
/// キャッシュクリア確認ダイアログ(タイトル・メニュー共通)。OKで次回のダウンロード確認時にキャッシュを消し、起動画面へ戻る
/// </summary>
public class TitleDialogCacheClear : TitleDialog
{
	public static void CreateIn(LoadingRequestObject loadingRequest, string tagName, Action<TitleDialogCacheClear> del)
	{
		loadingRequest.LoadRequest(create(tagName, del));
	}

	private static IEnumerator create(string tagName, Action<TitleDialogCacheClear> del)
	{
		Request request = CreateDialogSimple(UIDialog.Window.Small, UIDialog.Icon.Caution, UIDialog.Button.S_Ne_Po, SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Dialog_Title01), App.UI.Fore, tagName);
		yield return null;

		UIDialog dialog = request.Dialog;
		var ui = dialog.ui.AddComponent<TitleDialogCacheClear>();
		dialog.ui.GetComponent<UIDialogText>().label.text = SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Dialog_Text01);
		ui.SetDialogOkCancel(dialog, null);
		del(ui);
		dialog.In();
	}

	protected override bool onOk()
	{
		// DownloadShort のキャッシュ確認で消される
		FinishDel = () =>
		{
			// The flag is set before JumpTop, so the restarted flow already sees it. Cancel leaves
			// FinishDel null, so closing does nothing more.
			AppResourceManager.IsCacheClear = true;
			AppSceneManager.JumpTop();
		};
		return true;
	}

	protected override bool onCancel()
	{
		FinishDel = null;
		return true;
	}
}
