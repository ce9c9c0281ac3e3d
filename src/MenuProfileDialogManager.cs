/*
 * Owns every popup of the profile menu: the user name, heroine name and self-introduction edit
 * dialogs with their free-text input dialogs, the input error dialog, a generic close-only dialog,
 * the birthday notice and the card detail dialog. Each dialog is created lazily on first open,
 * tagged with the Profile scene tag, and reused afterwards, so later opens only update texts and
 * callbacks. The three edit flows share one pattern. The edit dialog keeps the current input and
 * the last saved value, the input dialog feeds new text back, the OK button sends it through
 * MenuProfileAPIManager, and cancel restores the last saved value.
 */
using UnityEngine;
using PrideRia;

/// <summary>
/// Field initializers read fixed strings at the moment the component is added, so the Profile
/// string category has to be loaded before then, which AppSceneMenuProfile.Init ensures.
/// </summary>
public class MenuProfileDialogManager : MonoSingleton<MenuProfileDialogManager> {

	/// <summary>
	/// ダイアログのOKボタン.
	/// </summary>
	private string m_okStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919);
	/// <summary>
	/// ダイアログのキャンセルボタン.
	/// </summary>
	private string m_cancelStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 920);
	/// <summary>
	/// ダイアログの閉じるボタン.
	/// </summary>
	private string m_miStr = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921);

	/// <summary>
	/// ダイアログエラー.
	/// </summary>
	private UIDialog m_inputError;
	/// <summary>
	/// ダイアログエラー確定処理.
	/// </summary>
	private System.Action m_inputErrorDel;

	/// <summary>
	/// ダイアログを開じた時に称号を表示する為に引き渡すデリゲート
	/// ナンバー等を渡す
	/// </summary>
	public System.Action<long> m_profileUpdateDel;
	/// <summary>
	/// ダイアログを開じた時に称号を表示する為に引き渡すデリゲートに引渡す値
	/// </summary>
	private long m_cardNum;

	/// <summary>
	/// 変更せずに閉じた時に表示するシンプルダイアログ
	/// </summary>
	private UIDialogSimple m_simpleMiDialog;
	/// <summary>
	/// ダイアログの処理用デリゲート
	/// </summary>
	private System.Action m_simpleMiDel;


	//ユーザーネーム編集

	/// <summary>
	/// ユーザーネームダイアログ
	/// </summary>
	public UIDialog m_userNameChangeDialog;
	/// <summary>
	/// ユーザー名変更された時に他のスクリプトへ渡す
	/// </summary>
	private System.Action<string> m_userNameChangeOkDel;
	/// <summary>
	/// ユーザー名ダイアログを閉じた時に処理
	/// </summary>
	private System.Action m_userNameChangeCancelDel;
	/// <summary>
	/// ユーザー名入力ダイアログ
	/// </summary>
	private UIDialogUIInput m_userNameInputDialog;
	/// <summary>
	/// 入力が終わった時に渡す用デリゲート
	/// </summary>
	private System.Action<string> m_userNameInputDel;
	/// <summary>
	/// 入力された文字列を格納する
	/// </summary>
	private string m_inPutUserNameStr;
	/// <summary>
	/// ユーザーの前回設定してデータを格納する
	/// </summary>
	private string m_rearUserNameStr;

	/// <summary>
	/// ユーザーネームダイアログのパス
	/// </summary>
	private string m_userNamePath = "Prefab/UI/Menu/DialogContM_InputUserName.prefab";
	/// <summary>
	/// ユーザーネームダイアログのタイトル
	/// </summary>
	private string m_userNameChangeTitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Profile, 1795);



	//ヒロイン設定名編集

	/// <summary>
	/// ヒロイン設定名ダイアログ
	/// </summary>
	public UIDialog m_heroineNameChangeDialog;
	/// <summary>
	/// ﾖロイン設定名変更された時に他のスクリプトへ渡す
	/// </summary>
	private System.Action<string> m_hiroineNameChangeOkDel;
	/// <summary>
	///ﾖロイン設定名ダイアログを閉じた時に処理
	/// </summary>
	private System.Action m_hiroineNameChangeCancelDel;
	/// <summary>
	/// ﾖロイン設定名入力ダイアログ
	/// </summary>
	private UIDialogUIInput m_heroineNameInputDialog;
	/// <summary>
	/// 入力が終わった時に渡す用デリゲート
	/// </summary>
	private System.Action<string> m_heroineInputDel;
	/// <summary>
	/// 入力された文字列を格納する
	/// </summary>
	private string m_inPutHeroineStr;
	/// <summary>
	/// へロインの前回設定してデータを格納する
	/// </summary>
	private string m_rearHeroineStr;

	/// <summary>
	/// ﾖロイン設定名ダイアログのパス
	/// </summary>
	private string m_heroineNamePath = "Prefab/UI/Menu/DialogContM_InputHeroineName.prefab";
	/// <summary>
	/// へロイン設定名ダイアログのタイトル
	/// </summary>
	private string m_heroineNameChangeTitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Profile, 1796);



	//自己紹介編集

	/// <summary>
	/// 自己紹介ダイアログ
	/// </summary>
	public UIDialog m_commentChangeDialog;
	/// <summary>
	/// 自己紹介変更された時に他のスクリプトへ渡す
	/// </summary>
	private System.Action<string> m_commentChangeOkDel;
	/// <summary>
	/// 自己紹介ダイアログを閉じた時に処理
	/// </summary>
	private System.Action m_commentChangeCancelDel;
	/// <summary>
	/// 自己紹介入力ダイアログ
	/// </summary>
	private UIDialogUIInput m_commentInputDialog;
	/// <summary>
	/// 入力が終わった時に渡す用デリゲート
	/// </summary>
	private System.Action<string> m_commentInputDel;
	/// <summary>
	/// 入力された文字列を格納する
	/// </summary>
	private string m_inPutCommentStr;
	/// <summary>
	/// 自己紹介の前回設定してデータを格納する
	/// </summary>
	private string m_rearCommentStr;

	/// <summary>
	/// 自己紹介ダイアログのパス
	/// </summary>
	private string commentPath = "Prefab/UI/Menu/DialogContL_InputComment.prefab";
	/// <summary>
	/// 自己紹介ダイアログのタイトル
	/// </summary>
	private string m_commentChangeTitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Profile, 1797);
	/// <summary>
	/// ダイアログの状態
	/// </summary>
	public enum InputDialogType {
		/// <summary>
		/// ユーザーネーム
		/// </summary>
		UserName,
		/// <summary>
		/// ヒロイン設定名
		/// </summary>
		HeroineName,
		/// <summary>
		/// 自己紹介
		/// </summary>
		Comment,
	}



	//誕生日

	/// <summary>
	/// 誕生日ダイアログ
	/// </summary>
	public UIDialogSimple m_birthdayActiveDialog;
	/// <summary>
	/// 誕生日ダイアログを閉じた時の処理
	/// </summary>
	private System.Action m_birthdayActiveMiDel;
	/// <summary>
	/// タイトル
	/// </summary>
	private string m_birthdayTitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Profile, 5346);
	/// <summary>
	/// 内容
	/// </summary>
	private string m_birthdayText = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Profile, 5347);



	/// <summary>
	/// ネットワーク検査用
	/// </summary>
	/// <param name="finishDel"></param>
	public void InputErrorDialogOpen(System.Action finishDel) {
		// Each call replaces the stored delegate, so only the latest caller is notified when the
		// error dialog is confirmed.
		m_inputErrorDel = finishDel;
		// The error dialog is created only once; later calls just show the same instance again.
		if (m_inputError == null) {
			//ダイアログ本体のスクリプト追加
			m_inputError = UIDialogManager.CreateError(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Error, 2527), inputErrorDialoigCallBack, ui: App.UI.Fore, tagName: AppSceneMenuProfile.TagName);
		}
		m_inputError.In();
	}

	/// <summary>
	/// ネットワーク検査用(通信処理)
	/// </summary>
	private void inputErrorDialoigCallBack() {
		// Confirming does nothing further when no delegate was given.
		if(m_inputErrorDel != null) {
			m_inputErrorDel();
		}
	}

	/// <summary>
	/// 称号系統設定ダイアログ開閉
	/// </summary>
	/// <param name="cardNum"></param>
	public void ProfileDialogOpen(long cardNum) {
		// Kept so that profileDialogCallback can hand the same card number to m_profileUpdateDel
		// when the card detail dialog reports back.
		m_cardNum = cardNum;
		StaticDialog.CardDetail_InUserCard(cardNum, null, profileDialogCallback);
	}

	/// <summary>
	/// 称号系統設定ダイアログ開く時に渡すメソッド
	/// </summary>
	private void profileDialogCallback() {
		// m_profileUpdateDel is public and may be unset, in which case the callback is ignored.
		if (m_profileUpdateDel != null) {
			m_profileUpdateDel(m_cardNum);
		}
	}

	/// <summary>
	/// ダイアログを閉じるだけのダイアログ
	/// </summary>
	/// <param name="titleText"></param>
	/// <param name="uiText"></param>
	/// <param name="iconType"></param>
	public void SimpleMiDialogOpen(string titleText, string uiText, UIDialog.Icon iconType,System.Action del = null) {
		if(m_simpleMiDialog == null) {
			// Created with empty texts. The title, icon and body are overwritten on every open, so
			// this one instance serves every message.
			m_simpleMiDialog = UIDialogManager.CreateSimple_Mi(UIDialog.Icon.Edit, string.Empty, string.Empty, m_miStr, delegate (GameObject obj) {
				m_simpleMiDialog.Out(delegate (GameObject obj2) {
					// The close delegate fires at most once and is cleared after the Out animation
					// completes.
					if(m_simpleMiDel != null) {
						m_simpleMiDel();
						m_simpleMiDel = null;
					}
				});
			}, App.UI.Front, tagName: AppSceneMenuProfile.TagName);
		}
		// A null del keeps any delegate still pending from an earlier open instead of clearing it.
		if(del != null) {
			m_simpleMiDel = del;
		}
		// The belt icon comes from iconType, replacing the Edit icon the dialog was created with.
		m_simpleMiDialog.title.icon.spriteName = UIDialogManager.GetBeltIconName(iconType);
		m_simpleMiDialog.title.label.text = titleText;
		m_simpleMiDialog.Text = uiText;
		m_simpleMiDialog.In(delegate (GameObject obj) { });
	}

	/// <summary>
	/// テキスト編集ダイアログ.
	/// </summary>
	/// <param name="str">テキスト内容.</param>
	/// <param name="okDel">確定.</param>
	/// <param name="cancelDel">キャンセル.</param>
	public void UserNameChangeDialogOpen(string str, System.Action<string> okDel = null, System.Action cancelDel = null) {
		// Delegates are stored only when provided, so a reopen without them keeps the ones already
		// set. An example is the retry from MenuProfileAPIManager with a null errorDel.
		if (okDel != null) {
			m_userNameChangeOkDel = okDel;
		}
		if (cancelDel != null) {
			m_userNameChangeCancelDel = cancelDel;
		}
		// On first creation, the passed text also becomes the saved value. Later opens only change
		// the working input, and the saved value moves only after a successful save.
		if (m_userNameChangeDialog == null) {
			//ダイアログ本体のスクリプト追加
			m_userNameChangeDialog = UIDialogManager.Create(UIDialog.Window.Middle, UIDialog.Icon.Edit, m_userNameChangeTitle, m_userNamePath, UIDialog.Button.S_Ne_Po, m_cancelStr, delegate(GameObject obj) {
				// Cancel: after the dialog closes, the cancel delegate runs once and the working
				// input reverts to the last saved value.
				m_userNameChangeDialog.Out(delegate(GameObject obj2) {
					if (m_userNameChangeCancelDel != null) {
						m_userNameChangeCancelDel();
						m_userNameChangeCancelDel = null;
					}
					m_inPutUserNameStr = m_rearUserNameStr;
				});
			}, m_okStr, delegate(GameObject obj) {
				// OK: the input held at the moment of the press is sent to the server. The dialog
				// stays open until a successful response, and only then closes and runs the OK
				// delegate. The OK delegate is also passed as errorDel, so an NG-word retry
				// reopens the dialog with it.
				MonoSingleton<MenuProfileAPIManager>.Instance.UserNameAPI(m_inPutUserNameStr, delegate () {
					m_userNameChangeDialog.Out(delegate (GameObject obj2) {
						if (m_userNameChangeOkDel != null) {
							m_userNameChangeOkDel(m_inPutUserNameStr);
							m_userNameChangeOkDel = null;
						}
						// Only a successful save updates the value that cancel reverts to.
						m_rearUserNameStr = m_inPutUserNameStr;
					});
				}, m_userNameChangeOkDel);
			}, App.UI.Front, tagName: AppSceneMenuProfile.TagName);

			//前回設定データ格納
			m_rearUserNameStr = str;
			// UIInput の登録.
			m_userNameChangeDialog.ui.GetComponent<MenuProfileInput>().OnStart(InputDialogType.UserName);
		}
		// 入力値の登録.
		m_inPutUserNameStr = str;
		// The OK button starts disabled when the text matches the stored name or is empty.
		sameUserNameCheck(m_inPutUserNameStr);
		m_userNameChangeDialog.ui.GetComponent<MenuProfileInput>().OnSet(m_inPutUserNameStr);
		m_userNameChangeDialog.In(delegate (GameObject obj) { });
	}

	/// <summary>
	/// 登録済みユーザー名でボタンを非アクティブ
	/// </summary>
	/// <param name="inputUserName">入力された値</param>
	private void sameUserNameCheck(string inputUserName) {
		// Example: with player_name "abc", an input of "abc" or "" disables the right button,
		// while "abd" enables it.
		if(SysUser.Instance.player_name == inputUserName ||inputUserName == string.Empty) {
			m_userNameChangeDialog.button.EnableRight(false);
		} else {
			m_userNameChangeDialog.button.EnableRight(true);
		}
	}


	/// <summary>
	/// テキスト編集ダイアログ(10文字入力用).
	/// </summary>
	/// <param name="name">入力確定.</param>
	public void UserNameInputDialogOpen(string str, System.Action<string> del) {
		// The input dialog and its callback are fixed at first creation, so per-open behaviour
		// goes through m_userNameInputDel.
		if (m_userNameInputDialog == null) {
			m_userNameInputDialog = UIDialogManager.CreateInput_10words_Anything(userNameInputCallback, ui: App.UI.Fore, tagName: AppSceneMenuProfile.TagName);
		}
		m_userNameInputDel = del;
		m_userNameInputDialog.In(str);
	}

	/// <summary>
	/// 入力ダイアログ.
	/// </summary>
	/// <param name="obj"></param>
	private void userNameInputCallback(string str) {
		// Only the first result after each open is used. The delegate is then cleared, so later
		// callbacks are ignored until the dialog is opened again.
		if (m_userNameInputDel != null) {
			m_userNameInputDel(str);
			//入力値格納
			m_inPutUserNameStr = str;
			m_userNameInputDel = null;
			//入力値が登録済みと同じならボタンを無効にする
			sameUserNameCheck(str);
		}
	}
	

	/// <summary>
	/// テキスト編集ダイアログ.
	/// </summary>
	/// <param name="str">テキスト内容.</param>
	/// <param name="okDel">確定.</param>
	/// <param name="cancelDel">キャンセル.</param>
	public void HeroineNameChangeDialogOpen(string str, System.Action<string> okDel = null, System.Action cancelDel = null) {
		if (okDel != null) {
			m_hiroineNameChangeOkDel = okDel;
		}
		if (cancelDel != null) {
			m_hiroineNameChangeCancelDel = cancelDel;
		}
		// Same flow as the user name dialog, using the heroine fields and heroine_name.
		if (m_heroineNameChangeDialog == null) {
			// ダイアログ本体のスクリプト追加
			m_heroineNameChangeDialog = UIDialogManager.Create(UIDialog.Window.Middle, UIDialog.Icon.Edit, m_heroineNameChangeTitle, m_heroineNamePath, UIDialog.Button.S_Ne_Po, m_cancelStr, delegate (GameObject obj) {
				m_heroineNameChangeDialog.Out(delegate (GameObject obj2) {
					if (m_hiroineNameChangeCancelDel != null) {
						m_hiroineNameChangeCancelDel();
						m_hiroineNameChangeCancelDel = null;
					}
					m_inPutHeroineStr = m_rearHeroineStr;
				});
			}, m_okStr, delegate (GameObject obj) {
				// Sends m_inPutHeroineStr as it stands when OK is pressed, as last set either by
				// the open call or by heroineNameInputCallback.
				MonoSingleton<MenuProfileAPIManager>.Instance.HeroineNameAPI(m_inPutHeroineStr, delegate () {
					m_heroineNameChangeDialog.Out(delegate (GameObject obj2) {
						if (m_hiroineNameChangeOkDel != null) {
							m_hiroineNameChangeOkDel(m_inPutHeroineStr);
							m_hiroineNameChangeOkDel = null;
						}
						m_rearHeroineStr = m_inPutHeroineStr;
					});
				}, m_hiroineNameChangeOkDel);
			}, App.UI.Front, tagName: AppSceneMenuProfile.TagName);

			//前回設定データ格納
			m_rearHeroineStr = str;
			// UIInput の登録.
			m_heroineNameChangeDialog.ui.GetComponent<MenuProfileInput>().OnStart(InputDialogType.HeroineName);
		}
		// 入力値の登録.
		m_inPutHeroineStr = str;
		sameHeroineNameCheck(m_inPutHeroineStr);
		m_heroineNameChangeDialog.ui.GetComponent<MenuProfileInput>().OnSet(m_inPutHeroineStr);
		m_heroineNameChangeDialog.In(delegate (GameObject obj) { });
	}

	/// <summary>
	/// 登録済みユーザー名でボタンを非アクティブ
	/// </summary>
	/// <param name="inputHeroineName">入力された値</param>
	private void sameHeroineNameCheck(string inputHeroineName) {
		// Compares against the heroine_name stored on SysUser, so the OK button is enabled only
		// for a changed, non-empty name.
		if(SysUser.Instance.heroine_name == inputHeroineName || inputHeroineName == string.Empty) {
			m_heroineNameChangeDialog.button.EnableRight(false);
		} else {
			m_heroineNameChangeDialog.button.EnableRight(true);
		}
	}

	/// <summary>
	/// テキスト編集ダイアログ(5文字入力用).
	/// </summary>
	/// <param name="name">入力確定.</param>
	public void HeroineNameInputDialogOpen(string str, System.Action<string> del) {
		if (m_heroineNameInputDialog == null) {
			// Same one-time creation as the user name input dialog, using the
			// CreateInput_5words_Anything variant.
			m_heroineNameInputDialog = UIDialogManager.CreateInput_5words_Anything(heroineNameInputCallback, ui: App.UI.Fore, tagName: AppSceneMenuProfile.TagName);
		}
		m_heroineInputDel = del;
		m_heroineNameInputDialog.In(str);
	}

	/// <summary>
	/// 入力ダイアログ.
	/// </summary>
	/// <param name="obj"></param>
	private void heroineNameInputCallback(string str) {
		// Results that arrive with no pending delegate are ignored.
		if (m_heroineInputDel != null) {
			m_heroineInputDel(str);
			//入力値格納
			m_inPutHeroineStr = str;
            m_heroineInputDel = null;
			//入力値が登録済みと同じならボタンを無効にする
			sameHeroineNameCheck(str);
		}
	}

	/// <summary>
	/// テキスト編集ダイアログ.
	/// </summary>
	/// <param name="str">テキスト内容.</param>
	/// <param name="okDel">確定.</param>
	/// <param name="cancelDel">キャンセル.</param>
	public void CommentChangeDialogOpen(string str, System.Action<string> okDel = null, System.Action cancelDel = null) {
		if (okDel != null) {
			m_commentChangeOkDel = okDel;
		}
		if (cancelDel != null) {
			m_commentChangeCancelDel = cancelDel;
		}
		// Uses a Large window, unlike the two name dialogs; otherwise the flow matches them, keyed
		// on self_introduction.
		if (m_commentChangeDialog == null) {
			// ダイアログ本体のスクリプト追加
			m_commentChangeDialog = UIDialogManager.Create(UIDialog.Window.Large, UIDialog.Icon.Edit, m_commentChangeTitle, commentPath, UIDialog.Button.S_Ne_Po, m_cancelStr, delegate (GameObject obj) {
				m_commentChangeDialog.Out(delegate (GameObject obj2) {
					if (m_commentChangeCancelDel != null) {
						m_commentChangeCancelDel();
						m_commentChangeCancelDel = null;
					}
					m_inPutCommentStr = m_rearCommentStr;
				});
			}, m_okStr, delegate (GameObject obj) {
				// The text held when OK is pressed is sent, and the dialog stays open while the
				// request is pending.
				MonoSingleton<MenuProfileAPIManager>.Instance.CommentAPI(m_inPutCommentStr, delegate () {
					m_commentChangeDialog.Out(delegate (GameObject obj2) {
						if (m_commentChangeOkDel != null) {
							m_commentChangeOkDel(m_inPutCommentStr);
							m_commentChangeOkDel = null;
						}
						m_rearCommentStr = m_inPutCommentStr;
					});
				}, m_commentChangeOkDel);
			}, App.UI.Front, tagName: AppSceneMenuProfile.TagName);

			//前回設定データ格納
			m_rearCommentStr = str;
			// UIInput の登録.
			m_commentChangeDialog.ui.GetComponent<MenuProfileInput>().OnStart(InputDialogType.Comment);
		}
		// 入力値の登録.
		m_inPutCommentStr = str;
		sameCommentCheck(m_inPutCommentStr);
		m_commentChangeDialog.ui.GetComponent<MenuProfileInput>().OnSet(m_inPutCommentStr);
		m_commentChangeDialog.In(delegate (GameObject obj) { });
	}

	/// <summary>
	/// 登録済みユーザー名でボタンを非アクティブ
	/// </summary>
	/// <param name="inputComment">入力された値</param>
	private void sameCommentCheck(string inputComment) {
		// An empty introduction counts as unchanged, so the OK button stays disabled for an empty
		// comment.
		if(SysUser.Instance.self_introduction == inputComment || inputComment == string.Empty) {
			m_commentChangeDialog.button.EnableRight(false);
		} else {
			m_commentChangeDialog.button.EnableRight(true);
		}
	}

	/// <summary>
	/// テキスト編集ダイアログ(60文字入力用).
	/// </summary>
	/// <param name="name">入力確定.</param>
	public void CommentInputDialogOpen(string str, System.Action<string> del) {
		if (m_commentInputDialog == null) {
			m_commentInputDialog = UIDialogManager.CreateInput_60words_Anything(commentInputCallback, ui: App.UI.Fore, tagName: AppSceneMenuProfile.TagName);
		}
		m_commentInputDel = del;
		m_commentInputDialog.In(str);
	}

	/// <summary>
	/// 入力ダイアログ.
	/// </summary>
	/// <param name="obj"></param>
	private void commentInputCallback(string str) {
		// Same single-use delegate pattern as the name input callbacks.
		if (m_commentInputDel != null) {
			m_commentInputDel(str);
			//入力値格納
			m_inPutCommentStr = str;
			m_commentInputDel = null;
			//入力値が登録済みと同じならボタンを無効にする
			sameCommentCheck(str);
		}
	}

	/// <summary>
	/// 誕生日の起動ダイアログ
	/// </summary>
	public void BirthdayActiveDialogOpen(System.Action miDel_ = null) {
		// Assigned unconditionally, so a call without a delegate clears any previous one, unlike
		// SimpleMiDialogOpen.
		m_birthdayActiveMiDel = miDel_;
		if(m_birthdayActiveDialog == null) {
			// Title and text are fixed at creation, so every open shows the same birthday message.
			m_birthdayActiveDialog = UIDialogManager.CreateSimple_Mi(UIDialog.Icon.Caution, m_birthdayTitle, m_birthdayText, m_miStr, delegate (GameObject obj) {
				m_birthdayActiveDialog.Out(delegate (GameObject obj2) {
					if(m_birthdayActiveMiDel != null) {
						m_birthdayActiveMiDel();
						m_birthdayActiveMiDel = null;
					}
				});
			}, App.UI.Front, tagName: AppSceneMenuProfile.TagName);
		}
		// The In callback is empty; closing is handled entirely by the button delegate above.
		m_birthdayActiveDialog.In(delegate (GameObject obj) { });
	}
}
