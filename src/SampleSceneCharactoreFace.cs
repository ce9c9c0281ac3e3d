/*
 * Cycles through a character's face sprites while cross-fading between a sprite and a UI texture.
 * Update moves the sprite index forward every FadeSec seconds and runs the current procedure step.
 * outProc and inProc take turns as that step, and each one lasts FadeSec before handing over to
 * the other.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// キャラクタの顔を切り替え表示するサンプルクラス
/// </summary>
public class SampleSceneCharactoreFace : MonoBehaviour
{
	/// <summary>
	/// フェード時間
	/// </summary>
	public const float FadeSec = 2f;
	/// <summary>
	/// SpriteAlphaTransition
	/// </summary>
	[SerializeField]
	private SpriteAlphaTransition m_spriteTransition;
	/// <summary>
	/// UITextureAlphaTransition
	/// </summary>
	[SerializeField]
	private UITextureAlphaTransition m_textureTransition;
	/// <summary>
	/// SpriteDecal
	/// </summary>
	[SerializeField]
	private SpriteDecal m_sprite;
	/// <summary>
	/// スプライトデータリスト
	/// </summary>
	private List<UISpriteData> m_spriteDatas;
	/// <summary>
	/// 表示中のスプライトINDEX
	/// </summary>
	private int m_spriteIndex;
	/// <summary>
	/// スプライトタイマー
	/// </summary>
	private float m_spriteSec;
	/// <summary>
	/// タイマー
	/// </summary>
	private float m_sec;

	/// <summary>
	/// プロシージャ
	/// </summary>
	private Procedure m_proc = new Procedure();

	/// <summary>
	/// 初期化
	/// </summary>
	private void Awake()
	{
		m_proc.Func = outProc;
		m_spriteDatas = m_sprite.Atlas.spriteList;
	}

	/// <summary>
	/// 更新
	/// </summary>
	private void Update()
	{
		m_proc.Update();

		m_spriteSec += AppTime.deltaTime;
		// Subtracting instead of zeroing keeps the overshoot, so a timer at 2.03 carries on from
		// 0.03.
		if (m_spriteSec > FadeSec)
		{
			m_spriteSec -= FadeSec;
			m_spriteIndex++;
			// This wraps the index, so with three sprites index 2 becomes 3 % 3 = 0.
			m_spriteIndex %= m_spriteDatas.Count;
			m_sprite.SpriteData = m_spriteDatas[m_spriteIndex];
		}
	}

	/// <summary>
	/// 切り替え処理OUT
	/// </summary>
	private void outProc()
	{
		m_sec += AppTime.deltaTime;
		// The rate is not clamped, so on the last frame it can pass 1; for example 2.02 / 2 gives
		// 1.01 before the timer resets.
		float rate = m_sec / FadeSec;

		// The sprite fades down while the texture fades up, and each AddColor is a grey equal to
		// its own cutoff; at rate 0.25 the sprite gets 0.75 and the texture 0.25.
		m_spriteTransition.Cutoff = 1f - rate;
		m_spriteTransition.AddColor = new Color(
								m_spriteTransition.Cutoff,
								m_spriteTransition.Cutoff,
								m_spriteTransition.Cutoff);

		m_textureTransition.Cutoff = rate;
		m_textureTransition.AddColor = new Color(
								m_textureTransition.Cutoff,
								m_textureTransition.Cutoff,
								m_textureTransition.Cutoff);

		if (m_sec >= FadeSec)
		{
			// Zeroing drops the overshoot, unlike the sprite timer, so the two 2-second cycles can
			// drift apart over time.
			m_sec = 0f;
			m_proc.Func = inProc;
		}
	}

	/// <summary>
	/// 切り替え処理IN
	/// </summary>
	private void inProc()
	{
		m_sec += AppTime.deltaTime;
		float rate = m_sec / FadeSec;

		m_spriteTransition.Cutoff = rate;
		m_spriteTransition.AddColor = new Color(
								m_spriteTransition.Cutoff,
								m_spriteTransition.Cutoff,
								m_spriteTransition.Cutoff);

		m_textureTransition.Cutoff = 1f - rate;
		m_textureTransition.AddColor = new Color(
								m_textureTransition.Cutoff,
								m_textureTransition.Cutoff,
								m_textureTransition.Cutoff);

		if (m_sec >= FadeSec)
		{
			m_sec = 0f;
			m_proc.Func = outProc;
		}
	}
}
