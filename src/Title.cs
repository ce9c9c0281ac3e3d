/*
 * Runs the title screen and the dialogs opened from it. TitleMain sets Proc.Func to the empty
 * waitProc while the intro animation plays, so a tap during that time skips the animation instead
 * of advancing. Once Proc.Func is null, a tap goes through a fixed order of checks: the save UUID,
 * the policy dialog, the prologue-skip dialog, the tutorial route and then the my-page request.
 * TitleUserNameInputMain collects two names and passes them to TitleUserNameConfirmMain, which
 * registers the player, runs a chain of info requests and sets the main tutorial id to 2 before
 * opening the prologue-skip dialog. Each dialog holder creates its dialog once through a loading
 * coroutine and shows the cached instance on later taps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Comm;
using PrideRia;

/// <summary>
/// OnAwake has to run before OnStart, because OnStart's animation callback uses m_anime, which is
/// built in OnAwake, and clears the waitProc marker that OnAwake sets.
/// </summary>
public class TitleMain : LoadingRequestObject {
	[SerializeField] private Animator m_animeMain;
	[SerializeField] private UILabel m_labelDebug03;
	[SerializeField] private UILabel m_labelDebug02;
	[SerializeField] private UILabel m_labelDebug01;
	[SerializeField] private UILabel m_labelVersion;
	[SerializeField] private UILabel m_labelID;
	[SerializeField] private GameObject m_btnScreen;
	[SerializeField] private GameObject m_btnMenu;
	[SerializeField] private GameObject m_btnHandover;

	/// <summary>
	/// Built from m_animeMain in OnAwake and null until then; onScreen and OnStart both play clips
	/// through it.
	/// </summary>
	private AnimatorHelper m_anime;

	/// <summary>
	/// Each dialog field stays null until its CreateIn callback hands back the instance; the
	/// handlers use that null to choose between creating the dialog and calling Dialog.In on the
	/// cached one.
	/// </summary>
	private TitleMenuMain m_dialogMenu = null;
	private TitleHandoverMain m_dialogHandover = null;
	private TitleUserPolicyMain m_dialogPolicy = null;
	private TitleDialogPrologueSkip m_dialogPrologue = null;

	// ============================================================================
	//!	LoadingRequestObject スタート
	/**
	 *	外部ロード
	 */
	// ============================================================================
	//! 
	public void OnAwake()
	{
		// waitProc is an empty method used as a marker: onScreen compares Proc.Func with it to
		// tell that the intro animation is still running, and OnMenu and OnHandover ignore taps
		// while Proc.Func is not null.
		Proc.Func = waitProc;

		// onScreen calls NextScene when the tutorial is not yet cleared, so that path first
		// fetches tutorial progress and then routes.
		AppScene<AppSceneTitle>.Instance.NextScene = beforNextTutorialRequest;

		m_anime = AnimatorHelper.Get( m_animeMain );

		AppClickSoundEventOk.Get( m_btnScreen ).onClick += OnScreen;
		AppClickSoundEventClick.Get( m_btnMenu ).onClick += OnMenu;
		AppClickSoundEventClick.Get( m_btnHandover ).onClick += OnHandover;

		m_labelVersion.text = Sys.GetFixedString( m_labelVersion, App.Version );

		// Hides or fills the ID label depending on whether player info is still required.
		setUserId();

		// ムービーハンドルのリセット
		AppGlobalManager.SetInt( "IsTutorialMovie", 0 );

		// フッターのNEWマーク表示のデータ取得
		if ( StaticMenu.Instance != null ) {
			StaticMenu.Instance.FooterBadgeCheckActing();
		}
	}

	//! 
	public void OnStart()
	{
		// When the In clip ends, the same three steps as a tap-to-skip in onScreen run: the marker
		// is cleared, the back-button delegate is installed and the scene is told the animation
		// finished.
		m_anime.Play ("In", ( go ) => {
			Proc.Func = null;
			setAppKill ();
			AppScene<AppSceneTitle>.Instance.OnAnimeFinish();
		} );

		AppSceneTitle.PlayVoice();
	}

	// ============================================================================
	//! 
	private void init_forDebug()
	{
		// The debug labels are filled only when all three are assigned, and the first one is
		// widened to 1200 so its longer text fits.
		if( m_labelDebug01 != null && m_labelDebug02 != null && m_labelDebug03 != null ){

			UIWidget w = m_labelDebug01.GetComponent<UIWidget>();
			w.width = 1200;

			m_labelDebug03.text = " [00ff00]" + "playerID:" + SysUser.Instance.player_id;
			m_labelDebug02.text = " [0000ff]" + "Url:" + Comm.ApiCommManager.Instance.ServerUrl;
			m_labelDebug01.text = " [ff0000]" + "manifest Ver:" + AppResourceManager.Version;
		
		}
	}

	//! 
	private void setUserId()
	{
		// While player info is still required the ID label is hidden; otherwise it shows SysUser's
		// public_id.
		if ( AppUser.Instance.IsRequiredPlayerInfo ) {
			m_labelID.gameObject.SetActive( false );
		} else {
			m_labelID.gameObject.SetActive( true );
			m_labelID.text = Sys.GetFixedString( m_labelID, SysUser.Instance.public_id );
		}
	}

	// ============================================================================
	//! 
	public IEnumerator Init()
	{
		// Yields one frame and does nothing else.
		yield return null;
	}

	// ============================================================================
	//! 
	private void OnScreen( GameObject go )
	{
		onScreen();
	}

	// ============================================================================
	//! 
	private void onScreen()
	{
		// A tap while the marker is set stops the In clip, plays On and finishes the intro the
		// same way OnStart's callback does, then returns, so this tap does not also advance the
		// screen.
		if ( Proc.Func == waitProc ) {
			Proc.Func = null;
			m_anime.Stop();
			m_anime.Play ("On", null, null);

			setAppKill();
			AppScene<AppSceneTitle>.Instance.OnAnimeFinish();
			return;
		}
		// Any other non-null Proc.Func blocks the tap.
		if ( Proc.Func != null ) {
			return;
		}

		// When the UUID check fails, an error dialog opens and nothing else happens on this tap.
		if ( !AppSaveDataManager.CheckUUID() ) {
			AppSceneTitle.OpenDialogError( SysString.Error, SysString.GetD_Error( FixedStringAppStringD_Error.ID.Error_066 ), null );
			return;
		}

		// Unregistered players get the policy dialog first; it is given onHandover as its
		// HandoverDel, so it can open the handover dialog with its own finish delegate.
		if ( AppUser.Instance.IsRequiredPlayerInfo ) {
			if ( m_dialogPolicy == null ) {
				TitleUserPolicyMain.CreateIn( ( ui ) => {
					m_dialogPolicy = ui;
					m_dialogPolicy.HandoverDel = onHandover;
				} );
				return;
			} else {
				m_dialogPolicy.Dialog.In();
				return;
			}
		}

		// A main tutorial id of 2, which nextTutorialRequest in the confirm dialog sets after
		// registration, opens the prologue-skip dialog instead of advancing.
		if ( SysUser.Instance.main_tutorial_id == 2 ) {
			if ( m_dialogPrologue == null ) {
				TitleDialogPrologueSkip.CreateIn( ( ui ) => {
					m_dialogPrologue = ui;
				} );
				return;
			} else {
				m_dialogPrologue.Dialog.In();
				return;
			}
		}
		
		// 初回はチュートリアルへ
		if( SysUser.Instance.main_tutorial_clear_flag == 0 ){
			// NextScene is beforNextTutorialRequest (set in OnAwake), so an uncleared tutorial
			// fetches progress from the server before any scene change.
			AppScene<AppSceneTitle>.Instance.NextScene();
			return;
		}


		// The my-page request is sent, and the scene's OnScreen is called right away without
		// waiting for the response.
		requestLonginBonus();


		AppScene<AppSceneTitle>.Instance.OnScreen();
	}
	/// <summary>
	/// Requests program 1 and lesson 100, the same ids nextResumeLesson passes on; nextTutorial
	/// reaches this when the tutorial id is 13.
	/// </summary>
	private void requestResume()
	{
		SysRequestLesson.Resume( 1, 100, ( Comm.Api.enStatusCode statusCode ) => {
			switch( statusCode ){
			case Comm.Api.enStatusCode.OK:
				nextResumeLesson();
				break;
			default:
				DialogNetworkError.OpenTop( statusCode );
				break;
			}
		} );
		return;
	}
	private void nextResumeLesson(){

		// The lessonReturnFlag argument is the only difference from nextLessonUnitSel's arguments,
		// and this one targets the lesson game screen rather than the lesson top.
		KeyValuePair<string, object>[] args = { new KeyValuePair<string, object>( "program_id", 1 ), new KeyValuePair<string, object>( "lesson_id", 100 ), new KeyValuePair<string, object>( "lessonReturnFlag", true ) };
		AppSceneManager.Next( AppScreen.ScreenType.Acting_Lesson_Game, args );

	}
	/// <summary>
	/// Used for tutorial id 12; it goes to the lesson top with program 1 and lesson 100 and sends
	/// no request first.
	/// </summary>
	private void nextLessonUnitSel(){

		KeyValuePair<string, object>[] args = { new KeyValuePair<string, object>( "program_id", 1 ), new KeyValuePair<string, object>( "lesson_id", 100 ) };
		AppSceneManager.Next( AppScreen.ScreenType.Acting_Lesson_Top, args );

	}



	private void requestLonginBonus(){

		// フッターのNEWマーク表示のデータ取得
		if ( StaticMenu.Instance != null ) {
			StaticMenu.Instance.FooterBadgeCheckScout ();
		}



		// On OK the response handler is handed to Proc.FuncUpdate rather than called inside the
		// callback; any failure opens the network error dialog, and no scene change follows.
		SysRequestMypage.Mypage( ( Comm.Api.enStatusCode statusCode ) => {
			switch( statusCode ){
			case Comm.Api.enStatusCode.OK:
				Proc.FuncUpdate = responsLonginBonus;
				break;
			default:
				DialogNetworkError.OpenTop( statusCode );
				break;
			}
		} );
		return;
	}

	/// <summary>
	/// Clears Proc.Func, then leaves for the login-bonus screen when SysRequest reports a bonus,
	/// and for my page otherwise.
	/// </summary>
	void responsLonginBonus(){
		Proc.Func = null;


		if ( SysRequest.IsLoginBonus ) {
			// The information key is emptied and written with Save before the login-bonus screen
			// opens.
			AppSaveDataManager.SetString( "Mypage_Information_Key", string.Empty );
			AppSaveDataManager.Save ();

			AppSceneManager.Next( AppScreen.ScreenType.Title_LoginBonus );
			return;
		}

		AppSceneManager.Next( AppScreen.ScreenType.Mypage_Top );

	}


	// ============================================================================
	//! シーン遷移前にAPIを叩いておく
	private void beforNextTutorialRequest()
	{
		// チュートリアル進捗を取得する
		SysRequestTutorial.TitleRequest( ( Comm.Api.enStatusCode statusCode ) => {
			// nextTutorial reads main_tutorial_id, so it runs only after this request returns OK;
			// on failure the network error dialog opens and the screen stays on the title.
			switch( statusCode ){
			case Comm.Api.enStatusCode.OK:
				nextTutorial();
				break;
			default:
				DialogNetworkError.OpenTop( statusCode );
				break;
			}
		} );
	}

	//! シーン遷移
	private void nextTutorial()
	{

		// フッターのNEWマーク表示のデータ取得
		if ( StaticMenu.Instance != null ) {
			// Same footer badge fetch as in requestLonginBonus, so both routes away from the title
			// refresh it.
			StaticMenu.Instance.FooterBadgeCheckScout ();
		}



		int tutorialID = SysUser.Instance.main_tutorial_id;
		// For id 2 the BGM is stopped before the movie or story screen is chosen.
		if( tutorialID == 2 ){
			MonoSingleton<AppBgmManager>.Instance.PlayStop();
		}


		// Routes by tutorial id: 2 goes to the story or movie screen, 13 to the lesson resume
		// request, 12 to the lesson top, and any other id is mapped to a screen through
		// TutorialMainManager.GetScreenId.
		switch( tutorialID ){
		case 2:
			// ストーリー　ドラマ　通常
			AppGlobalManager.SetInt( "IsTutorialMovie", 1 );

			// IsTutorialMovie is first set to 1 and raised to 2 only when the movie file is
			// already downloaded. For example, with the file present the flag ends at 2 and
			// Story_Game opens; without it the flag stays 1 and Title_Movie_Game opens.
			if( AppResourceManager.IsDownloaded( AppSceneMovie.MoviePath ) ){
				AppGlobalManager.SetInt( "IsTutorialMovie", 2 );
				AppSceneManager.Next( AppScreen.ScreenType.Story_Game );
			}else{
				AppSceneManager.Next( AppScreen.ScreenType.Title_Movie_Game );
			}
			break;
		case 13:
			requestResume();
			break;
		case 12:
			nextLessonUnitSel();
			break;
		default:
			var screenId = TutorialMainManager.GetScreenId( tutorialID );
			var screen = AppScreen.GetScreen( screenId );
			AppSceneManager.Next( screen );
			break;
		}
	}



	// ============================================================================
	//! 
	private void OnMenu( GameObject go )
	{
		// Ignores taps while Proc.Func is non-null, which includes the time the intro waitProc
		// marker is set.
		if ( Proc.Func != null ) {
			return;
		}

		onMenu();
	}

	//! 
	private void onMenu()
	{
		if ( m_dialogMenu == null ) {
			TitleMenuMain.CreateIn( ( ui ) => {
				m_dialogMenu = ui;
			}, null );
		} else {
			m_dialogMenu.Dialog.In();
		}
	}



	// ============================================================================
	//! 
	private void OnHandover( GameObject go )
	{
		if ( Proc.Func != null ) {
			return;
		}

		// A direct tap passes no finish delegate; only the policy dialog's HandoverDel path passes
		// one.
		onHandover( null );
	}

	//! 
	private void onHandover( System.Action finishDel )
	{
		if ( m_dialogHandover == null ) {
			TitleHandoverMain.CreateIn( ( ui ) => {
				m_dialogHandover = ui;
			}, finishDel );
		} else {
			// On reuse, FinishDel is replaced on every call, so a delegate left from an earlier
			// caller is overwritten, with null when the call came from the button.
			m_dialogHandover.FinishDel = finishDel;
			m_dialogHandover.Dialog.In();
		}
	}

	// ============================================================================
	private void waitProc()
	{
	}

	// ============================================================================
	private void setAppKill()
	{
		// アプリ終了ダイアログセット
		AppAndroidBackManager.SetDelegate( () => {
			// The back-button delegate opens the app-kill dialog only when AppAndroidBackManager
			// reports that a dialog can be opened.
			if ( AppAndroidBackManager.CanInDialog() ) {
				AppAndroidBackManager.InAppKillDialog();
			}
		} );
	}
}

// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================

public class TitleMenuMain : TitleDialog
{
	[SerializeField] private GameObject m_btnCacheClear;
	[SerializeField] private GameObject m_btnMovie;
	[SerializeField] private GameObject m_btnTwitter;
	[SerializeField] private GameObject m_btnSupport;

	/// <summary>
	/// Menu sub-dialogs are cached the same way as TitleMain's: null until their creation callback
	/// returns, then shown again with In.
	/// </summary>
	private TitleDialogMovieDownload m_dialogMovieDownload = null;
	private TitleDialogCacheClear m_dialogCacheClear = null;
	private UIDialogSupport m_dialogSupport = null;

	// ============================================================================
	public static void CreateIn( System.Action<TitleMenuMain> del, System.Action finishDel = null ){
		// Queues the create coroutine on the title scene's loading request and does not create the
		// dialog directly.
		AppSceneTitle.LoadingRequest( create( del, finishDel ) );
	}
	private static IEnumerator create( System.Action<TitleMenuMain> del, System.Action finishDel ){
		// CreateDialog returns a request whose Dialog is read only after one yielded frame. The
		// content component is taken from dialog.ui, wired to close with finishDel and handed to
		// del before In, so the caller can cache it before the dialog shows.
		LoadingRequestDialog.Request request = CreateDialog( UIDialog.Window.Middle, UIDialog.Icon.None, UIDialog.Button.S_Mi, SysString.GetTitle( FixedStringAppStringTitle.ID.Title_Menu ), "Prefab/UI/Title/DialogContS_TitleMenu.prefab", App.UI.Front );
		yield return null;
		
		UIDialog dialog = request.Dialog;
		var ui = dialog.ui.GetComponent<TitleMenuMain>();
		ui.SetDialogClose( dialog, finishDel );
		del( ui );
		dialog.In();
	}

