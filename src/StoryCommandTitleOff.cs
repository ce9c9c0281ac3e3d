/*
 * Hides the title card picked by mArg1 with an Out animation, using the same animators as the
 * title command. Afterwards the animator is scaled to zero. Unless mArg2 is "Out", the menu bar
 * and window are brought back. Wait returns 0 at once when the row has page control set.
 */
using UnityEngine;

public class StoryCommandTitleOff : StoryCommandBase {

	#region Constractor
	public StoryCommandTitleOff(StoryScenarioData data) : base(data) { }
	#endregion

	#region OverrideFunction
	public override sbyte Wait() {
		if ( m_dataScenario.mPageCtrl != string.Empty ) {
			return 0;
		} else {
			return m_engine.animationManager.WaitAllWaitAnime ();
		}
	}
	
	public override void DoCommand () {
		Animator anime;
		switch (m_dataScenario.mArg1) {
		default :
		case "1" :
			anime = m_engine.storyMain.titleAnimator;
			break;
		case "2" :
			anime = m_engine.storyMain.subTitleAnimator;
			break;
		case "3" :
			anime = m_engine.storyMain.subTitleAnimator;
			break;
		}
		
		m_engine.animationManager.Play(m_dataScenario.mPageCtrl, anime, "Out", () => {
			anime.transform.localScale = Vector3.zero;
			if( m_dataScenario.mArg2 == "Out") {
				// 何もしない
			} else {
				m_engine.storyUIManager.isSystem = false;
				m_engine.storyUIManager.menuBarIn (null);
				m_engine.storyUIManager.windowInSystem (string.Empty, null);
				m_engine.storyUIManager.isMenuBarOn = true;
				m_engine.storyUIManager.isWindowOn = true;
			}
		});
	}
	#endregion
}
