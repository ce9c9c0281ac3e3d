/*
 * Shows, hides, greys out and wires the buttons along the bottom of the acting mode-select screen.
 * OnAwake binds the click handlers once. Reset(program_id) stores the program, performance and
 * etude ids and sets each button's visibility for the program's type. The handlers read those
 * stored ids, so Reset should run before any click. Most clicks close the screen and then open the
 * matching top screen, while schedule opens a web-view dialog in place.
 */
using UnityEngine;

public class ActingModeSelectUnder : MonoAutoHierarchy {
	[SerializeField] CommonButton m_btnShow;
	[SerializeField] CommonButton m_btnSchedule;
	[SerializeField] ActingModeSelectButton m_btnDigest;
	[SerializeField] ActingModeSelectButton m_btnEtude;
	
	[SerializeField] Transform m_btnEtudeRoot; // Etudeの子階層

	int m_currentProgramID;
	int m_currentPerformanceID;
	int m_currentEtudeID;

	
	protected override void Reset() {
		base.Reset();

		setHierarchy(out m_btnShow, "Btn_Show");
		setHierarchy(out m_btnDigest, "Btn_Digest");
		setHierarchy(out m_btnSchedule, "Btn_Schedule");
		setHierarchy(out m_btnEtude, "Btn_Etude");

		setHierarchy(out m_btnEtudeRoot, "Ctrl_Etude");
	}

	/// <summary>
	/// Only binds delegates; the ids the handlers use come from the last Reset(int) call.
	/// </summary>
	public void OnAwake() {
		m_btnShow.SetDelegate(onClick_performance);
		m_btnDigest.SetDelegate(onClick_digest);
		m_btnEtude.SetDelegate(onClick_etude);
		m_btnSchedule.SetDelegate(onClick_schedule);
	}

	public void Reset(int program_id) {
		m_currentProgramID = program_id;
		m_currentPerformanceID = SysUser.Get_currentOpen_id(m_currentProgramID);

		// When no etude program record exists, m_currentEtudeID keeps its earlier value, which is
		// 0 before any assignment.
		var sgetEtudeProgramObject = SysUser.GetEventEtudeProgramObject(m_currentProgramID);
		if (sgetEtudeProgramObject != null) {
			m_currentEtudeID = sgetEtudeProgramObject.etude_id;
		}

		var mp_obj = SysMaster.GetProgramObject(m_currentProgramID);
		var popType = ActingUtil.GetPopType(m_currentProgramID);
		// Both digest pop types disable the collider and grey out the digest button, or the etude
		// button for etude programs.
		var flag = popType == ActingUtil.PopType.DigestByClearLesson || popType == ActingUtil.PopType.DigestByRandomLesson;

		// The switch has no default, so an unlisted program type leaves every button as the
		// previous call set it.
		switch ((Sys.ProgramType)mp_obj.program_type) {
		case Sys.ProgramType.Etude: // Etude
			m_btnEtudeRoot.gameObject.SetActive(true);
			m_btnSchedule.SetActive(false);

			m_btnShow.SetActive(false);
			m_btnDigest.SetActive(false);

			m_btnDigest.EnableCollider(!flag);

			m_btnEtude.SetActive(true);
			m_btnEtude.EnableCollider(!flag);
			m_btnEtude.SetGreyedOut(flag);
			m_btnEtude.SetPop(popType);
			break;

		case Sys.ProgramType.Normal:
		case Sys.ProgramType.Event:
			m_btnShow.SetActive(true);
			m_btnDigest.SetActive(true);
			m_btnSchedule.SetActive(false);
			m_btnEtudeRoot.gameObject.SetActive(false);

			m_btnDigest.EnableCollider(!flag);
			m_btnDigest.SetGreyedOut(flag);
			m_btnDigest.SetPop(popType);

			m_btnEtude.SetActive(false);
			break;

		case Sys.ProgramType.EventSeason:
		case Sys.ProgramType.EventCamp:
			m_btnDigest.SetActive(true);
			m_btnSchedule.SetActive(false);
			m_btnShow.SetActive(false);
			m_btnEtudeRoot.gameObject.SetActive(false);

			m_btnDigest.EnableCollider(!flag);
			m_btnDigest.SetGreyedOut(flag);
			m_btnDigest.SetPop(popType);

			m_btnEtude.SetActive(false);
			break;

		case Sys.ProgramType.EventVote: // EventVote
			m_btnSchedule.SetActive(true);
			m_btnDigest.SetActive(true);
			m_btnShow.SetActive(false);
			m_btnEtudeRoot.gameObject.SetActive(false);

			m_btnDigest.EnableCollider(!flag);
			m_btnDigest.SetGreyedOut(flag);
			m_btnDigest.SetPop(popType);

			m_btnEtude.SetActive(false);
			break;

		// Week programs hide every bottom button.
		case Sys.ProgramType.Week: // Week
			m_btnSchedule.SetActive(false);
			m_btnDigest.SetActive(false);
			m_btnShow.SetActive(false);
			m_btnEtudeRoot.gameObject.SetActive(false);

			m_btnEtude.SetActive(false);
			break;
		}
	}

	// いわゆる動画を見るボタンです
	void onClick_performance(CommonButton.State onPress) {
		AppSceneActing.EndScreen(() => {
			ActingUtil.Next_Acting_Performance_Top(m_currentProgramID);
		});
	}

	void onClick_digest(CommonButton.State onPress) {
		AppSceneActing.EndScreen(() => {
			ActingUtil.Next_Acting_Digest_Top(m_currentProgramID, m_currentPerformanceID);
		});
	}

	void onClick_etude(CommonButton.State onPress) {
		AppSceneActing.EndScreen(() => {
			ActingUtil.Next_Acting_Etude_Top(m_currentProgramID, m_currentEtudeID);
		});
	}

	void onClick_schedule(CommonButton.State onPress) {
		// Opens the schedule only when an event record exists for the program; there is no screen
		// transition.
		var eventObject = SysMaster.GetEventObject(m_currentProgramID);
		if (eventObject != null) {
			MonoSingleton<ActingDialogManager>.Instance.InWebViewLessonSchedule(eventObject.event_id);
		}
	}
}