	// ============================================================================
	void Start()
	{
		// Wires the four menu buttons; the third opens an external URL held in App.
		AppClickSoundEventClick.Get( m_btnCacheClear ).onClick += onCacheClear;
		AppClickSoundEventClick.Get( m_btnMovie ).onClick += onMovie;
		AppClickSoundEventClick.Get( m_btnTwitter ).onClick += ( go ) => {
			Application.OpenURL( App.TwitterURL );
		};
		AppClickSoundEventClick.Get( m_btnSupport ).onClick += onSupport;
	}

	// ============================================================================
	private void onCacheClear( GameObject go )
	{
		// Cache clearing is refused with an error dialog until the tutorial is cleared.
		if( !SysUser.TutorialClear ){
			AppSceneTitle.OpenDialogError( SysString.Error, SysString.GetTitle( FixedStringAppStringTitle.ID.Ti_Dialog_Text06 ), null );
			return;
		}

		if ( m_dialogCacheClear == null ) {
			TitleDialogCacheClear.CreateIn( AppScene<AppSceneTitle>.Instance.LoadingRequestObj, "Title", ( ui ) => {
				m_dialogCacheClear = ui;
			} );
		} else {
			m_dialogCacheClear.Dialog.In();
		}
	}

	// ============================================================================
	void onMovie( GameObject go )
	{
		// ムービーハンドルのリセット
		AppGlobalManager.SetInt( "IsTutorialMovie", 0 );

		// IsTutorialMovie was reset to 0 just above, not set to the 1 or 2 used on the tutorial
		// route. When the movie is missing, the download dialog gets nextMovie as its NextDel;
		// otherwise the movie plays at once.
		if( !AppResourceManager.IsDownloaded( AppSceneMovie.MoviePath ) ){
			if( m_dialogMovieDownload == null ) {
				TitleDialogMovieDownload.CreateIn( AppScene<AppSceneTitle>.Instance.LoadingRequestObj, "Title", ( ui ) => {
					m_dialogMovieDownload = ui;
					m_dialogMovieDownload.NextDel = nextMovie;
				} );
				return;
			}
			m_dialogMovieDownload.Dialog.In();
			return;
		}

		nextMovie();
	}

