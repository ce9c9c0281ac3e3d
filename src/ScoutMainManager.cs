using System.Collections;
using System.Collections.Generic;
using Flux;
using UnityEngine;

/// <summary>
/// スカウト演出の進行: AppSceneScoutMain が Init で組んだ Stage00～Stage04 のシーケンスを順に再生する。
/// スキップボタンで残りを止め、最後にスカウトTOPへ戻る
/// </summary>
public class ScoutMainManager : BaseFluxManager<ScoutMainManager>
{
	bool m_skip;

	/// <summary>
	/// 再生前の準備: スキップボタンを受け付ける
	/// </summary>
	public IEnumerator ScoutStandby()
	{
		m_skip = false;
		ScoutMainUI ui = AppScene<AppSceneScoutMain>.Instance.ScoutMainUI;
		if (ui != null && ui.btnSkip != null) {
			AppClickSoundEventClick.Get(ui.btnSkip).onClick += go => m_skip = true;
		}
		yield break;
	}

	public IEnumerator ScoutStart()
	{
		AppSceneScoutMain scene = AppScene<AppSceneScoutMain>.Instance;
		FSequence[] stages = {
			scene.Stage00 != null ? scene.Stage00.stageSequence : null,
			scene.Stage01 != null ? scene.Stage01.stageSequence : null,
			scene.Stage02 != null ? scene.Stage02.stageSequence : null,
			scene.Stage03 != null ? scene.Stage03.stageSequence : null,
			scene.Stage04 != null ? scene.Stage04.stageSequence : null,
		};
		List<FSequence>[] children = {
			scene.Stage00 != null ? scene.Stage00.sequenceList : null,
			scene.Stage01 != null ? scene.Stage01.sequenceList : null,
			scene.Stage02 != null ? scene.Stage02.sequenceList : null,
			scene.Stage03 != null ? scene.Stage03.sequenceList : null,
			scene.Stage04 != null ? scene.Stage04.sequenceList : null,
		};
		for (int i = 0; i < stages.Length && !m_skip; i++) {
			if (stages[i] == null) continue;
			stages[i].Play();
			if (children[i] != null) {
				foreach (FSequence child in children[i]) {
					if (child != null) child.Play();
				}
			}
			while (!stages[i].IsFinished && !m_skip) {
				yield return null;
			}
			if (m_skip) {
				stages[i].Stop();
				if (children[i] != null) {
					foreach (FSequence child in children[i]) {
						if (child != null) child.Stop();
					}
				}
			}
		}
		AppSceneManager.Next(AppScreen.ScreenType.Scout_Top);
	}
}
