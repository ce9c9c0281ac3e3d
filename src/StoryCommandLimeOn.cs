/*
 * Sets isLimeOn and calls limeManager.LimeOn; an extra overload forwards an isBack flag. Wait
 * follows the same auto-mode pattern as StoryCommandInste: hold until IsWaitLime reports 0, then
 * hold WaitTime more seconds, timed with AppTime.deltaTime.
 */
using UnityEngine;

public class StoryCommandLimeOn : StoryCommandBase {
	float m_currentTime = 0f;
	float WaitTime = 2.0f;
	bool m_isAnimeEnd = false;

	public StoryCommandLimeOn( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		// An mArg4 of "Off" skips waiting and, through IsHistory, keeps the line out of history.
		if (m_dataScenario.mArg4 == "Off") {
			return 0;
		}
		sbyte check = m_engine.limeManager.IsWaitLime();
		if ( !m_engine.scenarioPlayer.isAuto )
		{
			return check;
		}
		else
		{
			if( !m_isAnimeEnd )
			{
				m_isAnimeEnd = check == 0 ? true : false;
				return 1;
			}

			m_currentTime += AppTime.deltaTime;

			if( m_currentTime > WaitTime )
			{
				m_currentTime = 0;
				m_isAnimeEnd = false;
				return 0;
			}
			return 1;
		}
	}

	public override void DoCommand() {
		m_engine.storyLimeMain.isLimeOn = true;
		m_engine.limeManager.LimeOn(m_dataScenario, false, false);
	}

	/// <summary>
	/// This is not an override, so calls through a StoryCommandBase reference reach the
	/// parameterless version, which passes false for isBack.
	/// </summary>
	public void DoCommand(bool isBack) {
		m_engine.storyLimeMain.isLimeOn = true;
		m_engine.limeManager.LimeOn(m_dataScenario, false, isBack);
	}

	public override bool IsHistory() {
		if (m_dataScenario.mArg4 != "Off") {
			return true;
		}
		return false;
	}
}
