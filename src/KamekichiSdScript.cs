/*
 * Lets a sprite rig swap its texture at runtime and plays acts through an Animator. Awake caches
 * every SpriteRenderer under ctrlPelvis and ctrlStage, including inactive ones, and SetTexture
 * rebuilds each cached sprite from the new texture.
 */
using UnityEngine;

public class KamekichiSdScript : MonoBehaviour
{
	public GameObject ctrlPelvis;
	
	public GameObject ctrlStage;
	public GameObject linkEmoObj;
	public GameObject linkEff00Obj;
	public GameObject linkEff01Obj;
	public GameObject linkEff02Obj;

	// アクト用のAnimatorComponent.
	public Animator m_ctrlActAnimator;

	SpriteRenderer[] m_spriteRenderers;
	SpriteRenderer[] m_spriteRenderers2;
	MaterialPropertyBlock m_textureBlock;

	void Awake()
	{
		// Passing true includes inactive children, so sprites hidden now are also retextured
		// later.
		m_spriteRenderers = ctrlPelvis.GetComponentsInChildren<SpriteRenderer>(true);
		m_spriteRenderers2 = ctrlStage.GetComponentsInChildren<SpriteRenderer>(true);
	}

	void OnEnable()
	{
		setTextureBlock();
	}

	/// <summary>
	/// テクスチャを取得.
	/// </summary>
	/// <returns>The texture.</returns>
	public Texture GetTexture()
	{
		Texture ret = null;
		if( m_textureBlock != null )
		{
			// Returns null until SetTexture has created the block.
			ret = m_textureBlock.GetTexture( "_MainTex" );
		}

		return ret;
	}

	/// <summary>
	/// テクスチャを設定.
	/// </summary>
	/// <param name="texture">Texture.</param>
	public void SetTexture( Texture texture )
	{
		if( m_textureBlock == null )
		{
			// The block is created on the first SetTexture call and reused afterwards.
			m_textureBlock = new MaterialPropertyBlock();
		}
		m_textureBlock.SetTexture( "_MainTex", texture );

		setTextureBlock();
		setTexture( texture );
	}

	void setTextureBlock()
	{
	}

	void setTexture( Texture texture )
	{
		SpriteRenderer r;
		Sprite s;

		int n_Length = m_spriteRenderers.Length;
		for( int n = 0; n < n_Length; n++ )
		{
			r = m_spriteRenderers[n];

			// Each new sprite keeps the old sprite's rect, so the texture must share the original
			// layout; the pivot is centred and the scale is 1 pixel per unit.
			s = Sprite.Create( texture as Texture2D, r.sprite.rect, new Vector2( 0.5f, 0.5f ), 1.0f );

			s.name = r.sprite.name;
			r.sprite = s;
		}

		n_Length = m_spriteRenderers2.Length;
		for( int n = 0; n < n_Length; n++ )
		{
			r = m_spriteRenderers2[n];

			s = Sprite.Create( texture as Texture2D, r.sprite.rect, new Vector2( 0.5f, 0.5f ), 1.0f );

			s.name = r.sprite.name;
			r.sprite = s;
		}
	}

	/// <summary>
	/// アニメーション再生.
	/// </summary>
	/// <param name="animeName">Anime name.</param>
	/// <param name="finishDel">終了時のデリゲート.</param>
	public void Play( string animeName, GameObjectDelegate finishDel = null )
	{
		// 一旦停止しておく.
		AnimatorHelper.Get( m_ctrlActAnimator ).Stop();
		AnimatorHelper.Get( m_ctrlActAnimator ).Play( animeName, finishDel, null );
	}

	public void Stop( GameObjectDelegate finishDel = null )
	{
		AnimatorHelper.Get( m_ctrlActAnimator ).Stop();
	}
}
