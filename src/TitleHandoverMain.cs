/*
 * Opens the large data handover dialog from its own prefab. create expects that prefab to carry
 * this component already, so it fetches it with GetComponent instead of adding it. finishDel is
 * handed to SetDialogClose and may be null.
 */
using System;
using System.Collections;

/// <summary>
/// タイトル画面のデータ引き継ぎダイアログ。閉じると FinishDel を呼ぶ
/// </summary>
public class TitleHandoverMain : TitleDialog
{
	public static void CreateIn(Action<TitleHandoverMain> del, Action finishDel = null)
	{
		AppSceneTitle.LoadingRequest(create(del, finishDel));
	}

	private static IEnumerator create(Action<TitleHandoverMain> del, Action finishDel)
	{
		Request request = CreateDialog(UIDialog.Window.Large, UIDialog.Icon.None, UIDialog.Button.S_Mi, SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Dialog_Title02), SysPath.Prefab.UI.Title.Path_DialogContL_Handover, App.UI.Front);
		yield return null;

		UIDialog dialog = request.Dialog;
		var ui = dialog.ui.GetComponent<TitleHandoverMain>();
		ui.SetDialogClose(dialog, finishDel);
		del(ui);
		dialog.In();
	}
}
