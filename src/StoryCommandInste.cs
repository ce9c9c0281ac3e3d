/*
 * Passes the row to insteManager.SetInste and waits on the manager. In auto mode it holds until
 * the manager reports 0, then holds for a further WaitTime seconds.
 */
using UnityEngine;

public class StoryCommandInste : StoryCommandBase {
	float m_currentTime = 0f;
	float WaitTime = 2.0f;
	bool m_isAnimeEnd = false;

	public StoryCommandInste( StoryScenarioData data )
		: base( data )
	{
	}

	public override bool IsHistory()
	{
		// "NoWait" keeps the line out of history and also makes Wait return 0 at once.
		return m_dataScenario.mPageCtrl == "NoWait" ? false : true;
	}

	public override sbyte Wait()
	{
		if (m_dataScenario.mPageCtrl == "NoWait") {
			return 0;
		}

		sbyte check = m_engine.insteManager.IsWaitInsteCommand();
		if ( !m_engine.scenarioPlayer.isAuto )
		{
			return check;
		}
		else
		{
			// The first frame that sees 0 only sets m_isAnimeEnd and still returns 1. The timer
			// runs on later frames, so at 60 fps roughly 120 more frames pass before 2.0 s is
			// exceeded.
			if ( !m_isAnimeEnd )
			{
				m_isAnimeEnd = check == 0 ? true : false;
				return 1;
			}

			m_currentTime += Time.deltaTime;

			if( m_currentTime > WaitTime )
			{
				// Both fields are reset, so the same instance starts from scratch if it waits
				// again.
				m_currentTime = 0;
				m_isAnimeEnd = false;
				return 0;
			}
			
			return 1;
		}
	}

	public override void DoCommand()
	{
		m_engine.insteManager.SetInste(m_dataScenario);
	}
}