	/// <summary>
	/// Static because it reads no instance state; it passes Title_Top as the movie screen's
	/// nextScreen argument.
	/// </summary>
	static private void nextMovie(){

		KeyValuePair<string, object>[] argsNext = {
			new KeyValuePair<string, object>( "nextScreen", AppScreen.ScreenType.Title_Top )
		};
		AppSceneManager.Next( AppScreen.ScreenType.Title_Movie_Game, argsNext );
	}


	// ============================================================================
	void onSupport( GameObject go )
	{
		// Creates the support dialog once on the Fore layer and calls In in both branches.
		if ( m_dialogSupport == null ) {
			m_dialogSupport = UIDialogManager.CreateSupport( null, App.UI.Fore, "Title" );
			m_dialogSupport.In();
		} else {
			m_dialogSupport.In();
		}
	}
}

// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================

public class TitleUserNameConfirmMain : TitleDialog
{
	[SerializeField] private UILabel m_labelUser;
	[SerializeField] private UILabel m_labelHeroine;

	/// <summary>
	/// Set through Setup and re-shown by back on cancel; it must be set before the cancel path
	/// runs.
	/// </summary>
	private TitleUserNameInputMain m_parent;
	private TitleDialogPrologueSkip m_dialogPrologue = null;

	// ============================================================================
	public static void CreateIn( System.Action<TitleUserNameConfirmMain> del ){
		AppSceneTitle.LoadingRequest( create( del ) );
	}
	private static IEnumerator create( System.Action<TitleUserNameConfirmMain> del ){
		// Uses the S_Ne_Po button set, which SetDialogOkCancel ties to onOk and onCancel.
		LoadingRequestDialog.Request request = CreateDialog( UIDialog.Window.Middle, UIDialog.Icon.None, UIDialog.Button.S_Ne_Po, SysString.GetTitle( FixedStringAppStringTitle.ID.Ti_Dialog_Title08 ), "Prefab/UI/Title/DialogContM_ConfirmName.prefab", App.UI.Front );
		yield return null;
		
		UIDialog dialog = request.Dialog;
		var ui = dialog.ui.GetComponent<TitleUserNameConfirmMain>();
		ui.SetDialogOkCancel( dialog, null );
		del( ui );
		dialog.In();
	}

