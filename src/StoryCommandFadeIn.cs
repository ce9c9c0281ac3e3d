/*
 * Fades in the full-screen filter. The filter widget starts at alpha 0, and its sprite is tinted
 * with a six-digit hex colour from mArg2, black by default. The fade manager then brings the
 * widget in over mArg6 seconds, 0.5 by default. The filter's box collider is switched on before
 * the fade starts. Nothing happens if storyFilterMain is not set.
 */
using System;
using UnityEngine;

public class StoryCommandFadeIn : StoryCommandBase {

	public StoryCommandFadeIn( StoryScenarioData data )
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
		if (m_engine.storyFilterMain) {
			UIWidget widget = m_engine.storyFilterMain.filterUIWidget;
			widget.alpha = 0.0f;
			
			UISprite uiSprite = m_engine.storyFilterMain.filterUISprite;
			string color = "000000";
			// Only a six-character mArg2 is used. For example, "FF8000" gives r = 255/255 = 1, g =
			// 128/255 ≈ 0.502 and b = 0. Any other length falls back to black, and six characters
			// that are not hex digits make Int32.Parse throw.
			if (m_dataScenario.mArg2.Length == 6) {
				color = m_dataScenario.mArg2;
			}
			float r = (float)Int32.Parse(color.Substring(0, 2), System.Globalization.NumberStyles.HexNumber)/255.0f;
			float g = (float)Int32.Parse(color.Substring(2, 2), System.Globalization.NumberStyles.HexNumber)/255.0f;
			float b = (float)Int32.Parse(color.Substring(4, 2), System.Globalization.NumberStyles.HexNumber)/255.0f;
			uiSprite.color = new Color(r, g, b, 1.0f);
			m_engine.storyFilterMain.gameObject.SetActive(true);
			float time = 0.5f;
			if (m_dataScenario.mArg6 != string.Empty) {
				// InvariantCulture makes "1.5" parse as one and a half seconds whatever the device
				// locale is.
				time = float.Parse (m_dataScenario.mArg6, System.Globalization.CultureInfo.InvariantCulture);
			}
			m_engine.storyFilterMain.filterBoxCollider.enabled = true;
			m_engine.fadeManager.Fade(m_dataScenario.mPageCtrl, StoryFadePlayer.FadeType.FadeIn, widget, time, null);
		}
	}
}
