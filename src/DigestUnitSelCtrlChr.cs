/*
 * Shows one texture: Reset fills m_texture through setHierarchy, and SetTexture loads a path into
 * it under the Digest group.
 */
using UnityEngine;

public class DigestUnitSelCtrlChr : CommonAnimatorObject
{
	[SerializeField] private CommonTextureObject m_texture = default;
    
	/// <summary>
	/// インスペクター要素初期化処理
	/// </summary>
	protected override void Reset()
	{
		base.Reset();

		// テクスチャ.
		setHierarchy( out m_texture );
	}
    
    /// <summary>
    /// テクスチャ設定.
    /// </summary>
    /// <param name="path"></param>
    public void SetTexture( string path )
    {
        m_texture.SetTexture( path, "Digest" );
    }
}
