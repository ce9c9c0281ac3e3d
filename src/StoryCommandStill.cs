/*
 * Shows a still illustration named by mArg1 on the layer given in mArg3. In auto mode Wait holds
 * for 1.5 seconds; otherwise it returns the input manager's wait value. A new StoryIllustMain is
 * built from storyBaseIllust and gets its texture and position only when it is created. An
 * inactive registered one is reused as it is, and an active one makes DoCommand return without
 * changes. The sprite and its filter both start transparent and fade in, after which the input
 * manager is set to its wait status.
 */
using UnityEngine;

public class StoryCommandStill : StoryCommandBase {

	GameObject m_go;
	StoryIllustMain m_illustMain = null;
	float m_x, m_y;
	float m_waitdeltaTime;

	public StoryCommandStill( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		// Auto mode adds up AppTime.deltaTime from the reset in DoCommand; at 30 fps, 1.5 s is
		// reached around the 45th frame and Wait returns 0.
		if (m_engine.scenarioPlayer.isAuto) {
			m_waitdeltaTime += AppTime.deltaTime;
			if (m_waitdeltaTime < 1.5f) {
				return 1;
			}
			return 0;
		}
		return m_engine.inputManager.IsWaitInputCommand();
	}

	public override void DoCommand()
	{
		// The timer is reset here so that each run gets the full 1.5 seconds in auto mode.
		m_waitdeltaTime = 0;
		StoryTextureData textureDatas;
		StoryLayerData layerDatas;
		if (m_engine.dataLoader.textureDatas.TryGetValue(m_dataScenario.mArg1, out textureDatas) && m_engine.dataLoader.layerDatas.TryGetValue(m_dataScenario.mArg3, out layerDatas))
		{
			m_illustMain = m_engine.GetIllustMain(m_dataScenario.mArg1);
			if (m_illustMain == null) {
				m_go = GameObject.Instantiate(m_engine.story3DMain.storyBaseIllust) as GameObject;
				m_go.transform.parent = m_engine.story3DMain.storyContainerObj.transform;
				m_go.transform.localScale = Vector3.one;
				m_go.name = textureDatas.mLabel;
				m_go.SetActive(false);
				
				m_illustMain = m_go.GetComponent<StoryIllustMain>();
				m_engine.story3DMain.storyIllustMainList.Add(m_illustMain);
				m_illustMain.spriteTexture.Texture = m_engine.GetTexture(textureDatas.mFileName);
				
				// Position is worked out only for a new illustration; a reused one keeps its
				// earlier placement even if mArg4 or mArg5 differ.
				if (m_dataScenario.mArg4 != string.Empty || m_dataScenario.mArg5 != string.Empty) {
					m_x = float.Parse((m_dataScenario.mArg4 != string.Empty) ? m_dataScenario.mArg4 : layerDatas.mX, System.Globalization.CultureInfo.InvariantCulture);
					m_y = float.Parse((m_dataScenario.mArg5 != string.Empty) ? m_dataScenario.mArg5 : layerDatas.mY, System.Globalization.CultureInfo.InvariantCulture);
				} else {
					m_x = float.Parse(layerDatas.mX, System.Globalization.CultureInfo.InvariantCulture);
					m_y = float.Parse(layerDatas.mY, System.Globalization.CultureInfo.InvariantCulture);
				}
				m_go.transform.localPosition = new Vector3(m_x, m_y, float.Parse(layerDatas.mZ, System.Globalization.CultureInfo.InvariantCulture));
			} else if (!m_illustMain.gameObject.activeSelf) {
				m_go = m_illustMain.gameObject;
			} else if (m_illustMain.gameObject.activeSelf) {
				return;
			} 
			// The filter is black with alpha 0, so both renderers start invisible before their
			// fades.
			m_illustMain.spriteRenderer.color = new Color(1,1,1,0);
			m_illustMain.spriteRendererFilter.color = new Color(0,0,0,0);

			m_go.SetActive(true);

			float time = 0.5f;

			if (m_dataScenario.mArg6 != string.Empty) {
				time = float.Parse (m_dataScenario.mArg6, System.Globalization.CultureInfo.InvariantCulture);
			}
			// "NoWait" is passed instead of mPageCtrl because Wait here depends on the input
			// manager, not on the fades.
			m_engine.fadeManager.Fade("NoWait", StoryFadePlayer.FadeType.FadeIn, m_illustMain.spriteRenderer, time, null);
			m_engine.fadeManager.Fade("NoWait", StoryFadePlayer.FadeType.FadeIn, m_illustMain.spriteRendererFilter, time, null);

			// StoryCommandStillOff undoes this with setStatusNone once its fade-out completes.
			m_engine.inputManager.setStatusWait();
		}
	}
}
