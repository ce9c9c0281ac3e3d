using System;
using UnityEngine;

/// <summary>
/// キャラSDオブジェクト設定.
/// </summary>
public class CharactorSdScript : MonoBehaviour {

	//==============================================================================
	// インスペクタ設定値.
	//==============================================================================
	/// <summary>
	/// 角度制御オブジェクト.
	/// </summary>
	public GameObject ctrlAngleObj;

	/// <summary>
	/// 上半身制御オブジェクト.
	/// </summary>
	public GameObject ctrlTopObj;

	/// <summary>
	/// アクト制御オブジェクト.
	/// </summary>
	public GameObject ctrlActObj;

	/// <summary>
	/// 挙動別-エモ 制御オブジェクト.
	/// </summary>
	public GameObject linkEmoObj;

	/// <summary>
	/// 挙動別-エフェクト01 制御オブジェクト.
	/// </summary>
	public GameObject linkEff01Obj;

	/// <summary>
	/// 挙動別-エフェクト02 制御オブジェクト.
	/// </summary>
	public GameObject linkEff02Obj;

	/// <summary>
	/// 骨盤制御オブジェクト.
	/// </summary>
	public GameObject ctrlPelvis;

	/// <summary>
	/// キャラSDアニメを制御するAnimator.
	/// </summary>
	[NonSerialized]
	public Animator ChrSdAnimator;

	/// <summary>
	/// ctrlAngleアニメ制御用Animator.
	/// </summary>
	[NonSerialized]
	public Animator ctrlAngleAnimator;

	/// <summary>
	/// ctrlTopアニメ制御用Animator.
	/// </summary>
	[NonSerialized]
	public Animator ctrlTopAnimator;

	/// <summary>
	/// ctrlActアニメ制御用Animator.
	/// </summary>
	[NonSerialized]
	public Animator ctrlActAnimator;

	/// <summary>
	/// ctrlFaceアニメ制御用Animator.
	/// </summary>
	[NonSerialized]
	public Animator ctrlFaceAnimator;

	//==============================================================================
	// プライベート変数.
	//==============================================================================
	private SpriteRenderer[] m_spriteRenderers;
	private MaterialPropertyBlock m_textureBlock;

	//==============================================================================
	// メソッド.
	//==============================================================================
	//------------------------------------------------------------------------------
	// Unity標準メソッド.
	//------------------------------------------------------------------------------
	/// <summary>
	/// 初期化.
	/// </summary>
	void Awake() {
		// Includes inactive children, so hidden parts also get the new texture. The array is
		// filled once, so renderers added later are never updated.
		m_spriteRenderers = ctrlAngleObj.GetComponentsInChildren<SpriteRenderer>(true);
	}

	/// <summary>
	/// 開始.
	/// </summary>
	void OnEnable() {
		setTextureBlock();	// NOTE : GC対策.
	}

	/// <summary>
	/// Returns null until SetTexture has been called, because the block is only created there.
	/// </summary>
	public Texture GetTexture() {
		Texture texture = null;
		if( m_textureBlock != null ) {
			texture = m_textureBlock.GetTexture("_MainTex");
		}
		return texture;
	}

	/// <summary>
	/// テクスチャ設定.
	/// </summary>
	/// <param name="texture">テクスチャ.</param>
	public void SetTexture( Texture texture ) {
		// Created on the first call and reused after that.
		if( m_textureBlock == null ) {
			m_textureBlock = new MaterialPropertyBlock();
		}
		m_textureBlock.SetTexture( "_MainTex", texture );
		setTextureBlock();
		setTexture( texture );	// NOTE : スプライト用.
	}

	//--------------------------------------------------------------------------.
	// プライベート関数.
	//--------------------------------------------------------------------------.
	/// <summary>
	/// テクスチャブロック設定.
	/// </summary>
	private void setTextureBlock() {
	}

	/// <summary>
	/// テクスチャ設定.
	/// </summary>
	/// <param name="texture">テクスチャ.</param>
	private void setTexture( Texture texture ) {
		// Needs Awake to have run, and every renderer must already have a sprite. Its rect is
		// reused as the cut-out area.
		foreach( var spriteRenderer in m_spriteRenderers ) {
			// The texture must be a Texture2D with the same layout as the old one, or the cast
			// gives null. The pivot is the centre and it uses 1 pixel per unit. Each call
			// allocates a new sprite for every renderer.
			Sprite newSprite = Sprite.Create( texture as Texture2D, spriteRenderer.sprite.rect, new Vector2(0.5f,0.5f), 1.0f );
			newSprite.name = spriteRenderer.sprite.name;	// ここで同じ名前をする必要がある.
			spriteRenderer.sprite = newSprite;
		}
	}
}