	// ============================================================================
	public void Setup( TitleUserNameInputMain parent )
	{
		m_parent = parent;
	}
	
	// ============================================================================
	public void SetInfo( string user, string heroine )
	{
		// The labels hold the names that onOk registers, so the text shown is exactly what is
		// sent.
		m_labelUser.text = user;
		m_labelHeroine.text = heroine;

	}

	// ============================================================================
	//
	protected override bool onOk()
	{
		// Registers using the label texts. OK starts the info chain; RequiredPlayerInfo and
		// ContainedNgword open a closable error so the player can correct the input; any other
		// status opens the top-level error.
		SysRequestPlayer.Register( m_labelUser.text, m_labelHeroine.text, ( Comm.Api.enStatusCode statusCode ) => {
			switch( statusCode ){
			case Comm.Api.enStatusCode.OK:
				infoConfig();
				break;
			case Comm.Api.enStatusCode.RequiredPlayerInfo:
				DialogNetworkError.OpenClose( statusCode, null );
				break;
			case Comm.Api.enStatusCode.ContainedNgword:
				DialogNetworkError.OpenClose( statusCode, null );
				break;
			default:
				DialogNetworkError.OpenTop( statusCode );
				break;
			}
		} );
		// Returns false from onOk; the dialog finishes later in infoLow, when OnFinish is called
		// after the whole request chain succeeds.
		return false;
	}

