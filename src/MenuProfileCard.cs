/*
 * Shows one profile card. It looks up the user and master card for a card number and shows the
 * plus mark with a rarity sprite when bloom is 2 or more, hiding it otherwise. It then loads the
 * card image into the texture.
 */
using Comm.Core.Api.GenericObjects.User.UCard;
using UnityEngine;

// プロフィールに表示されるカード
public class MenuProfileCard : MonoBehaviour
{
	// カードのマーク(+マーク)
	public GameObject plusMark;

	// カードの画像
	public UITexture texture;

	//-------------------------------------------
	//	カードのセットアップ
	//
	public	void cardSet(long cardNum)
	{
		// データ取得
		UCardObject uObj = SysUser.GetCardObject(cardNum);
		var mObj = SysMaster.GetCardObject(uObj.card_id);

		int rarity = 0;
		int bloom = 0;
		rarity = mObj.rarity;
		bloom = mObj.bloom;

		// ブルームをしていたら反映させよう
		if (bloom >= 2)
		{
			// レアリティによってSpriteを変更
			switch ((Sys.Rarity)rarity)
			{
				// A rarity outside N, R, SR and SSR keeps the previous sprite name while the mark
				// is still shown.
				case Sys.Rarity.N:
					plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity01";
					break;
				case Sys.Rarity.R:
					plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity02";
					break;
				case Sys.Rarity.SR:
					plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity03";
					break;
				case Sys.Rarity.SSR:
					plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity04";
					break;
			}

			plusMark.SetActive(true);
		}
		else
		{
			plusMark.SetActive(false);
		}

		setTexture(cardNum);
	}

	// Texture変更
	private void setTexture(long cardNum)
	{
		// A card number of -1 means no card, so the texture is cleared instead of loaded.
		if (cardNum != -1)
		{
			UCardObject uObj = SysUser.GetCardObject(cardNum);
			var mObj = SysMaster.GetCardObject(uObj.card_id);
			// カード画像ディレクトリ取得
			string path = SysPath.GetCard02(uObj.card_id);
			// 画像セット
			texture.mainTexture = AppResourceManager.Load<Texture>(path, "Profile");
		}
		else
		{// カード未設定時は画像なし
			texture.mainTexture = null;
		}
	}

}
