/*
 * Manages the shared menu background. Download fetches every background prefab and texture. Init
 * creates the objects once and hides them. Later calls switch between a high-quality 3D set with a
 * seasonal effect, a low-quality simple sprite, and event backgrounds. ChangeScene chooses among
 * these from the footer state and from whether the current and next screens are event scenes. Init
 * must run before any method that shows or hides a background. BgSetEvent must come before
 * BgOnEvent, which uses the stored event id.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MProgram;

/// <summary>
/// 背景管理クラス(エフェクト等).
/// </summary>
public class CommonBgManager : MonoBehaviour {

	/// <summary>
	/// 背景のクォリティ設定を表すenum.
	/// </summary>
	public enum BgQuality {
		Low,
		High,
	}

	public enum EventType {
		_01,
	}

	public const string PathBgEffect01 = "Prefab/Effect/Mypage/Eff_Mypage_Bg01.prefab";
	public const string PathBgEffect02 = "Prefab/Effect/Mypage/Eff_Mypage_Bg02.prefab";
	public const string PathBgEffect03 = "Prefab/Effect/Mypage/Eff_Mypage_Bg03.prefab";
	public const string PathBgEffect04 = "Prefab/Effect/Mypage/Eff_Mypage_Bg04.prefab";
	public const string PathBg = "Prefab/3D/Mypage/Mypage_Bg.prefab";
	public const string PathSimpleBg = "Prefab/3D/Mypage/Mypage_Bg_Simple.prefab";
	public const string PathEventBg = "Prefab/3D/Event/Event_Bg.prefab";
	public const string PathEventVoteBg = "Prefab/3D/Event/Event_Vote_Bg.prefab";

	/// <summary>
	/// 3D background placed under the 3D UI root instead of this object; it is shown only at high
	/// quality.
	/// </summary>
	GameObject m_bg3D;
	/// <summary>
	/// Seasonal effect objects for Spring, Summer, Autumn and Winter in that order; BgChange picks
	/// one of them as m_currentBgPrefab.
	/// </summary>
	GameObject m_bg1;
	GameObject m_bg2;
	GameObject m_bg3;
	GameObject m_bg4;
	GameObject m_bgEvent;
	GameObject m_bgEventVote;
	GameObject m_bgEventPetit;
	GameObject m_bgSimple;
	/// <summary>
	/// Seasonal effect that BgChange picked; it stays null until BgChange assigns one.
	/// </summary>
	GameObject m_currentBgPrefab;
	BgSimple m_bgSimpleScript;
	/// <summary>
	/// Fetched on first use in BgOnEvent, not in Init.
	/// </summary>
	BgEvent m_bgEventScript;
	BgPetitEvent m_bgPetitEventScript;
	bool m_isBgOn;
	BgQuality m_currentBgQuality;
	/// <summary>
	/// Season that BgChange last applied; it lets repeated calls with the same season return early.
	/// </summary>
	Sys.TeamType m_currentBgType;
	/// <summary>
	/// Event id stored by BgSetEvent and read by BgOnEvent to choose the event background.
	/// </summary>
	int m_event_id;

	Procedure m_proc = new Procedure();

	/// <summary>
	/// 背景用にダウンロードする.
	/// </summary>
	/// <param name="tagName">Tag name.</param>
	public static void Download(string tagName) {
		// Requests every prefab that Init creates, plus the textures that the simple, event and
		// petit backgrounds load, all under one tag.
		SysDownload.Download(PathBg, tagName);
		SysDownload.Download(PathBgEffect01, tagName);
		SysDownload.Download(PathBgEffect02, tagName);
		SysDownload.Download(PathBgEffect03, tagName);
		SysDownload.Download(PathBgEffect04, tagName);
		SysDownload.Download(PathEventBg, tagName);
		SysDownload.Download(PathEventVoteBg, tagName);
		SysDownload.Download("Prefab/3D/Event/Event_Petit_Bg.prefab", tagName);
		SysDownload.Download(PathSimpleBg, tagName);
		BgSimple.Download(tagName);
		BgEvent.Download(tagName);
		BgPetitEvent.Download(tagName);
	}

	/// <summary>
	/// 初期化する.
	/// </summary>
	public void Init() {
		// Only the 3D background goes under the 3D UI root; every other object is parented to this
		// object.
		m_bg3D = AppUIManager.CreateInstance(PathBg, App.UI.D3D, "StaticMenu");
		m_bg1 = AppUIManager.CreateInstance(PathBgEffect01, this.gameObject, "StaticMenu");
		m_bg2 = AppUIManager.CreateInstance(PathBgEffect02, this.gameObject, "StaticMenu");
		m_bg3 = AppUIManager.CreateInstance(PathBgEffect03, this.gameObject, "StaticMenu");
		m_bg4 = AppUIManager.CreateInstance(PathBgEffect04, this.gameObject, "StaticMenu");
		m_bgEvent = AppUIManager.CreateInstance(PathEventBg, this.gameObject, "StaticMenu");
		m_bgEventVote = AppUIManager.CreateInstance(PathEventVoteBg, this.gameObject, "StaticMenu");
		m_bgEventPetit = AppUIManager.CreateInstance("Prefab/3D/Event/Event_Petit_Bg.prefab", this.gameObject, "StaticMenu");
		m_bgSimple = AppUIManager.CreateInstance(PathSimpleBg, this.gameObject, "StaticMenu");
		// Only the simple background's script is fetched here, because BgChange in initBg calls it
		// right away.
		m_bgSimpleScript = m_bgSimple.GetComponent<BgSimple>();

		// initBg restores the saved season and quality without showing anything, then BgOff hides
		// every object until ChangeScene or BgOn runs.
		initBg();
		BgOff();
	}
	 
	/// <summary>
	/// シーン切り替え時処理.
	/// </summary>
	public void ChangeScene() {
		// The background shows only while the footer is on; otherwise every object is hidden.
		bool isBgOn = MonoSingleton<StaticMenu>.Instance.FooterState() == CommonFooterManager.CurrentFooter.On;
		if (isBgOn) {
			var tempNext = AppSceneType.SceneType.EventPage;
			var tempCurrent = AppSceneType.SceneType.Digest;
			// This checks for a current screen of EventPage with a next screen of Digest.
			bool isDigestEvent2 = (AppScreen.GetScene(AppSceneManager.CurrentScreen) == tempNext &&
			                       AppScreen.GetScene(AppSceneManager.NextScreen) == tempCurrent);
			// Outcomes by transition: moving between two event scenes, or from EventPage to
			// Digest, leaves the background as it is. Non-event to non-event calls BgOn. Entering
			// an event scene calls BgOnEvent. Leaving an event scene hides the event objects and
			// then calls BgOn.
			if (isDigestEvent2) {
				// ダイジェスト再生(イベント)時( 正確には、イベントトップ画面からイベントダイジェストへ進む遷移時 )に背景の変更を行ってしまうため抑制する
			} else 	if (! AppSceneType.IsEventScene(AppScreen.GetScene(AppSceneManager.CurrentScreen)) &&
				!AppSceneType.IsEventScene(AppScreen.GetScene(AppSceneManager.NextScreen))) {
				//BG OFF==> BG ON
				BgOn();
			} else if (! AppSceneType.IsEventScene(AppScreen.GetScene(AppSceneManager.CurrentScreen)) &&
				AppSceneType.IsEventScene(AppScreen.GetScene(AppSceneManager.NextScreen))) {
				//BG OFF==> BG EVENT ON
				BgOnEvent();
			} else if (AppSceneType.IsEventScene(AppScreen.GetScene(AppSceneManager.CurrentScreen)) &&
				!AppSceneType.IsEventScene(AppScreen.GetScene(AppSceneManager.NextScreen))) {
				//BG EVENT OFF ==> BG ON
				BgOffEvent();
				// BgOn only turns on the objects for the current quality, so the event objects
				// have to be hidden first.
				BgOn();
			} else {
			}
		} else {
			BgOff();
		}
	}

	/// <summary>
	/// 背景ON.
	/// </summary>
	public void BgOn() {
		// Low shows only the simple sprite. High shows the 3D background and the selected seasonal
		// effect. Nothing is hidden here, so the other quality's objects keep their current state.
		switch (m_currentBgQuality) {
		case BgQuality.Low:
			m_bgSimple.SetActive(true);
			break;
		case BgQuality.High:
			if (m_currentBgPrefab != null) {
				m_currentBgPrefab.SetActive(true);
			}
			m_bg3D.SetActive(true);
			break;
		}
	}
	/// <summary>
	/// イベント背景ON.
	/// </summary>
	public void BgOnEvent(){
		// Hides every background first, so only the chosen event background ends up visible.
		BgOff();
		// イベントデータ取得
		MEventObject eventObject = SysMaster.GetEventObjectPassEventId(m_event_id);
		// Vote and petit events each have their own object. Any other event type, or an id with no
		// event, falls through to the curtain background.
		if(eventObject != null && eventObject.event_type == (int)Sys.EventType.Vote)
		{
			// 投票イベント用背景変更
			m_bgEventVote.SetActive (true);
		}
		else if(eventObject != null && eventObject.event_type == (int)Sys.EventType.Petit)
		{
			// プチイベント用背景変更
			m_bgEventPetit.SetActive (true);
			if( m_bgPetitEventScript == null )
			{
				m_bgPetitEventScript = m_bgEventPetit.GetComponent<BgPetitEvent>();
			}
			// The petit texture is chosen by the event's resource number; for example, 2 loads
			// PetitBg_02.png.
			m_bgPetitEventScript.SetTexture( eventObject.event_resource_no );
		}
		else
		{
			// イベント背景変更
			if (m_bgEventScript == null) {
				m_bgEventScript = m_bgEvent.GetComponent<BgEvent>();
			}
			m_bgEvent.SetActive (true);
			if(eventObject != null)
			{
				// Without a program id, the assert fires and the curtain object stays active with
				// the texture it already had.
				if( !eventObject.program_id.HasValue )
				{
					App.Assert("イベントシーンへ遷移しましたが、イベントに対するprogram_idがnullのため、イベント背景を決定できません.");
					return;
				}
				// The program's team type chooses the curtain texture. If the program or the event
				// is missing, Spring is used.
				MProgramObject programObject = SysMaster.GetProgramObject(eventObject.program_id.Value);
				if(programObject != null)
				{
					if(m_bgEventScript != null)
					{
						m_bgEventScript.SetTexture((Sys.ProgramTeamType)programObject.team_type);
					}
				}
				else
				{
					if(m_bgEventScript != null)
					{
						m_bgEventScript.SetTexture(Sys.ProgramTeamType.Spring);
					}
				}
			}
			else
			{
				if(m_bgEventScript != null)
				{
					m_bgEventScript.SetTexture(Sys.ProgramTeamType.Spring);
				}
			}
		}
	}

	/// <summary>
	/// Only stores the id; the screen does not change until BgOnEvent runs, for example from
	/// ChangeScene.
	/// </summary>
	public void BgSetEvent(int event_id)
	{
		m_event_id = event_id;
	}

	/// <summary>
	/// イベント背景OFF.
	/// </summary>
	public void BgOffEvent() {
		// Hides only the three event objects; the seasonal, 3D and simple backgrounds are left
		// unchanged.
		m_bgEvent.SetActive (false);
		m_bgEventVote.SetActive (false);
		m_bgEventPetit.SetActive (false);
	}

	/// <summary>
	/// 背景OFF.
	/// </summary>
	public void BgOff() {
		// Hides every object created by Init. The selected seasonal effect is one of m_bg1 to
		// m_bg4, so it is hidden too.
		m_bg3D.SetActive(false);
		m_bg1.SetActive(false);
		m_bg2.SetActive(false);
		m_bg3.SetActive(false);
		m_bg4.SetActive (false);
		m_bgEvent.SetActive (false);
		m_bgEventVote.SetActive (false);
		m_bgEventPetit.SetActive (false);
		m_bgSimple.SetActive (false);
	}

	/// <summary>
	/// 背景を変更する.
	/// </summary>
	/// <param name="teamType">Team type.</param>
	/// <param name="active">If set to <c>true</c> active.</param>
	public void BgChange(Sys.TeamType teamType, bool active) {
		// 背景プレハブはTeamTypeでしか扱っていないので、加工する。
		Sys.TeamType _teamType = teamType;
		// Each Ensemble variant maps to its base season, so SummerEnsemble becomes Summer. Any
		// other team type falls back to Spring.
		switch(teamType){
		case Sys.TeamType.Spring:
		case Sys.TeamType.SpringEnsemble:
			_teamType = Sys.TeamType.Spring;
			break;
		case Sys.TeamType.Summer:
		case Sys.TeamType.SummerEnsemble:
			_teamType = Sys.TeamType.Summer;
			break;
		case Sys.TeamType.Autumn:
		case Sys.TeamType.AutumnEnsemble:
			_teamType = Sys.TeamType.Autumn;
			break;
		case Sys.TeamType.Winter:
		case Sys.TeamType.WinterEnsemble:
			_teamType = Sys.TeamType.Winter;
			break;
		default:
			_teamType = Sys.TeamType.Spring;
			break;
		} 

		// When the mapped season has not changed, nothing is saved or toggled, and the active flag
		// is ignored.
		if (m_currentBgType == _teamType) {
			return;
		}
		m_currentBgType = _teamType;
		// initBg reads this saved value back on the next Init.
		AppSaveDataManager.SetInt("BgType", (int)_teamType);
		AppSaveDataManager.Save();
		m_bgSimpleScript.ChangeSprite(_teamType);
		
		// The old seasonal effect is hidden before the switch, so it does not stay visible next to
		// the new one.
		if (m_currentBgPrefab != null) {
			m_currentBgPrefab.SetActive(false);
		}
		// No default case is needed, because _teamType can only hold one of these four seasons at
		// this point.
		switch (_teamType) {
		case Sys.TeamType.Spring:
			m_currentBgPrefab = m_bg1;
			break;
		case Sys.TeamType.Summer:
			m_currentBgPrefab = m_bg2;
			break;
		case Sys.TeamType.Autumn:
			m_currentBgPrefab = m_bg3;
			break;
		case Sys.TeamType.Winter:
			m_currentBgPrefab = m_bg4;
			break;
		}

		// When active is true, the current quality is applied again, which shows the new effect if
		// quality is High. When it is false, the new effect is left as it is.
		if (active) {
			SetBgQuality(m_currentBgQuality);
		}
	}

	/// <summary>
	/// 背景クオリティを設定する.
	/// </summary>
	/// <param name="bgQuality">Bg quality.</param>
	public void SetBgQuality(BgQuality bgQuality) {
		// High shows the 3D background and the seasonal effect and hides the simple sprite; Low
		// does the opposite. The quality is also stored for later BgOn calls.
		bool isHigh = bgQuality == BgQuality.High;
		
		m_currentBgQuality = bgQuality;
		m_bgSimple.SetActive(!isHigh);
		m_bg3D.SetActive(isHigh);
		if (m_currentBgPrefab != null) {
			m_currentBgPrefab.SetActive(isHigh);
		}
	}

	/// <summary>
	/// 背景のパスを取得する.
	/// </summary>
	/// <returns>The bg path.</returns>
	/// <param name="teamType">Team type.</param>
	string getEffectPath(Sys.TeamType teamType) {
		// Builds the path from the team type's numeric value: 2 gives
		// Prefab/3D/Mypage/Mypage_Bg02, with no file extension.
		string path = string.Format("Prefab/3D/Mypage/Mypage_Bg0{0}", (int)teamType);
		return path;
	}
	
	/// <summary>
	/// エフェクトのパスを取得する.
	/// </summary>
	/// <returns>The effect path.</returns>
	/// <param name="teamType">Team type.</param>
	string getBgPath(Sys.TeamType teamType) {
		// Builds the path from the team type's numeric value: 3 gives
		// Prefab/Effect/Mypage/Eff_Mypage_Bg03, with no file extension.
		string path = string.Format("Prefab/Effect/Mypage/Eff_Mypage_Bg0{0}", (int)teamType);
		return path;
	}

	/// <summary>
	/// 背景を初期化する.
	/// </summary>
	void initBg() {

		// The saved team type is 1 when nothing is stored. The production option is cast to
		// BgQuality, so 0 means Low and 1 means High.
		int bgType = AppSaveDataManager.GetInt("BgType", 1);
		m_currentBgQuality = (BgQuality)SysOption.GetOptionProduction();
		
		// Passes false so that nothing is shown while restoring.
		BgChange((Sys.TeamType)bgType, false);
	}
}
