/*
 * Runs the scout presentation in two coroutines that share the skip flag. ScoutStandby clears the
 * flag, hides the result button set and binds the skip, back and retry buttons. ScoutStart then
 * plays the stage sequence of each non-null Stage00 to Stage04 with its child sequences, yielding
 * a frame at a time until the stage finishes or a skip comes. ScoutStandby must run before each
 * ScoutStart, because a skip left from the last play would end the loop at once. Retry sends
 * scout/play again and calls ReAwake on an OK status, or opens the network error dialog otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using Flux;
using UnityEngine;

/// <summary>
/// スカウト演出の進行: AppSceneScoutMain が Init で組んだ Stage00～Stage04 のシーケンスを順に再生する。
/// スキップボタンで残りを止め、最後のステージのまま結果としてボタンセットを出す
/// (スカウトTOPへ戻る / もう一度 scout/play を送って AppSceneScoutMain.ReAwake で再演出)
/// </summary>
public class ScoutMainManager : BaseFluxManager<ScoutMainManager>
{
	// ボタンセット (ScoutMainUI.ctrlBtnSet) の中のボタンの名前は ScoutMain.prefab のデータだけが持ち、コードからは分からない。
	// ここの二つは仮の名前 (戻る / もう一度)
	const string BtnBackName = "BtnBack";
	const string BtnRetryName = "BtnRetry";

	/// <summary>
	/// Only the skip handler and ScoutStandby write this; ScoutStart reads it every frame.
	/// </summary>
	bool m_skip;

	/// <summary>
	/// 再生前の準備: スキップボタンを受け付け、結果のボタンセットを隠してそのボタンを結ぶ。
	/// 再演出 (ReAwake) の Init でも呼ばれるので、ボタンの処理は足さずに置き換える
	/// </summary>
	public IEnumerator ScoutStandby()
	{
		m_skip = false;
		ScoutMainUI ui = AppScene<AppSceneScoutMain>.Instance.ScoutMainUI;
		// 置き換えるとクリック音の処理も消えるので、FriendMain と同じく処理の中で鳴らす
		if (ui.btnSkip != null) {
			UIEventListener.Get(ui.btnSkip).onClick = go => { m_skip = true; MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay(); };
		}
		// ボタンセットは結果まで出さない (再演出では前の結果のものを消す)
		ui.ctrlBtnSet.gameObject.SetActive(false);
		// Assigning onClick, rather than adding to it, replaces any handler left from an earlier
		// standby.
		UIEventListener.Get(ui.ctrlBtnSet.transform.Find(BtnBackName).gameObject).onClick = go => { AppSceneManager.Next(AppScreen.ScreenType.Scout_Top); MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay(); };
		UIEventListener.Get(ui.ctrlBtnSet.transform.Find(BtnRetryName).gameObject).onClick = go => { retry(); MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay(); };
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
		// Testing the flag here keeps every later stage from starting once one has been skipped.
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
			// Only a skip leaves the wait with the stage unfinished, so only then are the stage
			// and its children stopped.
			if (m_skip) {
				stages[i].Stop();
				if (children[i] != null) {
					foreach (FSequence child in children[i]) {
						if (child != null) child.Stop();
					}
				}
			}
		}
		// 結果: 最後のステージのまま、ボタンセットを出す (ステート名 In はほかの画面のボタンセットと同じ。これもデータが持つ名前)
		scene.ScoutMainUI.ctrlBtnSet.gameObject.SetActive(true);
		AnimatorHelper.Get(scene.ScoutMainUI.ctrlBtnSet).Play("In", null, null);
	}

	/// <summary>
	/// もう一度: 同じスカウト・消費種別で scout/play を送り、新しい結果 (ReAwake が読む返答) で演出をやり直す
	/// </summary>
	void retry()
	{
		AppSceneScoutMain scene = AppScene<AppSceneScoutMain>.Instance;
		SysRequestScout.Play(scene.ScoutId, scene.ScoutConsumeType, statusCode => {
			if (statusCode == Comm.Api.enStatusCode.OK) {
				scene.ItemEventInfo = Comm.ApiCommManager.Instance.DataStoreReader.ScoutPlay.body.scout;
				scene.ReAwake();
			} else {
				DialogNetworkError.OpenTop(statusCode);
			}
		});
	}
}