	// ============================================================================
	//
	protected override bool onCancel()
	{
		// Sets back as FinishDel before returning true, so finishing this dialog re-shows the
		// input dialog.
		FinishDel = back;
		return true;
	}

	// ============================================================================
	private void back()
	{
		// Clears FinishDel first so the back step runs once and does not stay attached for a later
		// finish.
		FinishDel = null;

		m_parent.Dialog.In();
	}

	// ============================================================================
	private void infoConfig()
	{
		// Starts the chain config, basic, event, low. Each step starts the next only on OK, and
		// any failure opens the top-level error and ends the chain. The config request repeats
		// while the flag read from InfoConfig.body equals 1.
		SysRequestInfo.Config( ( Comm.Api.enStatusCode statusCode ) => {
				switch( statusCode ){
				case Comm.Api.enStatusCode.OK:
					if( ApiCommManager.Instance.DataStoreReader.InfoConfig.body.apple_review_change_flag == 1 ){
						infoConfig();
					}else{
						infoBasic();
					}
					break;
				default:
					DialogNetworkError.OpenTop( statusCode );
					break;
				}
			} 
		);
	}

	// ============================================================================
	private void infoBasic()
	{
		SysRequestInfo.Basic( ( Comm.Api.enStatusCode statusCode ) => {
			switch( statusCode ){
			case Comm.Api.enStatusCode.OK:
				infoEvent();
				break;
			default:
				DialogNetworkError.OpenTop( statusCode );
				break;
			}
		} );
	}

