/*
 * Shows a tab button as selected or not by swapping its UISprite image between two named sprites.
 */
using UnityEngine;
using PrideRia;

public class MenuProfileTabButton : MonoBehaviour {

	//============================================================.
	// 変数宣言.
	//============================================================.
	[Header("スプライト")][SerializeField]
	UISprite m_sprite;

	//------.
	// UI.
	//------.
	[Header("ラベル色制御スクリプト")][SerializeField]
	public UILabelColorContainer m_showLabelColorCont;
	[Header("スプライト色制御スクリプト")][SerializeField]
	public WidgetColorContainer m_showSpriteColorCont;

	//============================================================.
	// Public関数.
	//============================================================.
	public void selectButton(bool enable) {

		// True picks TabBtn_1 and false picks TabBtn_0; both names must exist in the sprite's
		// atlas.
		if (enable) {
			m_sprite.spriteName = "TabBtn_1"; 
		}
		else {
			m_sprite.spriteName = "TabBtn_0";
		}
	}
}
