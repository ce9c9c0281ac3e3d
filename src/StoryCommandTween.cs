/// <summary>
/// Starts a tween on a scene object named by mArg1. The name is looked up first in the character
/// data, then in the texture data. There, mType Bg, Bg02, Obj or Effect picks which engine object
/// to fetch; other types leave no player. The tween plays only when a player was found. Wait
/// returns 0 at once when page control is set, and otherwise returns the tween manager's wait
/// state.
/// </summary>
public class StoryCommandTween : StoryCommandBase {

	#region Property
	private StoryTweenPlayer m_tweenPlayer;
	#endregion

	#region Constractor
	public StoryCommandTween(StoryScenarioData data) : base(data) { }
	#endregion

	#region OverrideFunction
	public override sbyte Wait() {
		if ( m_dataScenario.mPageCtrl != string.Empty ) {
			return 0;
		}

		return m_engine.tweenManager.WaitAllTween ();
	}

	public override void DoCommand () {
		// キャラから探して、無かったら画像から種類別に探して実行する
		StoryCharaData charaData;
		StoryTextureData textureData;
		if( m_engine.dataLoader.charaDatas.TryGetValue( m_dataScenario.mArg1, out charaData ) ) {
			m_tweenPlayer = m_engine.tweenManager.Get (m_engine.GetCharactor (m_dataScenario.mArg1).gameObject);
		} else if( m_engine.dataLoader.textureDatas.TryGetValue ( m_dataScenario.mArg1, out textureData ) ) {
			switch (m_engine.dataLoader.textureDatas [m_dataScenario.mArg1].mType) {
			case "Bg" :
			case "Bg02" :
				m_tweenPlayer = m_engine.tweenManager.Get (m_engine.GetBgMain (m_dataScenario.mArg1).gameObject);
				break;
			case "Obj" :
				m_tweenPlayer = m_engine.tweenManager.Get (m_engine.GetObjMain (m_dataScenario.mArg1).gameObject);
				break;
			case "Effect" :
				m_tweenPlayer = m_engine.tweenManager.Get (m_engine.GetEffectMain (m_dataScenario.mArg1).gameObject);
				break;
			default :
				break;
			}
		}
		
		if( m_tweenPlayer ) {
			m_engine.tweenManager.play (m_dataScenario, m_tweenPlayer);
		}
	}
	#endregion
}