	// ============================================================================
	private void infoEvent()
	{
		SysRequestInfo.Event( ( Comm.Api.enStatusCode statusCode ) => {
			switch( statusCode ){
			case Comm.Api.enStatusCode.OK:
				infoLow();
				break;
			default:
				DialogNetworkError.OpenTop( statusCode );
				break;
			}
		} );
	}
	// ============================================================================
	private void infoLow()
	{
		SysRequestInfo.Low( ( Comm.Api.enStatusCode statusCode ) => {
			switch( statusCode ){
			case Comm.Api.enStatusCode.OK:
				// FinishDel is set before OnFinish so that finishing this dialog leads into
				// nextTutorialRequest.
				FinishDel = nextTutorialRequest;
				OnFinish();
				break;
			default:
				DialogNetworkError.OpenTop( statusCode );
				break;
			}
		} );
	}

	/// <summary>
	/// Opens the prologue-skip dialog, or shows the cached one, after the tutorial id has been
	/// stored.
	/// </summary>
	private void finish(){

		if ( m_dialogPrologue == null ) {
			TitleDialogPrologueSkip.CreateIn( ( ui ) => {
				m_dialogPrologue = ui;
			} );
		}else{
			m_dialogPrologue.Dialog.In();
		}
	}

	// ============================================================================
	//! 
	private  void nextTutorialRequest()
	{
		// Cleared at the start so this step does not run again on a later finish of the dialog.
		FinishDel = null;

		// Stores main tutorial id 2 on the server, the value that makes TitleMain's onScreen open
		// the prologue-skip dialog on a later tap.
		SysRequestTutorial.SetMainTutorialID( 2, ( Comm.Api.enStatusCode statusCode ) => {
			switch( statusCode ){
			case Comm.Api.enStatusCode.OK:
				finish();
				break;
			default:
				DialogNetworkError.OpenTop( statusCode );
				break;
			}
		} );
	}
}

// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
// ============================================================================
public class TitleUserNameInputMain : TitleDialog
{
	/// <summary>
	/// Groups the button, text label and color container of one name row, for the user row and the
	/// heroine row.
	/// </summary>
	[Serializable]
	private class InputButton {
		[SerializeField] public GameObject m_btn;
		[SerializeField] public UILabel m_label;
		[SerializeField] public UILabelColorContainer m_color;
	}
	
	[SerializeField] private InputButton m_user;
	[SerializeField] private InputButton m_heroine;
	
	/// <summary>
	/// Both input dialogs report to onInput, which forwards to this delegate; onUser and onHeroine
	/// set it before opening, so the text goes to the row that opened the dialog.
	/// </summary>
	private System.Action<string> m_inputDel;

	private UIDialogUIInput m_dialogInput5 = null;
	private UIDialogUIInput m_dialogInput10 = null;
	private TitleUserNameConfirmMain m_dialogConfirm = null;
	/// <summary>
	/// Taken from the dialog's button in create; checkTextNull enables or disables it.
	/// </summary>
	private UIDialogButton m_btnOk = null;

	// ============================================================================
	public static void CreateIn( System.Action<TitleUserNameInputMain> del, System.Action finishDel = null ){
		AppSceneTitle.LoadingRequest( create( del, finishDel ) );
	}
	private static IEnumerator create( System.Action<TitleUserNameInputMain> del, System.Action finishDel ){
		LoadingRequestDialog.Request request = CreateDialog( UIDialog.Window.Large, UIDialog.Icon.Info, UIDialog.Button.S_Po, SysString.GetTitle( FixedStringAppStringTitle.ID.Ti_Dialog_Title07 ), "Prefab/UI/Title/DialogContL_InputName.prefab", App.UI.Front );
		yield return null;
		
		UIDialog dialog = request.Dialog;
		var ui = dialog.ui.GetComponent<TitleUserNameInputMain>();
		// Only the user label is cleared on creation; the heroine label keeps its prefab text.
		ui.m_user.m_label.text = string.Empty;
		ui.m_btnOk = dialog.button;
		// Registration starts disabled, and checkTextNull enables it once both names are filled.
		ui.m_btnOk.Enable( CommonDialogButton.Position.Center, false );
		ui.SetDialogSingle( dialog, finishDel, SysString.GetCommon( FixedStringAppStringCmn.ID.Registration ), false );
		del( ui );
		dialog.In();
	}

