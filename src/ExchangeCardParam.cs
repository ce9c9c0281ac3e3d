/*
 * Card display component for exchange lists that adds a type icon sprite to the shared card
 * parameters, located by hierarchy name in Reset.
 */
using UnityEngine;
using UnityEngine.Serialization;
using static Sys;

/// <summary>交換リスト用の共通カード</summary>
public class ExchangeCardParam : CommonCardParamObject
{
	/// <summary>タイプアイコン</summary>
	[SerializeField]
	[FormerlySerializedAs("m_sprite")]
	private UISprite m_sprite;

	/// <summary>スプライト名_属性</summary>
	private const string SpriteNameTypeIcon = "Icon_Type0{0}";
	
	protected override void Reset()
	{
		base.Reset();

		// タイプアイコン
		setHierarchy(out m_sprite, "TypeIcon");
	}


	/// <summary>タイプアイコンの属性部分表示</summary>
	/// <param name="attrType">属性</param>
	public void SetTypeIcon(AttrType attrType)
	{
		// The attribute's integer fills the format, so value 3 yields Icon_Type03.
		m_sprite.spriteName = string.Format(SpriteNameTypeIcon, (int)attrType);
	}

}
