/*
 * Fades in the background named by arg1 at the layer named by arg3. A hidden existing background
 * is reused; otherwise one is built from the Bg or Bg02 base prefab, added to storyBgMainList and
 * positioned once. Wait holds on fades only when mPageCtrl is empty.
 */
using UnityEngine;

public class StoryCommandBg : StoryCommandBase
{
	private GameObject m_bg;

	private StoryBgMain m_bgMain;

	private float m_x;

	private float m_y;

	public StoryCommandBg(StoryScenarioData data)
		: base(data)
	{
	}

	public override sbyte Wait()
	{
		if (m_dataScenario.mPageCtrl != string.Empty)
		{
			return 0;
		}
		return m_engine.fadeManager.WaitAllWaitFade(m_dataScenario.mPageCtrl);
	}

	public override void DoCommand()
	{
		string mArg = m_dataScenario.mArg1;
		string mArg2 = m_dataScenario.mArg3;
		bool flag = m_engine.dataLoader.textureDatas.ContainsKey(mArg);
		bool flag2 = m_engine.dataLoader.layerDatas.ContainsKey(mArg2);
		// Both the texture and the layer must exist; otherwise the command does nothing.
		if (flag && flag2)
		{
			StoryTextureData storyTextureData = m_engine.dataLoader.textureDatas[mArg];
			StoryLayerData storyLayerData = m_engine.dataLoader.layerDatas[mArg2];
			m_bgMain = m_engine.GetBgMain(mArg);
			if (m_bgMain == null)
			{
				// Texture type "Bg02" picks the alternate base prefab.
				if (storyTextureData.mType == "Bg02")
				{
					m_bg = AppUIManager.CreateInstance(m_engine.story3DMain.storyBaseBg02, m_engine.story3DMain.storyContainerBg, "StoryMain");
				}
				else
				{
					m_bg = AppUIManager.CreateInstance(m_engine.story3DMain.storyBaseBg, m_engine.story3DMain.storyContainerBg, "StoryMain");
				}
				m_bg.name = storyTextureData.mLabel;
				m_bg.SetActive(false);
				m_bgMain = m_bg.GetComponent<StoryBgMain>();
				m_bgMain.BgPath = storyTextureData.mFileName;
				m_engine.story3DMain.storyBgMainList.Add(m_bgMain);
				// If either offset is given, an empty one falls back to the layer's value, since an
				// empty one makes float.Parse throw.
				if (m_dataScenario.mArg4 != string.Empty || m_dataScenario.mArg5 != string.Empty)
				{
					m_x = float.Parse((m_dataScenario.mArg4 != string.Empty) ? m_dataScenario.mArg4 : storyLayerData.mX, System.Globalization.CultureInfo.InvariantCulture);
					m_y = float.Parse((m_dataScenario.mArg5 != string.Empty) ? m_dataScenario.mArg5 : storyLayerData.mY, System.Globalization.CultureInfo.InvariantCulture);
				}
				else
				{
					m_x = float.Parse(storyLayerData.mX, System.Globalization.CultureInfo.InvariantCulture);
					m_y = float.Parse(storyLayerData.mY, System.Globalization.CultureInfo.InvariantCulture);
				}
				// The position is set only on creation, and z always comes from the layer: arg4
				// "100", an empty arg5 and layer (0, -50, 10) give (100, -50, 10).
				m_bg.transform.localPosition = new Vector3(m_x, m_y, float.Parse(storyLayerData.mZ, System.Globalization.CultureInfo.InvariantCulture));
			}
			else if (!m_bgMain.gameObject.activeSelf)
			{
				m_bg = m_bgMain.gameObject;
			}
			else if (m_bgMain.gameObject.activeSelf)
			{
				// An already visible background is neither retextured nor faded again.
				return;
			}
			m_bgMain.SetTextrue();
			// Ends any tween still moving this object so that it does not run alongside the fade.
			StoryTweenPlayer storyTweenPlayer = m_engine.tweenManager.Get(m_bgMain.gameObject);
			if ((bool)storyTweenPlayer)
			{
				storyTweenPlayer.ForceEndTween();
			}
			// Starts transparent so that the fade-in rises from alpha 0.
			m_bgMain.spriteRenderer.color = new Color(1f, 1f, 1f, 0f);
			m_bg.SetActive(true);
			float mDuration = 0.5f;
			// arg6 overrides the 0.5 second default; "1.2" fades over 1.2 seconds.
			if (m_dataScenario.mArg6 != string.Empty)
			{
				mDuration = float.Parse(m_dataScenario.mArg6, System.Globalization.CultureInfo.InvariantCulture);
			}
			m_engine.fadeManager.Fade(m_dataScenario.mPageCtrl, StoryFadePlayer.FadeType.FadeIn, m_bgMain.spriteRenderer, mDuration);
		}
	}
}
