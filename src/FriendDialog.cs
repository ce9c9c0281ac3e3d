/*
 * Creates friend-screen dialogs through LoadingRequestDialog with the "Friend" tag. DialogError
 * and DialogCommon each run a coroutine through AppSceneFriend.LoadingRequest that creates a small
 * one-button dialog and attaches itself as a component to the dialog's content. It then lets the
 * caller configure it and shows the dialog. The two differ only in icon and UI layer.
 */
using System.Collections;

/// <summary>フレンドダイアログ</summary>
public class FriendDialog : LoadingRequestDialog
{
    /// <summary>ダイアログ作成</summary>
    public static Request CreateDialog(UIDialog.Window window, UIDialog.Icon icon, UIDialog.Button button, string title, string path, App.UI ui = App.UI.Front)
    {
        return LoadingRequestDialog.CreateDialog(window, icon, button, title, path, ui, "Friend");
    }


    /// <summary>ダイアログ作成</summary>
    public static Request CreateDialogSimple(UIDialog.Window window, UIDialog.Icon icon, UIDialog.Button button, string title, App.UI ui = App.UI.Front)
    {
        return LoadingRequestDialog.CreateDialogSimple(window, icon, button, title, ui, "Friend");
    }

    // エラー用
    public class DialogError : LoadingRequestDialog
    {
        /// <summary>エラーダイアログ</summary>
        public static void CreateIn(System.Action<DialogError> del)
        {
            AppSceneFriend.LoadingRequest(create(del));
        }

        /// <summary>エラーダイアログ作成</summary>
        static IEnumerator create(System.Action<DialogError> del)
        {
            // Uses a caution icon on the Overlay layer with an empty title, which Setup fills in
            // later.
            var request = FriendDialog.CreateDialogSimple(UIDialog.Window.Small, UIDialog.Icon.Caution, UIDialog.Button.S_Mi, "", App.UI.Overlay);
            // request.Dialog is read only after one frame has passed.
            yield return null;

            var dialog = request.Dialog;
            var ui = dialog.ui.AddComponent<DialogError>();
            ui.SetDialogClose(dialog);
            // The caller's delegate runs after close handling is wired and before In, so Setup can
            // fill in the text before the dialog appears.
            del(ui);
            dialog.In();
        }

        /// <summary>セットアップ</summary>
        public void Setup(string title, string msg, System.Action finishDel = null)
        {
            // Expects the dialog content to carry a UIDialogText whose label receives the message;
            // finishDel becomes FinishDel.
            var text = this.Dialog.ui.GetComponent<UIDialogText>();
            text.label.text = msg;
            this.Dialog.title.label.text = title;
            this.FinishDel = finishDel;
        }
    }

    // 通常エラーで閉じられないもの以外のダイアログはこちらを使ってください
    public class DialogCommon : LoadingRequestDialog
    {
        public static void CreateIn(System.Action<DialogCommon> del)
        {
            AppSceneFriend.LoadingRequest(create(del));
        }

        static IEnumerator create(System.Action<DialogCommon> del)
        {
            // Same flow as DialogError, but with no icon and on the Fore layer.
            var request = FriendDialog.CreateDialogSimple(UIDialog.Window.Small, UIDialog.Icon.None, UIDialog.Button.S_Mi, string.Empty, App.UI.Fore);
            yield return null;

            var dialog = request.Dialog;
            var ui = dialog.ui.AddComponent<DialogCommon>();
            ui.SetDialogClose(dialog);
            del(ui);
            dialog.In();
        }

        /// <summary>セットアップ</summary>
        public void Setup(string title, string msg, System.Action finishDel = null)
        {
            var text = this.Dialog.ui.GetComponent<UIDialogText>();
            text.label.text = msg;
            this.Dialog.title.label.text = title;
            this.FinishDel = finishDel;
        }
    }
}
