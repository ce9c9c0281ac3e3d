/*
 * Hides a story effect that already exists under mArg1. It loads sound cues from mVoice the same
 * way StoryCommandEffIn does, then plays Off or Out and deactivates the GameObject in the
 * completion callback. Nothing is created when the effect is missing.
 */
using System;
using UnityEngine;

public class StoryCommandEffOut : StoryCommandBase {
	private StoryEffectMain m_effectMain;

	public StoryCommandEffOut( StoryScenarioData data)
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		// Waits only when mPageCtrl is empty. If DoCommand found no effect, m_effectMain is null
		// and Wait returns 0.
		if (m_dataScenario.mPageCtrl == string.Empty) {
			if (m_effectMain != null && m_effectMain.IsAnimePlaying) {
				return 1;
			}
		}
		return 0;
	}

	public override void DoCommand()
	{
		m_effectMain = m_engine.GetEffectMain(m_dataScenario.mArg1);

		if (m_effectMain != null) {
			string[] se = m_dataScenario.mVoice.Split(',');
			SoundPlayerEffectSe.CueSheetSet[] cueSheetSets = new SoundPlayerEffectSe.CueSheetSet[se.Length];
			for (int i = 0; i < se.Length; i++) {
				SoundPlayerEffectSe.CueSheetSet currentset = new SoundPlayerEffectSe.CueSheetSet();
				StorySoundData sound;
				if (m_engine.dataLoader.soundDatas.TryGetValue(se[i], out sound)) {
					currentset.cueName = sound.mCueName;
					currentset.cueSheetName = sound.mCueSheet;
				}
				cueSheetSets[i] = currentset;
			}
			m_effectMain.SetcueSheet(cueSheetSets);
			// An mArg2 of exactly "Off" selects the Off animation; any other value plays Out.
			if (m_dataScenario.mArg2 == "Off") {
				m_effectMain.Off(delegate {
					m_effectMain.gameObject.SetActive(false);
				});
			} else {
				m_effectMain.Out(delegate {
					m_effectMain.gameObject.SetActive(false);
				});
			}
		}
	}
}
