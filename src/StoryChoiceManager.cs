using UnityEngine;

/// <summary>
/// The state of the choice buttons: a choice-end command waits while they are up, and once one is
/// picked the buttons are removed and the script goes on at the label the button jumped to.
/// </summary>
public class StoryChoiceManager : MonoBehaviour
{
	ChoiceStatus m_choiceStatus = ChoiceStatus._kNone;

	public void setSelectionStatusWaitInupt() {
		m_choiceStatus = ChoiceStatus._kWaitInput;
	}
	public void setChoiceStatusClear() {
		m_choiceStatus = ChoiceStatus._kClear;
	}
	public void setChoiceStatusNone() {
		m_choiceStatus = ChoiceStatus._kNone;
	}

	/// <summary>
	/// Ends the list of choices; from here the script waits for one to be picked.
	/// </summary>
	public void SetSelectionEnd( string selectionEnd_ ) {
		m_choiceStatus = ChoiceStatus._kWaitInput;
	}

	/// <summary>
	/// 1 while the buttons wait for a pick. The frame after a pick the buttons are destroyed and
	/// the panel switched off, as a history step does, and 0 lets the script go on.
	/// </summary>
	public sbyte IsWaitChoiceCommand() {
		switch( m_choiceStatus ) {
		case ChoiceStatus._kWaitInput:
			return 1;
		case ChoiceStatus._kClear:
			StoryEngine engine = MonoSingleton<StoryEngine>.Instance;
			for( int i = 0, max = engine.choiceList.Count; i < max; i++ ) {
				engine.DestroyGameObject( engine.choiceList[ i ].gameObject );
			}
			engine.choiceList.Clear();
			engine.storyMain.choiceAnimator.Play( "Off" );
			m_choiceStatus = ChoiceStatus._kNone;
			return 0;
		default:
			return 0;
		}
	}

	enum ChoiceStatus
	{
		_kNone,			// 処理無し
		_kWaitInput,	// 入力待ち
		_kClear,		// 選択済み
	};
}
