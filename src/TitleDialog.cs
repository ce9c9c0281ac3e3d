/// <summary>
/// タイトル画面のダイアログの基底。タイトルのタグでダイアログを作る
/// </summary>
public class TitleDialog : LoadingRequestDialog
{
	/// <summary>
	/// Forwards to the base CreateDialog with AppSceneTitle.TagName as the tag, so title dialogs
	/// need not pass one.
	/// </summary>
	public static Request CreateDialog(UIDialog.Window window, UIDialog.Icon icon, UIDialog.Button button,
				string title, string path, App.UI ui)
	{
		return CreateDialog(window, icon, button, title, path, ui, AppSceneTitle.TagName);
	}

	/// <summary>
	/// The same forwarding for the simple form, which takes no prefab path.
	/// </summary>
	public static Request CreateDialogSimple(UIDialog.Window window, UIDialog.Icon icon, UIDialog.Button button,
				string title, App.UI ui)
	{
		return CreateDialogSimple(window, icon, button, title, ui, AppSceneTitle.TagName);
	}
}
