/*
 * Drives one speech-emotion display. Init lowers it only for emotion number 4 when
 * AppView.IsAspectOver is set. SetPosition mirrors the object and its crop child. Play, Off and
 * Stop pass this object's animator to the shared StoryEngine animation manager.
 */
using UnityEngine;
using System;

/// <summary>
/// セリフ
/// </summary>
public class StoryEmoMain : MonoBehaviour
{
	// 注意
	private const int No_Note = 4;
	private const int PosY_Note = -25;

	// アニメーター
	public Animator animator;

	// クロップ用
	public GameObject crlPos;

	// 初期化
	public void Init(int emotion_no)
	{
		// 表示比率によるY座標補正
		if((AppView.IsAspectOver) && (emotion_no == No_Note))
		{
			this.transform.localPosition = new Vector3(0, PosY_Note, 0);
		}
	}

	// 左右で反転
	public void SetPosition(bool isRight, bool isReverse)
	{
		// セリフ位置
		Vector3 pos = this.transform.localScale;
		// Only the sign of the X scale is replaced, so Y and Z scale are kept; isRight and
		// isReverse flip the object and the crop child independently.
		pos.x = (isRight) ? -1 : 1;
		this.transform.localScale = pos;

		// クロップ
		pos = crlPos.transform.localScale;
		pos.x = (isReverse) ? -1 : 1;
		crlPos.transform.localScale = pos;
	}

	/// <summary>
	/// アニメーション再生
	/// </summary>
	public void Play(string waitType, Action onFinish = null)
	{
		StoryEngine.Instance.animationManager.Play(waitType, animator, "InOut", onFinish);
	}

	/// <summary>
	/// アニメーション非表示
	/// </summary>
	public void Off()
	{
		StoryEngine.Instance.animationManager.Play(string.Empty, animator, "Off");
	}

	/// <summary>
	/// アニメーション停止
	/// </summary>
	public void Stop()
	{
		StoryEngine.Instance.animationManager.Stop(animator);
	}

	/// <summary>
	/// アニメーション再生中
	/// </summary>
	public bool IsPlay
	{
		get 
		{
			bool is_played = AnimatorHelper.Get(this.animator).IsPlay;

			// 消えてるかどうか
			if(is_played == false)
			{
				return false;
			}

			// Layer 0 sitting in the "Off" state counts as not playing, so after Off() this
			// reports false even while the helper still says playing.
			if(animator.GetCurrentAnimatorStateInfo(0).IsName("Off") == true)
			{
				return false;
			}

			return true;
		}
	}
}
