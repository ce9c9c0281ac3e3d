/*
 * Fades in an object sprite named by mArg1 on the layer given in mArg3. It reuses an inactive
 * registered StoryObjMain, or builds one from storyBaseObj or storyBaseObj02 if none is
 * registered. It does nothing if the object is already active or if either table lookup fails.
 * Position comes from mArg4/mArg5 with layer fallbacks. The texture is then applied, alpha set to
 * 0, and the fade manager brings the sprite in over mArg6 seconds, 0.5 by default.
 */
using System;
using UnityEngine;

public class StoryCommandObj : StoryCommandBase {
	GameObject m_go;
	StoryObjMain m_objMain = null;
	float m_x, m_y;

	public StoryCommandObj( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		if (m_dataScenario.mPageCtrl != string.Empty) {
			return 0;
		}
		return m_engine.fadeManager.WaitAllWaitFade(m_dataScenario.mPageCtrl);
	}

	public override void DoCommand()
	{
		StoryTextureData textureDatas;
		StoryLayerData layerDatas;
		if (m_engine.dataLoader.textureDatas.TryGetValue(m_dataScenario.mArg1, out textureDatas) && m_engine.dataLoader.layerDatas.TryGetValue(m_dataScenario.mArg3, out layerDatas))
		{
			m_objMain = m_engine.GetObjMain(m_dataScenario.mArg1);
			if (m_objMain == null) {
				// Texture type "Obj02" selects the second base prefab; any other type uses
				// storyBaseObj.
				if (textureDatas.mType == "Obj02") {
					m_go = UnityEngine.Object.Instantiate(m_engine.story3DMain.storyBaseObj02) as GameObject;
				} else {
					m_go = UnityEngine.Object.Instantiate(m_engine.story3DMain.storyBaseObj) as GameObject;
				}
				m_go.transform.parent = m_engine.story3DMain.storyContainerObj.transform;
				m_go.transform.localScale = Vector3.one;
				// The new object stays inactive until its position, texture and transparent colour
				// have been set further down.
				m_go.SetActive(false);
				m_go.name = textureDatas.mLabel;

				m_objMain = m_go.GetComponent<StoryObjMain>();
				m_engine.story3DMain.storyObjMainList.Add(m_objMain);
			} else if (!m_objMain.gameObject.activeSelf) {
				m_go = m_objMain.gameObject;
			} else if (m_objMain.gameObject.activeSelf) {
				return;
			}

			// If either mArg4 or mArg5 is set, an empty one falls back to the layer's value;
			// otherwise the layer's X and Y are used. Z always comes from the layer.
			if (m_dataScenario.mArg4 != string.Empty || m_dataScenario.mArg5 != string.Empty) {
				// For example, mArg4 "10" with an empty mArg5 and a layer of X "0", Y "-20" gives
				// m_x = 10 and m_y = -20.
				m_x = float.Parse((m_dataScenario.mArg4 != string.Empty) ? m_dataScenario.mArg4 : layerDatas.mX, System.Globalization.CultureInfo.InvariantCulture);
				m_y = float.Parse((m_dataScenario.mArg5 != string.Empty) ? m_dataScenario.mArg5 : layerDatas.mY, System.Globalization.CultureInfo.InvariantCulture);
			} else {
				m_x = float.Parse(layerDatas.mX, System.Globalization.CultureInfo.InvariantCulture);
				m_y = float.Parse(layerDatas.mY, System.Globalization.CultureInfo.InvariantCulture);
			}

			// Any tween on this object is forced to its end before the position is written, so the
			// new position is set after it.
			var playerTween = m_engine.tweenManager.Get(m_objMain.gameObject);
			if (playerTween) {
				playerTween.ForceEndTween();
			}

			m_go.transform.localPosition = new Vector3(m_x, m_y, float.Parse(layerDatas.mZ, System.Globalization.CultureInfo.InvariantCulture));
			m_objMain.spriteTexture.Texture = m_engine.GetTexture(textureDatas.mFileName);
			// Alpha starts at 0 so that the FadeIn begins from fully transparent.
			m_objMain.spriteRenderer.color = new Color(1,1,1,0);
			m_go.SetActive(true);
			float time = 0.5f;
			if (m_dataScenario.mArg6 != string.Empty) {
				time = float.Parse (m_dataScenario.mArg6, System.Globalization.CultureInfo.InvariantCulture);
			}
			// mPageCtrl is passed to the fade manager; Wait consults the manager only when
			// mPageCtrl is empty.
			m_engine.fadeManager.Fade(m_dataScenario.mPageCtrl, StoryFadePlayer.FadeType.FadeIn, m_objMain.spriteRenderer, time, null);
		}
	}
}
