/*
 * Sends the three profile text updates (user name, heroine name and self-introduction) and handles
 * the server status code the same way for each. OK runs the caller's completion delegate.
 * ContainedNgword closes the matching edit dialog, shows the input error dialog, and then reopens
 * the edit dialog with the value still stored on the user. Any other code opens the network error
 * dialog.
 */
using UnityEngine;

public class MenuProfileAPIManager : MonoSingleton<MenuProfileAPIManager> {

	public void UserNameAPI(string userName, System.Action finishDel, System.Action<string> errorDel = null) {
		SysRequestMenuProfile.ProfileUserName(userName, delegate (Comm.Api.enStatusCode statusCode) {
			switch (statusCode) {
				case Comm.Api.enStatusCode.OK:
					// The user name is also refreshed in LobiManager, but only when that singleton
					// exists.
					if (MonoSingleton<LobiManager>.Instance != null) {
						MonoSingleton<LobiManager>.Instance.UpdateUserName();
					}
					finishDel();
					break;
				//引数で渡されたテキストに含まれているならポップアップを出して再入力してもらう
				case Comm.Api.enStatusCode.ContainedNgword:
					// The reopened dialog is seeded with SysUser.Instance.player_name, not the
					// rejected text, and receives errorDel as its OK delegate.
					// MenuProfileDialogManager passes its own pending OK delegate as errorDel, so
					// the original OK callback survives the retry.
					MonoSingleton<MenuProfileDialogManager>.Instance.m_userNameChangeDialog.Out(delegate (GameObject obj) {
						MonoSingleton<MenuProfileDialogManager>.Instance.InputErrorDialogOpen(delegate () {
							MonoSingleton<MenuProfileDialogManager>.Instance.UserNameChangeDialogOpen(SysUser.Instance.player_name, errorDel);
						});
					});
					break;
				default:
					// For any unrecognised code, finishDel is not called and the edit dialog is
					// not reopened.
					DialogNetworkError.OpenTop(statusCode);
					break;
			}
		});
	}

	public void HeroineNameAPI(string heroineName, System.Action finishDel, System.Action<string> errorDel = null) {
		SysRequestMenuProfile.ProfileHeroineName(heroineName, delegate (Comm.Api.enStatusCode statusCode) {
			switch (statusCode) {
				case Comm.Api.enStatusCode.OK:
					finishDel();
					break;
				//引数で渡されたテキストに含まれているならポップアップを出して再入力してもらう
				case Comm.Api.enStatusCode.ContainedNgword:
					MonoSingleton<MenuProfileDialogManager>.Instance.m_heroineNameChangeDialog.Out(delegate (GameObject obj) {
						MonoSingleton<MenuProfileDialogManager>.Instance.InputErrorDialogOpen(delegate () {
							MonoSingleton<MenuProfileDialogManager>.Instance.HeroineNameChangeDialogOpen(SysUser.Instance.heroine_name, errorDel);
						});
					});
					break;
				default:
					DialogNetworkError.OpenTop(statusCode);
					break;
			}
		});
	}
	public void CommentAPI(string comment, System.Action finishDel, System.Action<string> errorDel = null) {
		SysRequestMenuProfile.ProfileCommentName(comment, delegate (Comm.Api.enStatusCode statusCode) {
			switch (statusCode) {
				case Comm.Api.enStatusCode.OK:
					finishDel();
					break;
				//引数で渡されたテキストに含まれているならポップアップを出して再入力してもらう
				case Comm.Api.enStatusCode.ContainedNgword:
					MonoSingleton<MenuProfileDialogManager>.Instance.m_commentChangeDialog.Out(delegate (GameObject obj) {
						MonoSingleton<MenuProfileDialogManager>.Instance.InputErrorDialogOpen(delegate () {
							MonoSingleton<MenuProfileDialogManager>.Instance.CommentChangeDialogOpen(SysUser.Instance.self_introduction, errorDel);
						});
					});
					break;
				default:
					DialogNetworkError.OpenTop(statusCode);
					break;
			}
		});
	}
}