	// ============================================================================
	void Start()
	{
		AppClickSoundEventClick.Get( m_user.m_btn ).onClick += onUser;
		AppClickSoundEventClick.Get( m_heroine.m_btn ).onClick += onHeroine;
	}

	// ============================================================================
	public void Setup()
	{
	}

	// ============================================================================
	//
	private void onInput( string str )
	{
		m_inputDel( str );
	}

	// ============================================================================
	private void checkTextNull()
	{
		// OK is enabled only when both labels are not null or whitespace. For example, user "Aki"
		// with heroine "  " stays disabled, and it turns on after a heroine name is entered.
		m_btnOk.Enable( CommonDialogButton.Position.Center, ( !CommonExtensions.IsNullOrWhiteSpace( m_user.m_label.text ) && !CommonExtensions.IsNullOrWhiteSpace( m_heroine.m_label.text ) ) );
	}

	// ============================================================================
	// ユーザー名
	private void onUser( GameObject go )
	{
		if ( Proc.Func != null ) {
			return;
		}
		
		if ( m_dialogInput10 == null ) {
			// The user row uses the dialog from CreateInput_10words_Anything, created once on the
			// Overlay layer.
			m_dialogInput10 = UIDialogManager.CreateInput_10words_Anything( onInput, App.UI.Overlay, "Title" );
		}
		
		m_inputDel = onInputCode;
		// The current label text is passed as the dialog's starting value, so earlier input can be
		// edited.
		m_dialogInput10.In( m_user.m_label.text, null );
	}
	private void onInputCode( string str )
	{
		m_user.m_label.text = str;
		checkTextNull();
	}

	// ============================================================================
	// ヒロイン名
	private void onHeroine( GameObject go ){
		if ( Proc.Func != null ) {
			return;
		}
		
		if ( m_dialogInput5 == null ) {
			// The heroine row uses the dialog from CreateInput_5words_Anything, created and cached
			// the same way.
			m_dialogInput5 = UIDialogManager.CreateInput_5words_Anything( onInput, App.UI.Overlay, "Title" );
		}
		
		m_inputDel = onInputHeroine;
		m_dialogInput5.In( m_heroine.m_label.text, null );
	}
	private void onInputHeroine( string str )
	{
		m_heroine.m_label.text = str;
		// Only the heroine row switches to color index 1 after input.
		m_heroine.m_color.ApplyColorIndex = 1;
		checkTextNull();
	}

	// ============================================================================
	//
	protected override bool onOk()
	{
		// Returns false; setResult sets finish as FinishDel and calls OnFinish.
		setResult( true );
		
		return false;
	}

	// ============================================================================
	private void setResult( bool success )
	{
		if ( success ) {
			FinishDel = finish;
			OnFinish();
		}
	}

	/// <summary>
	/// Creates the confirm dialog once with Setup(this) so cancel returns here, and on later calls
	/// pushes the current label texts with SetInfo so changed names are shown.
	/// </summary>
	private void finish(){
		if ( m_dialogConfirm == null ) {
			TitleUserNameConfirmMain.CreateIn( ( ui ) => {
				m_dialogConfirm = ui;
				m_dialogConfirm.Setup( this );
				m_dialogConfirm.SetInfo( m_user.m_label.text, m_heroine.m_label.text );
			} );
		}else{
			m_dialogConfirm.SetInfo( m_user.m_label.text, m_heroine.m_label.text );

			m_dialogConfirm.Dialog.In();
		}
		// Clears FinishDel so the confirm step does not run again on the next finish of this
		// dialog.
		FinishDel = null;
	}
}
