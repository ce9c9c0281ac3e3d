/*
 * Fills the bloom result panel for one owned card: its name labels, a before and after bloom
 * count, rarity icons, the card image and a plus mark. OnStart looks the card up in user data and
 * then in master data by its card id. Every displayed value comes from the master bloom, rarity,
 * name and character fields. rarityTextureSet only switches icon objects on and never off.
 */
using PrideRia;
using UnityEngine;

public class MemberStagingResultEvolution : MonoBehaviour
{
	[Header("テクスチャ")]
	public UITexture		imgChr;					//!< キャラチップ画像

	public GameObject		plusMark;				//!< プラスマーク

	[Header("名前")]
	public UILabel			labelByName;			//!< カードの名前
	public UILabel			labelName;				//!< キャラクター名

	[Header("開花")]
	public UILabel			labelEvolutionNum;		//!< 開花数

	[Header("レアリティ前(Before)")]
	public GameObject		rarityBefore01A;		//!< R★4-1		
	public GameObject		rarityBefore01B;		//!< R★4-2
	public GameObject		rarityBefore01C;		//!< R★4-3

	public GameObject		rarityBefore02A;		//!< SR★4-1
	public GameObject		rarityBefore02B;		//!< SR★4-2
	public GameObject		rarityBefore02C;		//!< SR★4-3

	public GameObject		rarityBefore03A;		//!< SSR★4-1
	public GameObject		rarityBefore03B;		//!< SSR★4-2
	public GameObject		rarityBefore03C;		//!< SSR★4-3

	public GameObject		rarityBefore04A;		//!< UR★4-1
	public GameObject		rarityBefore04B;		//!< UR★4-2
	public GameObject		rarityBefore04C;		//!< UR★4-3

	[Header("レアリティ今(After)")]
	public GameObject		rarityAfter01A;			//!< R★4-1
	public GameObject		rarityAfter01B;			//!< R★4-2
	public GameObject		rarityAfter01C;			//!< R★4-3

	public GameObject		rarityAfter02A;			//!< SR★4-1
	public GameObject		rarityAfter02B;			//!< SR★4-2
	public GameObject		rarityAfter02C;			//!< SR★4-3

	public GameObject		rarityAfter03A;			//!< SSR★4-1
	public GameObject		rarityAfter03B;			//!< SSR★4-2
	public GameObject		rarityAfter03C;			//!< SSR★4-3

	public GameObject		rarityAfter04A;			//!< UR★4-1
	public GameObject		rarityAfter04B;			//!< UR★4-2
	public GameObject		rarityAfter04C;			//!< UR★4-3

	//テキストの色
	private string m_strColorDefault;
	private string m_strClolrPositive;
	private string m_strClolrNegative;
	private string m_strClolrMiddle;

    ////////////////////////////////////////////////
    /// OnStart
    ////////////////////////////////////////////////
    public void OnStart( long cardNum )
	{
		//テキストの色
		m_strColorDefault	= "[323232FF]";
		// These are NGUI color tags placed in front of label text. The default and positive tags
		// are used for the bloom count below.
		m_strClolrPositive	= "[FF0099FF]";
		m_strClolrNegative	= "[1374E1FF]";
		m_strClolrMiddle	= "[FF0000FF]";

		Comm.Core.Api.GenericObjects.User.UCard.UCardObject ucardObject = SysUser.GetCardObject( cardNum );				// UCardObject情報
		int cardID = ucardObject.card_id;
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mcardObject = SysMaster.GetCardObject( cardID );			// MCardObject情報

        //カードのレアリティ
        int bloom = mcardObject.bloom;
		int  rarity = mcardObject.rarity;

		//カード名
		string cardName = SysString.GetD_CardName(mcardObject.card_name_id);

		//キャラクター名
		string charaFullName = SysString.GetCharaFullName(mcardObject.chara_id);

		//名前
		labelByName.text	= string.Format( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 338 ), cardName );
		labelName.text		= charaFullName;

