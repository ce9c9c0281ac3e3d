/*
 * Shows a story effect for the key in mArg1. It first asks the engine for an existing
 * StoryEffectMain. If there is none, it builds one from the prefab named by that key's texture
 * entry and adds it to storyEffectMainList. It then sets sound cues from mVoice, scale from
 * mArg4/mArg5, the filter flag from mArg2 and position from the mArg3 layer, before activating the
 * effect and calling the virtual AnimePlay hook. Wait holds the command only while mPageCtrl is
 * empty and the effect reports IsAnimePlaying.
 */
using System;
using UnityEngine;

public class StoryCommandEffIn : StoryCommandBase {
	private StoryEffectMain m_effectMain;

	public StoryCommandEffIn( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		// A non-empty mPageCtrl makes Wait return 0 at once, so the scenario moves on while the
		// effect is still animating.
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

		if (m_effectMain == null) {
			StoryTextureData effectTextureData;
			// If mArg1 has no texture entry, no effect is built, m_effectMain stays null and the
			// rest of DoCommand is skipped.
			if (m_engine.dataLoader.textureDatas.TryGetValue(m_dataScenario.mArg1, out effectTextureData)) {
				string effectName = effectTextureData.mFileName;

				GameObject storyEffect = m_engine.GetPrefab(effectName);
				storyEffect.transform.parent = m_engine.story3DMain.storyContainerEffect.transform;
				storyEffect.transform.localScale = Vector3.one;
				storyEffect.name = m_dataScenario.mArg1;

				m_effectMain = storyEffect.GetComponent<StoryEffectMain>();
				m_engine.story3DMain.storyEffectMainList.Add(m_effectMain);
			}
		}
		if (m_effectMain != null) {
			// mVoice is split on commas into one cue set per entry, so the array keeps the same
			// order as the entries. An entry missing from soundDatas still gets a fresh
			// CueSheetSet with its fields unset; for "a,b" where only "a" is known, the second set
			// is left empty.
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
			bool isFilter = true;
			// Only the exact string "Off" turns the filter off; any other mArg2 value leaves it
			// on.
			if (m_dataScenario.mArg2 == "Off") {
				isFilter = false;
			}
			m_effectMain.SetLocalScale(m_dataScenario.mArg4, m_dataScenario.mArg5);
			m_effectMain.SetFilter(isFilter);
			m_effectMain.gameObject.SetActive(true);

			StoryLayerData layer;
			if (m_engine.dataLoader.layerDatas.TryGetValue(m_dataScenario.mArg3, out layer)) {
				m_effectMain.SetPosition(layer);
			}
			
			AnimePlay(m_effectMain);
		}
	}

	/// <summary>
	/// The default animation runs In with an empty completion callback, so the effect stays active
	/// afterwards; StoryCommandEffInOut overrides this.
	/// </summary>
	public virtual void AnimePlay(StoryEffectMain storyEffectMain_) {
		storyEffectMain_.In(delegate {});
	}
}
