/*
 * Asks whether to read the prologue, using read and skip buttons and the title tag from
 * TitleDialog, and is queued through AppSceneTitle.LoadingRequest. Read goes straight to the next
 * title scene. Skip first saves main tutorial step 3 (Story_Episode_2) through SysRequestTutorial
 * and moves on only when that call returns OK.
 */
using System;
using System.Collections;

/// <summary>
/// プロローグ(メインチュートリアル 2)を読むか飛ばすかのダイアログ
/// </summary>
public class TitleDialogPrologueSkip : TitleDialog
{
	// プロローグの次のチュートリアル(ムービー後に設定されるもの)
	private const int NextTutorialId = (int)TutorialMainDef.ID.Story_Episode_2;

	public static void CreateIn(Action<TitleDialogPrologueSkip> del)
	{
		AppSceneTitle.LoadingRequest(create(del));
	}

	private static IEnumerator create(Action<TitleDialogPrologueSkip> del)
	{
		Request request = CreateDialogSimple(UIDialog.Window.Small, UIDialog.Icon.Info, UIDialog.Button.S_Ne_Po, SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Dialog_Title05), App.UI.Front);
		yield return null;

		UIDialog dialog = request.Dialog;
		var ui = dialog.ui.AddComponent<TitleDialogPrologueSkip>();
		dialog.ui.GetComponent<UIDialogText>().label.text = SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Dialog_Text05);
		ui.SetDialogReadSkip(dialog, null);
		del(ui);
		dialog.In();
	}

	// 読む: プロローグへ
	protected override bool onOk()
	{
		FinishDel = () => AppScene<AppSceneTitle>.Instance.NextScene();
		return true;
	}

	// 飛ばす: チュートリアルを進めてから遷移
	protected override bool onCancel()
	{
		FinishDel = skip;
		return true;
	}

	private void skip()
	{
		// On any status other than OK, the network error dialog opens and the scene does not
		// change.
		SysRequestTutorial.SetMainTutorialID(NextTutorialId, (Comm.Api.enStatusCode statusCode) =>
		{
			switch (statusCode)
			{
			case Comm.Api.enStatusCode.OK:
				AppScene<AppSceneTitle>.Instance.NextScene();
				break;
			default:
				DialogNetworkError.OpenTop(statusCode);
				break;
			}
		});
	}
}