		//開花
        string colorBeforeEvolutionNum = m_strColorDefault + (bloom-1) + "/2";
        // The before value is bloom − 1 in the default color. The after value is bloom in the
        // positive color, then switches back to the default color for "/2". A card with bloom 2
        // shows 1/2 and then 2/2, and both are inserted into the Member 340 format string.
        string colorEvolutionNum = m_strClolrPositive + bloom + m_strColorDefault + "/2" ;

        labelEvolutionNum.text = string.Format( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Member, 340 ), colorBeforeEvolutionNum, colorEvolutionNum );

        //レアリティ
        rarityTextureSet( rarity, bloom );

		//キャラ画像
		string imgPath = SysPath.GetCard02( cardID );
		imgChr.mainTexture = AppResourceManager.Load<Texture> ( imgPath, "MemberStaging" );

        // The plus mark appears only from bloom 2 upward, with its sprite chosen by rarity. A
        // rarity outside the four cases keeps its current sprite but is still shown.
        if (bloom >= 2)
        {
            //プラスマーク
            switch (rarity)
            {
                case (int)Sys.Rarity.N:
                    plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity01";
                    break;

                case (int)Sys.Rarity.R:
                    plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity02";
                    break;

                case (int)Sys.Rarity.SR:
                    plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity03";
                    break;

                case (int)Sys.Rarity.SSR:
                    plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity04";
                    break;
            }
            plusMark.SetActive(true);
        }
        else
        {
            plusMark.SetActive(false);
        }
    }

    ////////////////////////////////////////////////
    /// レアリティテクスチャセット
    ////////////////////////////////////////////////
    private void rarityTextureSet( int rarity, int bloomCount )
	{
		// The key is rarity × 10 + bloom. For example, rarity 3 with bloom 2 gives 32, which is
		// SR2, and that switches on rarityBefore03B and rarityAfter03C. Each case lights the
		// before icon for the current step and the after icon one step higher. Any other key, such
		// as a bloom of 3, activates nothing.
		RarityAndBloomCount rarityAndBloomCount = (RarityAndBloomCount)( rarity * 10 + bloomCount );

		switch( rarityAndBloomCount )
		{
		case RarityAndBloomCount.N1:	//R★4-1
			rarityBefore01A.SetActive( true );
			rarityAfter01B.SetActive( true );
			break;

		case RarityAndBloomCount.N2:	//R★4-2
			rarityBefore01B.SetActive( true );
			rarityAfter01C.SetActive( true );
			break;

		case RarityAndBloomCount.R1:	//SR★4-1
			rarityBefore02A.SetActive( true );
			rarityAfter02B.SetActive( true );
			break;

		case RarityAndBloomCount.R2:	//SR★4-2
			rarityBefore02B.SetActive( true );
			rarityAfter02C.SetActive( true );
			break;

		case RarityAndBloomCount.SR1:	//SSR★4-1
			rarityBefore03A.SetActive( true );
			rarityAfter03B.SetActive( true );
			break;

		case RarityAndBloomCount.SR2:	//SSR★4-2
			rarityBefore03B.SetActive( true );
			rarityAfter03C.SetActive( true );
			break;

		case RarityAndBloomCount.SSR1:	//UR★4-1
			rarityBefore04A.SetActive( true );
			rarityAfter04B.SetActive( true );
			break;

		case RarityAndBloomCount.SSR2:	//UR★4-2
			rarityBefore04B.SetActive( true );
			rarityAfter04C.SetActive( true );
			break;
		}
	}

	/// <summary>
	/// In each value, the tens digit is the rarity and the units digit is the bloom count, matching
	/// the key built in rarityTextureSet.
	/// </summary>
	private enum RarityAndBloomCount
	{
		N1		= 11,
		N2		= 12,

		R1		= 21,
		R2		= 22,

		SR1		= 31,
		SR2		= 32,

		SSR1	= 41,
		SSR2	= 42,
	}

}
