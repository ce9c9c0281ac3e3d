/*
 * Shows a title or subtitle card chosen by mArg1 and animates it in. Case 1, and any unknown
 * value, sets the main title. Case 2 sets the subtitle and builds the number sprites from mArg5
 * and mArg6. Case 3 shows the subtitle text with every number part hidden. After the In animation
 * the voice plays, unless sound skipping was on, and the menu bar and window are hidden.
 */
using UnityEngine;

public class StoryCommandTitle : StoryCommandBase {

	private const float WaitTime = 2f;
	/// <summary>
	/// Together with m_isAnimeEnd this forms a two-phase auto-mode state; both are reset when the
	/// hold ends, so the command can be waited on again.
	/// </summary>
	private float m_currentTime;
	private bool m_isAnimeEnd;

	public StoryCommandTitle(StoryScenarioData data) : base(data) { }

	public override bool IsHistory() {
		return true;
	}

	public override sbyte Wait() {
		if( m_engine.scenarioPlayer.isAuto ) {
			// 終わってない場合はアニメの待ちを呼ぶ
			if( !m_isAnimeEnd ) {
				var ret = m_engine.animationManager.WaitAllWaitAnime ();
				// The call still returns 1 on the frame the animations finish; the 2.0 hold starts
				// with the next call.
				m_isAnimeEnd = (ret == 0) ? true : false;
				return 1;
			} else { // 終わってる場合は制限時間分待つ
				m_currentTime += Time.deltaTime;
				// The test is strictly greater, so at exactly 2.0 it waits one more frame.
				if( m_currentTime > WaitTime ) {
					m_currentTime = 0f;
					m_isAnimeEnd = false;
					return 0;
				} else {
					return 1;
				}
			}
		} else {
			return m_engine.animationManager.WaitTap();
		}
	}

	public override void DoCommand() {
		Animator num01Anime;
		switch (m_dataScenario.mArg1) {
		default :
		case "1" :

			m_engine.storyMain.titleUILabel.text = m_dataScenario.mText;
			num01Anime =m_engine.storyMain.titleAnimator;

			break;

		case "2" :

			m_engine.storyMain.subTitleUILabel.text = m_dataScenario.mText;
			num01Anime = m_engine.storyMain.subTitleAnimator;

			// 第＊第＊話
			if (m_dataScenario.mArg5.Length > 0) {
				// mArg5 goes into the sprite name as a string, so "3" gives "SubNum01_3"; the
				// {0:0} format has no effect on a string argument.
				m_engine.storyMain.subTitleNum01UISprite.spriteName = string.Format ("SubNum01_{0:0}", m_dataScenario.mArg5);
				m_engine.storyMain.txtDai01.SetActive(true);
				m_engine.storyMain.txtMaku.SetActive(true);
				m_engine.storyMain.subTitleNum01UISprite.gameObject.SetActive (true);
			} else {
				m_engine.storyMain.txtDai01.SetActive(false);
				m_engine.storyMain.txtMaku.SetActive(false);
				m_engine.storyMain.subTitleNum01UISprite.gameObject.SetActive (false);
			}

			m_engine.storyMain.txtDai02.SetActive(true);
			m_engine.storyMain.txtWa.SetActive(true);
			m_engine.storyMain.subTitleNum02UISprite.gameObject.SetActive (true);
			// mArg6 holds one or two characters. The first picks a SubNum01 sprite; a second, as
			// in "12", shows the third sprite as "SubNum02_2", while for "7" the third sprite is
			// hidden.
			m_engine.storyMain.subTitleNum02UISprite.spriteName = string.Format ("SubNum01_{0:0}", m_dataScenario.mArg6.Substring (0, 1));
			if (m_dataScenario.mArg6.Length == 1) {
				m_engine.storyMain.subTitleNum03UISprite.gameObject.SetActive (false);
			} else {
				m_engine.storyMain.subTitleNum03UISprite.gameObject.SetActive (true);
				m_engine.storyMain.subTitleNum03UISprite.spriteName =  string.Format ("SubNum02_{0:0}", m_dataScenario.mArg6.Substring (1, 1));
			}
			// Called after the active parts change, so the table lays out the current set.
			m_engine.storyMain.subTitleUITable.Reposition ();


			break;
		
		case "3":

			m_engine.storyMain.subTitleUILabel.text = m_dataScenario.mText;

			num01Anime = m_engine.storyMain.subTitleAnimator;

			m_engine.storyMain.txtDai01.SetActive(false);
			m_engine.storyMain.txtMaku.SetActive(false);
			m_engine.storyMain.txtDai02.SetActive(false);
			m_engine.storyMain.txtWa.SetActive(false);
			m_engine.storyMain.subTitleNum01UISprite.gameObject.SetActive (false);
			m_engine.storyMain.subTitleNum02UISprite.gameObject.SetActive (false);
			m_engine.storyMain.subTitleNum03UISprite.gameObject.SetActive (false);
			m_engine.storyMain.subTitleUITable.Reposition ();

			break;
		}

		// The skip flag is read now, not inside the callback, so the voice decision uses its state
		// at the moment the command ran.
		var skipFlag = m_engine.soundManager.soundSkipFlag;

		// The scale is set back to one because TitleOff shrinks this animator to zero scale after
		// its Out animation.
		num01Anime.transform.localScale = Vector3.one;

		// アニメつけてUI表示

		m_engine.animationManager.Play(string.Empty, num01Anime, "In", () => {
			if (m_dataScenario.mVoice != string.Empty && !skipFlag ) {
				m_engine.soundManager.SoundPlay (m_dataScenario, "voice", false);
			}
			m_engine.storyUIManager.isSystem = true;
			m_engine.storyUIManager.menuBarOut (string.Empty, null, true);
			m_engine.storyUIManager.windowOut ();
			m_engine.storyUIManager.isMenuBarOn = false;
			m_engine.storyUIManager.isWindowOn = false;
		});
	}
}
