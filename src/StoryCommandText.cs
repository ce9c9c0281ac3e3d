/// <summary>
/// Shows a narration line without a voice. DoCommand resets the timer, sends non-empty text to the
/// text manager and calls windowVoiceOff. Wait passes text manager states 2 and 1 through and
/// returns 1 while the story window is not shown. In auto mode it returns 1 until 2.0 of
/// AppTime.deltaTime has built up.
/// </summary>
public class StoryCommandText : StoryCommandBase {
	private float m_waitdeltaTime;

	public StoryCommandText(StoryScenarioData data) : base(data) { }

	public override sbyte Wait() {

		if( m_engine.textManager.IsWaitTextCommand == 2 ) {
			return 2;
		}
		
		if( m_engine.textManager.IsWaitTextCommand == 1 ) {
			return 1;
		}
		
		if( !m_engine.storyUIManager.isWindow ) {
			return 1;
		}
		
		if( m_engine.scenarioPlayer.isAuto ) {

			if (m_dataScenario.mText != string.Empty) {
				m_waitdeltaTime += AppTime.deltaTime;
				if ( m_waitdeltaTime < 2f ) {
					return 1;
				} else {
					return 0;
				}
			} else {
				return 0;
			}
		} else {
			return 0;
		}
	}
	
	public override bool IsHistory() {
		if (m_dataScenario.mText != string.Empty) {
			return true;
		}
		
		return false;
	}

	public override void DoCommand() {
		// アプリの時間設定を0にする。アニメの時間+Scaleの分待つ為

		m_waitdeltaTime = 0f;

		// メッセージ出力処理
		if (m_dataScenario.mText != string.Empty) {
			// 会話中
			m_engine.textManager.SendText (m_dataScenario);
		}

		m_engine.storyUIManager.windowVoiceOff ();
	}
}
