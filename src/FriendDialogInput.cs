/*
 * Runs the dialog that searches for a friend by numeric ID. CreateIn hands a coroutine to
 * AppSceneFriend.LoadingRequest; the coroutine builds a small edit dialog, binds its OK and cancel
 * buttons and shows it. Tapping the ID button opens a reused one-line integer input whose result
 * is written to the ID label. OK parses the label and sends a search. A single hit is downloaded;
 * when the download ends, the dialog finishes and opens the info dialog in Search mode. A parse
 * failure or PlayerNotFound shows a reused caution dialog, and any other status opens a network
 * error.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 友だちID検索用のダイアログ
/// </summary>
public class FriendDialogInput : FriendDialog {
	//---------------------------------------------
	// public
	//---------------------------------------------
	/// <summary>
	/// 生成
	/// </summary>
	public static void CreateIn(System.Action<FriendDialogInput> del) {
		AppSceneFriend.LoadingRequest( create( del ) );
	}

	/// <summary>
	/// 生成
	/// </summary>
	private static IEnumerator create(System.Action< FriendDialogInput> del) {
		LoadingRequestDialog.Request request = FriendDialog.CreateDialog(UIDialog.Window.Small, UIDialog.Icon.Edit, UIDialog.Button.S_Ne_Po, SysString.GetFriend( FixedStringAppStringFriend.ID.Fr_Dialog_Title15 ), "Prefab/UI/Friend/DialogContS_InputId.prefab", App.UI.Fore);
		yield return null;
		UIDialog dialog = request.Dialog;
		FriendDialogInput ui = dialog.ui.GetComponent<FriendDialogInput>();
		ui.SetDialogOkCancel( dialog );
		del.Invoke( ui );
		dialog.In();
	}
	//---------------------------------------------
	// serialize field
	//---------------------------------------------
	[SerializeField] private UILabel      m_labelId;
	[SerializeField] private GameObject   m_buttonId;

	//---------------------------------------------
	// member val
	//---------------------------------------------
	private System.Action<string>             m_inputDel;
	private UIDialogUIInput                   m_dialogInput;
	private FriendData                        m_data;
	private UIDialogSimple                    m_dialogSimpleM;

	//---------------------------------------------
	// unity function
	//---------------------------------------------
	void Start(){
		// ボタン走査
		AppClickSoundEventClick.Get( m_buttonId ).onClick += onCode;
		// The label starts empty, so pressing OK before entering anything fails the parse and
		// shows the caution dialog.
		m_labelId.text = string.Empty;
	}

	//---------------------------------------------
	// code
	//---------------------------------------------
	/// <summary>
	/// ダイアログから入力完了が通知された時呼ばれる
	/// </summary>
	private void onInput(string str) {
		m_inputDel( str );
	}
	/// <summary>
	/// id入力動作
	/// </summary>
	private void onCode(GameObject go) {
		// ダイアログ作成
		if(m_dialogInput == null) {
			// Created once and reused, as a 9-digit integer input on the Overlay layer. Nine
			// digits, at most 999,999,999, always fit in a uint.
			m_dialogInput = UIDialogManager.CreateInput_oneLine_Integer( 9 , onInput , App.UI.Overlay , "Friend" );
		}
		m_inputDel = onInputCode;
		// The input opens prefilled with the current label text.
		m_dialogInput.In( m_labelId.text );
	}

	private void onInputCode( string str ) {
		m_labelId.text = str;
	}

	//---------------------------------------------
	// delegate
	//---------------------------------------------
	protected override bool onOk() {
		uint tmp;
		// Empty, non-numeric or out-of-range text fails the parse. Returning false keeps this
		// dialog open behind the caution.
		if ( !uint.TryParse( m_labelId.text, out tmp ) ){
			createInSimpleM();
			return false;
		}
		// The result is handled in the callback, which can arrive after onOk has returned.
		SysRequestFriend.Search( tmp, ( Comm.Api.enStatusCode statusCode ) => {
			switch ( statusCode ) {
			default: DialogNetworkError.OpenTop( statusCode ); break;
			case Comm.Api.enStatusCode.OK: onResult(); break;
			case Comm.Api.enStatusCode.PlayerNotFound: createInSimpleM(); break;
			}
		} );
		// Returns false even after sending the search, so the dialog stays open until onResult
		// calls OnFinish.
		return false;
	}

	private void createInSimpleM() {
		// Built once. Its Close button only hides it with Out, so later failures show the same
		// instance again.
		if ( m_dialogSimpleM == null ){
			m_dialogSimpleM = UIDialogManager.CreateSimple ( UIDialog.Window.Middle, UIDialog.Icon.Caution
				, SysString.GetFriend( FixedStringAppStringFriend.ID.Fr_Dialog_Title16 )
				, SysString.GetFriend( FixedStringAppStringFriend.ID.Fr_Dialog_Text16 )
				, UIDialog.Button.S_Mi, null, null
				, SysString.Close, delegate(GameObject go)
				{
					m_dialogSimpleM.Out();
				}
				, null, null, App.UI.Overlay ,"Friend" );
		}

		m_dialogSimpleM.In();
	}

	protected override bool onCancel() {
		// Cancel clears any follow-up and returns true to close.
		FinishDel = null;
		return true;
	}

	// idで検索して返ってきた時
	private void onResult() {
		System.Collections.Generic.List< FriendData > list = FriendData.CreateSearchs();
		int count = list.Count;
		// Zero or several results trip the assert and then return, leaving the dialog open with
		// nothing opened.
		App.Assert( count == 1, "検索結果が複数人存在" );
		if ( count != 1 ) {
			return;
		}
		m_data = list[ 0 ];
		// Proc.Func is given a check that returns early while AppResourceManager.IsDownload is
		// true. Once the download ends, the check clears itself, sets the follow-up and finishes
		// the dialog.
		m_data.Download();
		Proc.Func = ()=>{
			if ( AppResourceManager.IsDownload ){
				return;
			}
			Proc.Func = null;
			FinishDel = finish;
			OnFinish();
		};
	}

	private void finish() {
		// Search mode selects the matching button row in FriendDialogInfo.Setup.
		AppSceneFriend.OpenDialogInfo( m_data, AppSceneFriend.ItemType.Search );
	}
}
