/*
 * Plays the ResultClear_In animation from the start. When it ends, it plays the digest04 voice of
 * the character on the first deck card if that cue sheet is found, then calls the optional action.
 */
using UnityEngine;

/// <summary>
/// ライブハウス　リザルト　討伐成功
/// </summary>
public class DigestResultClearMain : MonoBehaviour
{
	/// <summary>討伐成功のアニメーター</summary>
	public Animator resultCearAnimator;

	/// <summary>
	/// 演出開始
	/// </summary>
	public void In(System.Action action = null)
	{
		AnimatorHelper Animator = AnimatorHelper.Get(resultCearAnimator);
		Animator.Stop();
		Animator.Play("ResultClear_In", (go) =>
		{
			//キャラボイス再生
			int _card_id = SysUser.GetCardObject(AppScene<AppSceneDigestMain>.Instance.DeckInfo.deckInfo.card_no_1.Value).card_id;
			int _chara_id = SysMaster.GetCardObject(_card_id).chara_id;
			// A missing cue sheet only skips the voice; the action still runs.
			AppCueSheet _voicCharaCueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GetInGameVoice(_chara_id).cueSheetName);
			if (_voicCharaCueSheet != null)
			{
				_voicCharaCueSheet.playVoice("digest04");
			}

			if (action != null)
			{
				action();
			}
		}, null);
	}
}
