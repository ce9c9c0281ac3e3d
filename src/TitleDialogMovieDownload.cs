/*
 * Built in the same order as the cache-clear dialog, with an info icon and movie texts. The
 * caller's del runs before dialog.In, and that is where NextDel has to be set.
 */
using System;
using System.Collections;

/// <summary>
/// ムービーのダウンロード確認ダイアログ(タイトル・メニュー共通)。OKで閉じた後に NextDel を呼ぶ
/// </summary>
public class TitleDialogMovieDownload : TitleDialog
{
	public Action NextDel { get; set; }

	public static void CreateIn(LoadingRequestObject loadingRequest, string tagName, Action<TitleDialogMovieDownload> del)
	{
		loadingRequest.LoadRequest(create(tagName, del));
	}

	private static IEnumerator create(string tagName, Action<TitleDialogMovieDownload> del)
	{
		Request request = CreateDialogSimple(UIDialog.Window.Small, UIDialog.Icon.Info, UIDialog.Button.S_Ne_Po, SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Dialog_Title04), App.UI.Fore, tagName);
		yield return null;

		UIDialog dialog = request.Dialog;
		var ui = dialog.ui.AddComponent<TitleDialogMovieDownload>();
		dialog.ui.GetComponent<UIDialogText>().label.text = SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Dialog_Text03);
		ui.SetDialogOkCancel(dialog, null);
		del(ui);
		dialog.In();
	}

	protected override bool onOk()
	{
		// NextDel is read at the moment OK is pressed, so later changes to it are not seen. If it
		// is unset, FinishDel becomes null, the same as on cancel.
		FinishDel = NextDel;
		return true;
	}

	protected override bool onCancel()
	{
		FinishDel = null;
		return true;
	}
}
