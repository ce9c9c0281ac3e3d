/*
 * Runs a limited-time bonus as three panels in order (title, present, then main), each starting
 * when the previous one closes. Tap goes to whichever panel is current.
 */
using System;
using UnityEngine;

public class LoginBonusSpecial : MonoBehaviour {

	public enum State{
		Title,
		Present,
		Main,
	}
	private State m_currentState = State.Title;

	[SerializeField]
	private LoginBonusSpecialTitle m_title = null;

	[SerializeField]
	private LoginBonusSpecialPresent m_present = null;

	[SerializeField]
	private LoginBonusSpecialMain m_main = null;
	
	private int m_cardID;
	private string m_messageString;
	public Action NextSceneCallBack = null;

	/// <summary>
	/// The finish action reaches the main panel, which calls it once on reaching its settled state.
	/// </summary>
	public void Init(Action finish) {
		m_title.Init ();
		m_present.Init ();
		m_main.Init (finish);
	}

	public void In() {
		inTitle (() => {
			inPresent(() => {
				// NextSceneCallBack is read here, when the present panel closes, and is called
				// without a null check once the main panel closes.
				inMain(NextSceneCallBack);
			});
		});
	}

	public void Tap() {
		switch (m_currentState) {
		case State.Title:
			m_title.Tap();
			break;

		case State.Present:
			m_present.Tap ();
			break;

		case State.Main:
			m_main.Tap ();
			break;
		}
	}

	private void inTitle(Action finishDel = null) {
		m_currentState = State.Title;
		m_title.In( (GameObject go) => {
			finishDel();
		});
	}

	private void inPresent(Action finishDel = null) {
		m_currentState = State.Present;
		m_present.In( (GameObject go) => {
			finishDel();
		});
	}

	private void inMain(Action finishDel = null) {
		m_currentState = State.Main;
		m_main.In( (GameObject go) => {
			finishDel();
		});
	}
}
