using UnityEngine;

//カード情報
internal class SelectCardParam
{
	//-----------------------------------
	public	long		cardNum;	//カードナンバー
	/// <summary>
	/// Coins spent.
	/// </summary>
	public	int			consumptionCoin;    //消費コイン
	public	uint		getExp;				// 取得経験値
	public	int			getStarSkill;		// 取得スキル
};
