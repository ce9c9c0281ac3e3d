/*
 * Builds a level-up preview for one base card from a list of chosen material cards, and reports
 * whether the level cap, the star-skill cap or a coin shortfall has been reached. Init stores the
 * base card, draws its icon and name, sets up the nested StarSkill helper and runs a first
 * preview. SetInfo and SetInfoRecommended pass growing lists of materials to setInfo. setInfo
 * turns each material into a PartnerCardData using the low-data tables, sorts the list by skill
 * coefficient, lets StarSkill.Update work out star-skill progress, then calls createTotalData and
 * setLevelDetail to build the totals and write the labels. m_uCardObj and m_levelMaxFlag are
 * shared by these steps, and each index field such as m_basicVal must be set just before its
 * matching property is read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Unity component whose serialized fields are set in the inspector. Init must run before
/// BaseCardUpdate or GetProductionData, because the calculations read m_uCardObj and
/// m_productionData is only built inside createTotalData.
/// </summary>
public class MemberLevelUpInfo : MonoBehaviour
{
	#region カード
	[Header( "カード" )]
	[SerializeField]
	private GameObject m_linkIcon;
	#endregion

	#region 名前
	[Header( "名前" )]
	[SerializeField]
	private UILabel m_labelByName;
	[SerializeField]
	private UILabel m_labelName;
	#endregion

	#region レベル
	[Header( "レベル" )]
	[SerializeField]
	private UILabel m_labelLv;
	[SerializeField]
	private UILabel m_labelExp;
	[SerializeField]
	private UILabel m_labelRest;
	[SerializeField]
	private UISprite m_gauge;
	#endregion

	#region コイン
	[Header( "コイン" )]
	[SerializeField]
	private UILabel m_labelCoinNum;
	[SerializeField]
	private UILabel m_labelRestCoin;
	#endregion

	#region 主演スキル
	[Header( "主演スキル" )]
	[SerializeField]
	private StarSkill m_starSkill;
	#endregion

	#region 強化情報保存用
	/// <summary>
	/// Card being enhanced. BaseCardUpdate replaces it only with a card that has the same card_no.
	/// </summary>
	private Comm.Core.Api.GenericObjects.User.UCard.UCardObject m_uCardObj;//基礎カード情報
	private int m_skillStarLevel;//主演スキルレベル
	private int m_skillStarMaxLevel;//主演スキルの最大レベル
	/// <summary>
	/// setInfo resets this to false. createTotalData sets it to true when the preview reaches the
	/// max level or the card is already at max, and after that no more material exp is counted.
	/// </summary>
	private bool m_levelMaxFlag;	//True:カード最大レベル達成
	private Action m_grayedOutDel;//グレーアウトのチェック
    private Action m_grayedOutReleaseDel;
	private Action m_cardGrayedOutDel;//グレーアウトチェック（強化素材で使用）
    private Action m_cardGrayedOutReleaseDel;
    /// <summary>
    /// Rebuilt on every createTotalData call and returned by GetProductionData.
    /// </summary>
    private ProductionData m_productionData;
    #endregion


    #region 計算情報
    #region シリアライズ参照値（計算情報用）
    /// <summary>
    /// Array indexes for the properties below. Each property reads its table at the index held
    /// here, so createSelectParam stores the material's rarity in the field right before reading
    /// the property.
    /// </summary>
    private int m_basicVal, m_carryExpCoefficient, m_exclusive, m_levelUpBasicVal, m_levelUpLevelCoefficient;
    #region プロパティ

    #region カード価格計算用
    /// <summary>
    /// Parsed from a string on every read with the invariant culture, so the decimal point does not
    /// depend on the device locale; text that is not a number throws FormatException.
    /// </summary>
    private double CoinCoefficient { get { return double.Parse( Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.selftraining.coin_coefficient.coefficient , System.Globalization.CultureInfo.InvariantCulture); } }
    #endregion
    #region 経験値
    /// <summary>
    /// Exp multiplier used when the material's attr_type matches the base card's.
    /// </summary>
    private double AttrBonus { get { return double.Parse( Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.selftraining.exp.attr_bonus , System.Globalization.CultureInfo.InvariantCulture); } }
	/// <summary>
	/// Base exp a material gives, by rarity, read at m_basicVal.
	/// </summary>
	private int BasicVal { get { return Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.selftraining.exp.basic_val[m_basicVal]; } }//レアリティ
	/// <summary>
	/// Share of a material's own stored exp that carries over, read at m_carryExpCoefficient.
	/// </summary>
	private double CarryExpCoefficient { get { return double.Parse( Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.selftraining.exp.carry_exp_coefficient[m_carryExpCoefficient] , System.Globalization.CultureInfo.InvariantCulture); } }//レアリティ
	/// <summary>
	/// Fixed exp a SkillOthers material gives, read at m_exclusive.
	/// </summary>
	private int Exclusive { get { return Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.selftraining.exp.exclusive[m_exclusive]; } }
	#endregion
	#region カード強化時必要経験値
	/// <summary>
	/// createTotalData reads these same level-up tables directly, using the base card's rarity as
	/// the index.
	/// </summary>
	private int LevelUpBasicVal { get { return Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.param.levelup_exp.basic_val[m_levelUpBasicVal]; } }
	private int LevelUpLevelCoefficient { get { return Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.param.levelup_exp.level_coefficient[m_levelUpLevelCoefficient]; } }
	#endregion

	#endregion
	#endregion
	#region クラス
	/// <summary>
	/// What one material card contributes. cardNum is -1 when the material was given only by card
	/// id.
	/// </summary>
	public class PartnerCardData
	{
		public Comm.Core.Api.GenericObjects.User.UCard.UCardObject uCardObj;//基礎カード情報
		public long cardNum;			//所持カード番号
		public int cardId;				//カードID
		public int rarity;				//レアリティ(0start)
		/// <summary>
		/// Exp-based coin cost (exp × CoinCoefficient). createTotalData can lower it when part of
		/// the exp goes past the max level.
		/// </summary>
		public double consumptionCoin;	//消費コイン
		/// <summary>
		/// Base card's level × the material's rarity coin coefficient.
		/// </summary>
		public int fixedCoin;			//カードのコイン
		/// <summary>
		/// Exp after the attribute bonus, cut down to a whole number.
		/// </summary>
		public uint getExp;				//獲得経験値
		public int getStarSkill;		//獲得スキル経験値
		/// <summary>
		/// Sort key in setInfo and the base value for star-skill exp in StarSkill.getSkillExp.
		/// </summary>
		public double skillCoefficient;
	}

	public class LevelUpTotalStatus
	{
		public int addLevel;			//上昇レベル
		public uint totalGetExp;			//獲得経験値の合計
		/// <summary>
		/// Exp still needed to reach the next level after the preview's level gains.
		/// </summary>
		public uint restExp;				//次のレベルまでに必要な残りの経験値
		public int totalConsumptionCoin;	//総コイン
		public int totalFixedCoin;		//カードのコイン
		public int selectCardCount;		//選択カード枚数
		/// <summary>
		/// Next-level gauge value from SysUser.CardNextLevelGauge.
		/// </summary>
		public float fillAmount;			//ゲージ

		public void Init()
		{
			addLevel = 0;
			totalGetExp = 0;
			restExp = 0;
			totalConsumptionCoin = 0;
			selectCardCount = 0;
			fillAmount = 0.0f;
		}
	}

    /// <summary>
    /// Base card's state before enhancement (level, star level, star exp, gauge), plus the total
    /// exp of the current selection.
    /// </summary>
    public class ProductionData
    {
        public int currentLevel;  //カードの現在のレベル
        public uint getExp;       //獲得経験値の合計
        public int skillStarLevel; //獲得星のレベル
        public float gage;          //ゲージ
        /// <summary>
        /// Filled with the raw cumulative star_exp, not with the progress inside the current star
        /// level.
        /// </summary>
        public int skillStarCurrentPer;  //獲得星の現在の獲得%
    }

    /// <summary>
    /// Result of one preview. selectCardData lists the materials in the order setInfo sorted them.
    /// </summary>
    public class GrayedOutFlagCategory
    {
        public bool levelMax;
        public bool skillMax;
        public bool coin;
        public List<SelectCardData> selectCardData;

        public GrayedOutFlagCategory()
        {
            levelMax = false;
            skillMax = false;
            coin = false;
            selectCardData = new List<SelectCardData>();
        }

        /// <summary>
        /// True only when both the level and the star skill are at max. SetInfo stops adding
        /// materials at this point.
        /// </summary>
        public bool StatusMax
        {
            get
            {
                return levelMax && skillMax;
            }
        }
    }
    #endregion
    #endregion

    /// <summary>
    /// 情報の初期化を行う
    /// </summary>
    public void Init(Comm.Core.Api.GenericObjects.User.UCard.UCardObject uCardObj_, double skillPerMagnification_, Action grayedOutDel_, Action grayedOutReleaseDel_, Action cardGrayedOutDel_, Action cardGrayedOutReleaseDel_ )
    {
		// Master data gives the star skill id, which is used to look up the star skill's max
		// level.
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObj = SysMaster.GetCardObject(uCardObj_.card_id);

		m_skillStarMaxLevel = MonoSingleton<MemberManager>.Instance.StarSkillLevelMax(mCardObj.skill_star_id);
		m_skillStarLevel = uCardObj_.star_level;

		// These fields must be set before SetInfo at the end of Init, because setInfo and
		// createTotalData read m_uCardObj. m_starSkill.Init also runs before SetInfo, since
		// StarSkill.Update relies on the levels it stores.
		m_uCardObj = uCardObj_;
        m_grayedOutDel = grayedOutDel_;
        m_grayedOutReleaseDel = grayedOutReleaseDel_;
		m_cardGrayedOutDel = cardGrayedOutDel_;
        m_cardGrayedOutReleaseDel = cardGrayedOutReleaseDel_;
		m_levelMaxFlag = false;

		//カード画像
		setTexture(uCardObj_);

		//カード名
		setName(uCardObj_);

		//主演スキル
		m_starSkill.Init(uCardObj_, skillPerMagnification_);

		//サムネイル
		SetInfo(MonoSingleton<MemberManager>.Instance.levelUpSelectData.selectCardDataList);
	}


    /// <summary>
    /// 基礎データを更新する
    /// </summary>
    public void BaseCardUpdate(Comm.Core.Api.GenericObjects.User.UCard.UCardObject uCardObj_)
    {
        // Only a refresh of the same card_no is accepted, and only the icon and name are redrawn;
        // the preview is not recalculated here.
        if (m_uCardObj != null && uCardObj_ != null && m_uCardObj.card_no == uCardObj_.card_no)
        {
            m_uCardObj = uCardObj_;

            setTexture( m_uCardObj );

			setName( m_uCardObj );
		}
	}

	/// <summary>
	/// Holds the snapshot from the last setInfo call, so after a SetInfo loop it matches the last
	/// list that was evaluated.
	/// </summary>
	public ProductionData GetProductionData()
	{
		return m_productionData;
	}

	#region カード画像表示
	void setTexture( Comm.Core.Api.GenericObjects.User.UCard.UCardObject uCardObj_ )
	{
		// The id-0 icon path is the fallback used when there is no card.
		string path = SysPath.GetCardIcon( 0 );
		if( uCardObj_ != null )
		{
			path = SysPath.GetCardIcon( uCardObj_.card_id );
		}

		// 初期化済みならば GameObject は生成しない
		// 以前はWindowスクリプトなどで開始時にCreate()してたが安心できないので追加する
		if( m_linkIcon.transform.childCount == 0 )
		{
			// The icon is created once and reused on later calls, such as from BaseCardUpdate.
			AppUIManager.CreateInstance( "Prefab/UI/CardIcon/CardIcon", m_linkIcon, "Member" );
		}
		
		GameObject obj = m_linkIcon.transform.GetChild( 0 ).gameObject;

		// テクスチャを差し替える
		obj.GetComponent<UICardIcon>().SetTexture(AppResourceManager.Load<Texture>( path, "Member" ) );

		// レベルを表示
		UICardIcon uiCardIcon = obj.GetComponent<UICardIcon>();
		// With a card, the icon shows its level, a max-level badge when card_level is at or above
		// the master max level, group, team class and rarity.
		if( uCardObj_ != null )
		{
			Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObj = SysMaster.GetCardObject( uCardObj_.card_id );
			Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject mCharaObj = SysMaster.GetCharaObject( mCardObj.chara_id );
			uiCardIcon.SetTexture( mCardObj.card_id, true, "Member");
			uiCardIcon.SetLevel( uCardObj_.card_level );
			uiCardIcon.EnableLevel( true );

			uiCardIcon.EnableLevelMax( uCardObj_.card_level >= SysMaster.GetCardMaxLevel( uCardObj_.card_id ) );

			uiCardIcon.SetGroup( (Sys.AttrType)mCardObj.attr_type );	// グループ
			uiCardIcon.EnableGroup( true );

			uiCardIcon.SetClass( (Sys.TeamType)mCharaObj.team_type );	// クラス（チームタイプ）
			uiCardIcon.EnableClass( true );

			uiCardIcon.SetRarity	( (Sys.Rarity)mCardObj.rarity, mCardObj.bloom );		// レアリティ
			uiCardIcon.EnableRarity ( true );
		}
		else
		{
			// Without a card, training and group indicators are hidden.
			uiCardIcon.EnableTraining( false );
			uiCardIcon.EnableGroup( false );
		}

		LongTapHelper lth = LongTapHelper.Get( obj );
		// Clearing the handler first stops repeated setTexture calls from adding more than one
		// profile-dialog handler.
		lth.OnLongTap = null;
		if( uCardObj_ != null )
		{
			// The lambda captures uCardObj_, so the profile opens for the card passed in this
			// call.
			lth.OnLongTap += () =>
				{
					// カードプロフィールを表示する
					MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen( uCardObj_ );
				};
		}

		// ロングタップとドラッグのバッティングを避ける処置
		obj.GetComponent<UICardIcon>().DisabledScrollViewItem();
	}
	#endregion
	#region カード名表示
	void setName( Comm.Core.Api.GenericObjects.User.UCard.UCardObject uCardObj_ )
	{
		if( uCardObj_ != null )
		{
			Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObj = SysMaster.GetCardObject( uCardObj_.card_id );
			// Each label starts with a color tag; the card title goes into the Bracket02 format
			// string.
			m_labelByName.text = "[323232FF]" + string.Format( SysString.GetCommon( FixedStringAppStringCmn.ID.Bracket02 ), SysString.GetD_CardName( mCardObj.card_name_id ) );
			m_labelName.text = "[323232FF]" + SysString.GetCharaFullName( mCardObj.chara_id );
		}
		else
		{
			// With no card, only the color tag is written, so the labels show no text.
			m_labelByName.text = "[323232FF]";
			m_labelName.text = "[323232FF]";
		}
	}

	#endregion

	/// <summary>
	/// 選択したカードの情報を取得する
	/// </summary>
	public GrayedOutFlagCategory SetInfo(List<SelectCardData> selectCardDataList_)
    {
		// An empty list still goes through setInfo, so the labels, star skill and coin display
		// reset to the "nothing selected" state.
		if (selectCardDataList_.Count == 0)
        {
			return setInfo( selectCardDataList_ );
		}

		GrayedOutFlagCategory isResult = new GrayedOutFlagCategory();

		//個数分情報を更新
		for (int i = 1, count = selectCardDataList_.Count; i <= count; i++)
		{
			// Each pass evaluates the first i cards from scratch and rewrites every label, so the
			// screen ends up showing the last prefix evaluated. For example, with 5 cards where
			// both caps are reached at 3, the labels and the returned selectCardData cover only
			// those 3.
			List<SelectCardData> subSelectCardDataList = selectCardDataList_.GetRange( 0, i );

			isResult = setInfo( subSelectCardDataList );
			// Cards after the point where both caps are reached are left out of the result.
			if (isResult.StatusMax)
			{
				break;
			}
		}

		return isResult;
	}

    /// <summary>
    /// おすすめで計算した際の情報格納のため専用のした並び順の設定を行う
    /// </summary>
    public GrayedOutFlagCategory SetInfoRecommended(List<SelectCardData> selectCardDataList_,bool isSkillRecommended=false)
    { 

        // Cards accepted so far. Each accepted card triggers a full setInfo recalculation of the
        // whole list.
        List<SelectCardData> result = new List<SelectCardData>();
        if(selectCardDataList_.Count == 0)
        {
            return setInfo(selectCardDataList_);
        }

        GrayedOutFlagCategory checkCategory = new GrayedOutFlagCategory();
        int count = selectCardDataList_.Count;
        // Evaluating the empty list first gives the base card's own flags, so a card that is
        // already at max is caught before any material is added.
        checkCategory = setInfo(result);
        for (int i = 0; i < count; i++)
        {
            SelectCardData checkdata = selectCardDataList_[i];

            if(checkCategory.StatusMax == true)
            {
                return checkCategory;
            }
            // Once the level is at max, N-rarity materials are skipped and other rarities are
            // still added. For example, with [R, N, R] and the level capped after the first R, the
            // N is skipped and the second R is added.
            if(checkCategory.levelMax == true)
            {
                Sys.Rarity rarity = (Sys.Rarity)SysMaster.GetCardObject(checkdata.cardId).rarity;
                if (rarity == Sys.Rarity.N)
                {
                    continue;
                }
            }
            // In skill-recommend mode, hitting the skill cap ends the selection even if the level
            // is not yet at max.
            if (isSkillRecommended == true && checkCategory.skillMax == true)
            {
                return checkCategory;
            }

            result.Add(checkdata);
            checkCategory = setInfo(result);
        }
        return checkCategory;
    }

    /// <summary>
    /// 枚数分の情報を更新
    /// </summary>
    GrayedOutFlagCategory setInfo( List<SelectCardData> selectCardDataList_ )
	{
		//レベルアップ可能判定用
		m_levelMaxFlag = false;

		//リストの生成
		List<PartnerCardData> selectCardParamList = createSelectCardParam(selectCardDataList_);
		//リストの降順ソート
		selectCardParamList.Sort((PartnerCardData x, PartnerCardData y) =>
		{
			// Sorts by skillCoefficient, highest first. List.Sort is not stable, so cards with
			// equal coefficients can end up in any order.
			if (x.skillCoefficient > y.skillCoefficient)
			{
				return -1;
			}
			else if (x.skillCoefficient < y.skillCoefficient)
			{
				return 1;
			}

			return 0;
		});

		// 主演スキル
		bool skillFlag = m_starSkill.Update( selectCardParamList );

		//レベルの情報
		LevelUpTotalStatus levelUpTotalStatus;
		// createTotalData sets m_levelMaxFlag, which the return statement below reads, so this
		// call must come before building the result.
		levelUpTotalStatus = createTotalData(selectCardParamList);

		// The coin flag comes from setCoin, which setLevelDetail calls.
		bool coinFlag = setLevelDetail( levelUpTotalStatus );
		// selectCardData follows the sorted order, not the order the caller passed in.
		return new GrayedOutFlagCategory(){ levelMax = m_levelMaxFlag, skillMax = skillFlag, coin = coinFlag, selectCardData = cardParamListConvertToSelectCardDataList( selectCardParamList ) };
    }

    List<SelectCardData> cardParamListConvertToSelectCardDataList(List<PartnerCardData> partnerCardDataList_)
    {
        List<SelectCardData> result = new List<SelectCardData>();

        int count = partnerCardDataList_.Count;
        for(int i = 0;i < count; i++)
        {
            // The -1 marker set by the id-only createSelectParam decides which SelectCardData
            // constructor is used.
            if(partnerCardDataList_[i].cardNum == -1)
            {
                result.Add(new SelectCardData(partnerCardDataList_[i].cardId));
            }
            else
            {
                result.Add(new SelectCardData(partnerCardDataList_[i].uCardObj));
            }
        }
        return result;
    }

    LevelUpTotalStatus createTotalData(List<PartnerCardData> selectCardParamList_)
    {
        LevelUpTotalStatus result = new LevelUpTotalStatus();
        int num = selectCardParamList_.Count;
        result.Init();

		result.selectCardCount = num;//選択したカードの枚数

		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObj = SysMaster.GetCardObject( m_uCardObj.card_id );

		int rarity = mCardObj.rarity;
		// Both tables are indexed by the base card's rarity; a rarity outside the array throws.
		int levelUpBasicVal = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.param.levelup_exp.basic_val[rarity];
		// Exp needed to leave level L is basic_val + level_coefficient × (L + 1). pastCardExpTotal
		// is that amount minus what GetCardNextLevelExp says is still missing, which is the exp
		// already held at the current level. Example: basic 100, coefficient 10, level 4 needs
		// 150; if 30 is still missing, 120 is held.
		int levelUpLevelCoefficient = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.param.levelup_exp.level_coefficient[rarity];

		//現在の最大経験値
		uint pastMaxCardExp = (uint)(levelUpBasicVal + levelUpLevelCoefficient * (m_uCardObj.card_level + 1));

		//カードを選択していない状態での現在の獲得経験値の総量
		uint pastCardExpTotal = (uint)(levelUpBasicVal + levelUpLevelCoefficient * (m_uCardObj.card_level + 1))
					 - SysMaster.GetCardNextLevelExp(m_uCardObj.card_id, m_uCardObj.card_level, m_uCardObj.card_exp);


		// One exp-coin entry per material whose exp was counted. Materials after the cap get no
		// entry, so the list can be shorter than num.
		List<double> costList = new List<double>();
		//レベルが上限以下ならば
		if (m_uCardObj.card_level != SysMaster.GetCardMaxLevel(m_uCardObj.card_id))
		{
			for (int i = 0; i < num; i++)
			{
				PartnerCardData data = selectCardParamList_[i];
				// Once the cap is reached, later materials add no exp and no exp-based cost.
				if (m_levelMaxFlag == false)
				{
					result.totalGetExp += data.getExp;
					costList.Add(data.consumptionCoin);
					pastCardExpTotal += data.getExp;
				}

				// Levels up as many times as the stored exp allows. Continuing the example: 120 +
				// 100 = 220 ≥ 150 gives addLevel 1 with 70 left; the next level needs 100 + 10×6 =
				// 160, so the loop stops.
				while (m_levelMaxFlag == false)
				{
					// The cast to long lets the difference go below zero instead of wrapping
					// around as uint.
					if (((long)pastCardExpTotal - pastMaxCardExp) >= 0)
					{
						result.addLevel++;
						pastCardExpTotal -= pastMaxCardExp;
						pastMaxCardExp = (uint)(levelUpBasicVal + levelUpLevelCoefficient * (result.addLevel + m_uCardObj.card_level + 1));

						// On reaching max level, the exp past the cap is removed from both this
						// card's cost (× coin coefficient) and the exp total. pastCardExpTotal is
						// then set to the full requirement, so restExp comes out as 0.
						if (result.addLevel + m_uCardObj.card_level == SysMaster.GetCardMaxLevel(mCardObj.card_id))
						{
							m_levelMaxFlag = true;

							double coef = double.Parse(Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.selftraining.coin_coefficient.coefficient, System.Globalization.CultureInfo.InvariantCulture);
							costList[i] -= pastCardExpTotal * coef;
							result.totalGetExp -= pastCardExpTotal;
							pastCardExpTotal = (uint)(levelUpBasicVal + levelUpLevelCoefficient * (result.addLevel + m_uCardObj.card_level + 1));
							break;
						}

						m_levelMaxFlag = false;
					}
					else
					{
						break;
					}
				}
			}

			// Exp still needed = requirement for the previewed level minus the exp held after the
			// last level-up.
			result.restExp = (uint)(levelUpBasicVal + levelUpLevelCoefficient * (result.addLevel + m_uCardObj.card_level + 1)) - pastCardExpTotal;
			result.fillAmount = SysUser.CardNextLevelGauge(m_uCardObj, result.addLevel, result.totalGetExp);
		}
		else
		{
			// Already at max: no exp is counted, costList stays empty, and restExp and fillAmount
			// stay 0.
			m_levelMaxFlag = true;
		}


		int costListCount = costList.Count;
		for (int i = 0; i < num; i++)
		{
			if (costListCount > i)
			{
				// A counted material pays floor(fixedCoin + exp cost), for example 50 + 37.8 gives
				// 87; materials past the cap pay only fixedCoin.
				result.totalConsumptionCoin += Mathf.FloorToInt((float)(selectCardParamList_[i].fixedCoin + costList[i]));
			}
			else
			{
				result.totalConsumptionCoin += selectCardParamList_[i].fixedCoin;
			}
		}

		//強化素材進行状態を更新
		m_productionData = new ProductionData();
		m_productionData.currentLevel = m_uCardObj.card_level;
		m_productionData.getExp = result.totalGetExp;
		m_productionData.skillStarLevel = m_uCardObj.star_level;
		// The gauge is computed with no added levels and no added exp, so it shows the card before
		// enhancement.
		m_productionData.gage = SysUser.CardNextLevelGauge(m_uCardObj, 0, 0);
		m_productionData.skillStarCurrentPer = m_uCardObj.star_exp;

        return result;
    }

	List<PartnerCardData> createSelectCardParam(List<SelectCardData> selectCardDataList_)
	{
		List<PartnerCardData> result = new List<PartnerCardData>();
		for( int i = 0, count = selectCardDataList_.Count; i < count; i++ )
		{
			SelectCardData data = selectCardDataList_[i];
			if( data.uCardObj == null )
			{
				result.Add( createSelectParam( data.cardId ) );
			}
			else
			{
				result.Add( createSelectParam( data.uCardObj ) );
			}
		}
		return result;
	}

	PartnerCardData createSelectParam(Comm.Core.Api.GenericObjects.User.UCard.UCardObject uCardObj_)
	{
		PartnerCardData partnerCardData = new PartnerCardData();
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObj = SysMaster.GetCardObject( uCardObj_.card_id );
		Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject mCharaObj = SysMaster.GetCharaObject( mCardObj.chara_id );

		partnerCardData.uCardObj = uCardObj_;
		partnerCardData.cardNum = uCardObj_.card_no;
		partnerCardData.cardId = mCardObj.card_id;
		partnerCardData.rarity = mCardObj.rarity;

		uint getExp = 0;
		double consumptionCoin = 0;
		// SkillOthers characters give a fixed exp by rarity; all other types use BasicVal or the
		// carried-over exp.
		if( mCharaObj.chara_type == (int)Sys.CharaType.SkillOthers )
		{
			m_exclusive = mCardObj.rarity;
			getExp = (uint)Exclusive;
		}
		else
		{
			m_basicVal = mCardObj.rarity;
			// A material whose own exp is no more than its rarity's base value gives exactly the
			// base value.
			if( uCardObj_.card_exp <= BasicVal )
			{
				getExp = (uint)BasicVal;
			}
			else
			{
				m_carryExpCoefficient = m_basicVal;
				double num = uCardObj_.card_exp;
				// Otherwise the carried-over exp is floor(card_exp × CarryExpCoefficient), but
				// never less than BasicVal. Example with BasicVal 200 and coefficient 0.5:
				// card_exp 1000 gives 500, while card_exp 300 gives 150, which is raised to 200.
				getExp = (uint)Mathf.FloorToInt( (float)( ( num * CarryExpCoefficient ) ) );
				if (getExp < BasicVal)
				{
					getExp = (uint)BasicVal;
				}
			}
		}

		// A material with the same attr_type as the base card gets the AttrBonus multiplier on its
		// exp.
		if( SysMaster.GetCardObject( m_uCardObj.card_id ).attr_type == mCardObj.attr_type )
		{
			consumptionCoin = getExp * AttrBonus;
		}
		else
		{
			consumptionCoin = getExp;
		}

		// getExp holds the exp after the bonus. The exp-based coin cost is that same exp ×
		// CoinCoefficient; for example, 500 × 1.5 = 750 exp, and with a coefficient of 0.8 that
		// costs 600.
		partnerCardData.getExp = (uint)consumptionCoin;
		partnerCardData.consumptionCoin = consumptionCoin * CoinCoefficient;

		// Uses the base card's level, not the material's, multiplied by the material's rarity
		// coefficient.
		partnerCardData.fixedCoin = m_uCardObj.card_level * getCoinCoefficientRarity( mCardObj.card_id );

		Sys.CharaType charaType = (Sys.CharaType)mCharaObj.chara_type;
		Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject skillExpObj = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.selftraining.skill_exp;
		double skillCoefficient = 0;
		// The table depends on character type. A missing rarity key, or a type not listed here,
		// gives a coefficient of 0.
		switch ( charaType )
		{
			case Sys.CharaType.SkillOthers:
				skillCoefficient = skillExpObj.exclusive.ContainsKey( mCardObj.rarity ) ? skillExpObj.exclusive[mCardObj.rarity] : 0;
				break;
			case Sys.CharaType.Main:
			case Sys.CharaType.Sub:
			case Sys.CharaType.Mob:
			case Sys.CharaType.ExpOthers:
			case Sys.CharaType.SellOthers:
				skillCoefficient = skillExpObj.rarity_coefficient.ContainsKey( mCardObj.rarity ) ? skillExpObj.rarity_coefficient[mCardObj.rarity] : 0;
				break;
		}
		partnerCardData.skillCoefficient = skillCoefficient;

		return partnerCardData;
	}

	/// <summary>
	/// Material known only by card id: there is no stored exp, so it always gives the rarity's
	/// BasicVal, or Exclusive for SkillOthers.
	/// </summary>
	PartnerCardData createSelectParam( int cardId_ )
	{
		PartnerCardData partnerCardData = new PartnerCardData();
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObj = SysMaster.GetCardObject( cardId_ );
		Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject mCharaObj = SysMaster.GetCharaObject( mCardObj.chara_id );

		partnerCardData.cardId = cardId_;
		partnerCardData.rarity = mCardObj.rarity;
        // -1 marks this card as id-only for cardParamListConvertToSelectCardDataList.
        partnerCardData.cardNum = -1;

		uint getExp = 0;
		double consumptionCoin = 0;
		if( mCharaObj.chara_type == (int)Sys.CharaType.SkillOthers )
		{
			m_exclusive = mCardObj.rarity;
			getExp = (uint)Exclusive;
		}
		else
		{
			m_basicVal = mCardObj.rarity;
			getExp = (uint)BasicVal;
		}

		if( SysMaster.GetCardObject( m_uCardObj.card_id ).attr_type == mCardObj.attr_type )
		{
			consumptionCoin = getExp * AttrBonus;
		}
		else
		{
			consumptionCoin = getExp;
		}

		partnerCardData.getExp = (uint)consumptionCoin;
		partnerCardData.consumptionCoin = consumptionCoin * CoinCoefficient;

		partnerCardData.fixedCoin = m_uCardObj.card_level * getCoinCoefficientRarity( mCardObj.card_id );

		Sys.CharaType charaType = (Sys.CharaType)mCharaObj.chara_type;
		Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject skillExpObj = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.selftraining.skill_exp;
		double skillCoefficient = 0;
		switch ( charaType )
		{
			case Sys.CharaType.SkillOthers:
				skillCoefficient = skillExpObj.exclusive.ContainsKey( mCardObj.rarity ) ? skillExpObj.exclusive[mCardObj.rarity] : 0;
				break;
			case Sys.CharaType.Main:
			case Sys.CharaType.Sub:
			case Sys.CharaType.Mob:
			case Sys.CharaType.ExpOthers:
			case Sys.CharaType.SellOthers:
				skillCoefficient = skillExpObj.rarity_coefficient.ContainsKey( mCardObj.rarity ) ? skillExpObj.rarity_coefficient[mCardObj.rarity] : 0;
				break;
		}
		partnerCardData.skillCoefficient = skillCoefficient;


		return partnerCardData;
	}

	int getCoinCoefficientRarity(int cardId_)
	{
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObj = SysMaster.GetCardObject( cardId_ );
		Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject mCharaObj = SysMaster.GetCharaObject( mCardObj.chara_id );
		int rarity = mCardObj.rarity;

		Sys.CharaType charaType = (Sys.CharaType)mCharaObj.chara_type;
		Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject coinCoefficientObj = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.selftraining.coin_coefficient;

		// SkillOthers and ExpOthers read the exclusive table and the other listed types read the
		// card table; a missing rarity or an unlisted type gives 0.
		switch (charaType)
		{
			case Sys.CharaType.SkillOthers:
			case Sys.CharaType.ExpOthers:

				if (coinCoefficientObj.exclusive.ContainsKey(rarity))
				{
					return coinCoefficientObj.exclusive[rarity];
				}
				return 0;
			case Sys.CharaType.SellOthers:
			case Sys.CharaType.Main:
			case Sys.CharaType.Sub:
			case Sys.CharaType.Mob:

				if (coinCoefficientObj.card.ContainsKey(rarity))
				{
					return coinCoefficientObj.card[rarity];
				}
				return 0;
		}
		return 0;
	}

	#region カード強化後の表示
	bool setLevelDetail( LevelUpTotalStatus LevelUpTotalStatus_ )
	{
		// colorBefore is used for the remaining-exp label and colorAfter for the gained-exp label.
		string colorBefore = "[323232FF]";//レベルの色（文字色）
		string colorAfter = "[323232FF]";//経験値の色
		string levelBefore = string.Empty;
		string levelAfter = string.Empty;

		string levelText = SysString.GetCommon( FixedStringAppStringCmn.ID.Level );
		int num = LevelUpTotalStatus_.selectCardCount;

		levelBefore = "[323232FF]" + m_uCardObj.card_level + "/" + SysMaster.GetCardMaxLevel( m_uCardObj.card_id );
		// With no materials selected, "after" repeats the current level in the neutral color.
		if ( num == 0  )
		{
			levelAfter = "[323232FF]" + m_uCardObj.card_level + "/" + SysMaster.GetCardMaxLevel( m_uCardObj.card_id ); ;
			colorAfter = "[323232FF]";
			colorBefore = "[323232FF]";
		}
		else
		{
			if ( LevelUpTotalStatus_.addLevel == 0 )
			{
				// No level gained: neutral colors if the card is already at max; otherwise exp and
				// remaining exp are highlighted, because exp still changes.
				if ( m_uCardObj.card_level == SysMaster.GetCardMaxLevel( m_uCardObj.card_id ) )
				{
					levelAfter = "[323232FF]" + m_uCardObj.card_level + "[323232FF]/" + SysMaster.GetCardMaxLevel( m_uCardObj.card_id );
					colorAfter = "[323232FF]";
					colorBefore = "[323232FF]";
				}
				else
				{
					levelAfter = "[323232FF]" + m_uCardObj.card_level + "[323232FF]/" + SysMaster.GetCardMaxLevel( m_uCardObj.card_id );
					colorAfter = "[FF0099FF]";
					colorBefore = "[FF0099FF]";
				}
			}
			else
			{
				// A level gain highlights the new level number along with the exp and
				// remaining-exp labels.
				levelAfter = "[FF0099FF]" + ( m_uCardObj.card_level + LevelUpTotalStatus_.addLevel ) + "[323232FF]/" + SysMaster.GetCardMaxLevel( m_uCardObj.card_id );
				colorAfter = "[FF0099FF]";
				colorBefore = "[FF0099FF]";
			}
		}

		m_labelLv.text = string.Format( SysString.GetMember( FixedStringAppStringMember.ID.Mb_InfoSet01 ), levelText, levelBefore, levelAfter );
		m_labelExp.text = string.Format( SysString.GetMember( FixedStringAppStringMember.ID.Mb_InfoSet03 ), SysString.GetCommon( FixedStringAppStringCmn.ID.GetExp ), colorAfter + LevelUpTotalStatus_.totalGetExp );
		m_labelRest.text = string.Format( SysString.GetMember( FixedStringAppStringMember.ID.Mb_InfoSet04 ), colorBefore + LevelUpTotalStatus_.restExp );

		// The gauge shows the next-level fill after the preview's level gains.
		m_gauge.fillAmount = LevelUpTotalStatus_.fillAmount;

        return setCoin( LevelUpTotalStatus_.totalConsumptionCoin, num); 
    }

	/// <summary>
	/// コイン情報の更新
	/// </summary>
	/// <param name="totalConsumptionCoin_">消費コイン</param>
	/// <param name="partnerCount_">パートナー枚数</param>
	bool setCoin(int totalConsumptionCoin_, int partnerCount_)
	{
		// Returns true when the coins cannot cover the cost or when no material is selected; false
		// means the selection can be paid for.
		bool result = false;

		string consumptionCoinStr = string.Empty;
		string restCoinStr = string.Empty;

		// A zero cost is shown in the neutral color; any other cost is highlighted.
		if (totalConsumptionCoin_ == 0)
		{
			consumptionCoinStr = "[323232FF]" + totalConsumptionCoin_;
		}
		else
		{
			consumptionCoinStr = "[1374E1FF]" + totalConsumptionCoin_;
		}

		// Owned coins minus cost; this can be negative.
		int restCoin = MonoSingleton<MemberManager>.Instance.PossessionCoin - totalConsumptionCoin_;

		if ( restCoin < 0 )
		{
			// A shortfall shows the negative balance in the warning color.
			restCoinStr = string.Format( SysString.GetMember( FixedStringAppStringMember.ID.Mb_InfoSet02 ), MonoSingleton<MemberManager>.Instance.PossessionCoin.ToString(), "[FF0000FF]" + restCoin );
			result = true;
		}
		else if (partnerCount_ == 0)
		{
			// With no materials the cost is 0, yet the flag is still true.
			restCoinStr = string.Format( SysString.GetMember( FixedStringAppStringMember.ID.Mb_InfoSet02 ), MonoSingleton<MemberManager>.Instance.PossessionCoin.ToString(), "[323232FF]" + restCoin );
			result = true;
		}
		else
		{
			if (totalConsumptionCoin_ == 0)
			{
				restCoinStr = string.Format(SysString.GetMember(FixedStringAppStringMember.ID.Mb_InfoSet02), MonoSingleton<MemberManager>.Instance.PossessionCoin.ToString(), "[323232FF]" + restCoin);
			}
			else
			{
				restCoinStr = string.Format(SysString.GetMember(FixedStringAppStringMember.ID.Mb_InfoSet02), MonoSingleton<MemberManager>.Instance.PossessionCoin.ToString(), "[1374E1FF]" + restCoin);
			}
			result = false;
		}

		m_labelCoinNum.text = consumptionCoinStr;
		m_labelRestCoin.text = restCoinStr;

		return result;
	}
	#endregion

	#region 主演スキルクラス
	/// <summary>
	/// クラス分けすることで分かりやすくする
	/// </summary>
	[Serializable]
	class StarSkill
	{
		#region 主演スキル
		/// <summary>
		/// Root object of the star-skill widgets, shown or hidden by StarSkillPosCheck.
		/// </summary>
		[Header( "CtrlLeadSkill" )]
		[SerializeField]
		private GameObject m_ctrlStarSkill;

		[Header( "LabelName" )]
		[SerializeField]
		private UILabel m_starSkillName;

		[Header( "LabelLv" )]
		[SerializeField]
		private UILabel m_starSkillLvNum;

		[Header( "LabelRest" )]
		[SerializeField]
		private UILabel m_starSkillRest;

		[Header( "Gauge" )]
		[SerializeField]
		private UISprite m_starSkillGauge;

		/// <summary>
		/// 主演スキルの最大値(100で固定)
		/// </summary>
		private const int SkillParMax = 100;

		/// <summary>
		/// 主演スキルレベル計算用
		/// </summary>
		int m_starSkillLv;
		Comm.Core.Api.GenericObjects.User.UCard.UCardObject	m_uCardData;
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject m_mCardData;
		/// <summary>
		/// Init fills these from the base card. StarSkillCalc starts every calculation from
		/// m_currentPer, m_rest and m_gauge without changing them, so results do not build up
		/// between calls.
		/// </summary>
		int m_currentStarLv;
		int m_StarMaxLv;
		int m_currentPer;
		int m_rest;
		float m_gauge;

		/// <summary>
		/// Multiplier passed into Init and applied to every card in getSkillExp.
		/// </summary>
		double m_skillPerMagnification;

		/// <summary>
		/// 主演スキル名
		/// </summary>
		string StarSkillName
		{
			set
			{
				m_starSkillName.text = value;
			}
		}

		/// <summary>
		/// 主演スキルLv
		/// </summary>
		int StarSkillLv
		{
			get { return m_starSkillLv; }
			set
			{
				string color = "[323232FF]";
				// A level above the card's current star level is highlighted.
				if ( value > m_currentStarLv )
				{
					color = "[FF0099FF]";
				}
				m_starSkillLvNum.text = color + value + "[323232FF]/" + m_StarMaxLv;
				m_starSkillLv = value;
			}
		}

		/// <summary>
		/// 主演スキル残り経験値
		/// </summary>
		int StarSkillRest
		{
			set
			{
				string color = "[323232FF]";
				// Highlighted when the level rose or the remaining amount changed, except when the
				// card was already at the max star level.
				if ( StarSkillLv > m_currentStarLv || value != m_rest )
				{
					if ( m_currentStarLv != m_StarMaxLv )
					{
						color = "[FF0099FF]";
					}
				}
				m_starSkillRest.text = string.Format( SysString.GetMember( FixedStringAppStringMember.ID.Mb_InfoSet04 ), color + value );
			}
		}

		/// <summary>
		/// 主演スキルのゲージ
		/// </summary>
		float StarSkillGauge
		{
			set { m_starSkillGauge.fillAmount = value; }
		}
		#endregion

		public void Init( Comm.Core.Api.GenericObjects.User.UCard.UCardObject uCardObj_, double skillPerMagnification_ )
		{
			m_uCardData = uCardObj_;
			m_mCardData = SysMaster.GetCardObject( m_uCardData.card_id );
			m_currentStarLv = m_uCardData.star_level;
			m_StarMaxLv = MonoSingleton<MemberManager>.Instance.StarSkillLevelMax( m_mCardData.skill_star_id );
			m_skillPerMagnification = skillPerMagnification_;

			if( StarSkillPosCheck() )
			{
				// star_exp is cumulative at 100 points per level, so progress = star_exp − (level
				// − 1) × 100. For example, level 3 with 245 gives 45 progress, 55 remaining and a
				// gauge of 0.45.
				m_currentPer = m_uCardData.star_exp - ( m_currentStarLv - 1 ) * SkillParMax;

				m_rest = SkillParMax - m_currentPer;

				// The star skill name comes from the master star-skill record.
				StarSkillName = SysString.GetD_LeadSkill( SysMaster.GetSkillStarObject( m_mCardData.skill_star_id.Value ).skill_star_name_id );

				m_gauge = m_currentPer / 100.0f;

				labelUpdate( m_currentStarLv, m_rest, m_gauge );
			}
		}

		/// <summary>
		/// アップデート 個数
		/// </summary>
		/// <param name="selectCardDataList_"></param>
		public bool Update( List<MemberLevelUpInfo.PartnerCardData> selectCardDataList_ )
		{
			// Returns true when the card has no star skill or is already at max, so both cases
			// count as skill max in setInfo.
			if( StarSkillPosCheck() )
			{
				if( m_currentStarLv != m_StarMaxLv )
				{
					return StarSkillCalc( selectCardDataList_ );
				}

				// Already at max: shows remaining 0 and an empty gauge.
				labelUpdate( m_currentStarLv, 0, 0.0f );
			}
			return true;
		}

		/// <summary>
		/// 主演スキルないなら非表示とする
		/// </summary>
		bool StarSkillPosCheck()
		{
			// The widgets are hidden when either the current or the max star level is 0.
			bool result = m_currentStarLv != 0 && m_StarMaxLv != 0;

			m_ctrlStarSkill.SetActive( result );
			return result;
		}

		/// <summary>
		/// スキルレベル計算
		/// </summary>
		/// <returns>true:主演スキルMAXです</returns>
		bool StarSkillCalc( List<MemberLevelUpInfo.PartnerCardData> selectCardDataList_ )
		{
			int			addStarLv = 0;
			int			totalStarSkillPar = m_currentPer;
			int			rest = m_rest;
			float		gauge = m_gauge;

			// スキルレベル計算
			for ( int i = 0, count = selectCardDataList_.Count; i < count; i++ )
			{
				// スキル経験値取得
				totalStarSkillPar += getSkillExp( selectCardDataList_[i].skillCoefficient, m_currentStarLv + addStarLv, m_skillPerMagnification );

				// Each level uses up 100 points. Each card's exp is computed with the level
				// reached so far, so later cards give less.
				while ( true )
				{
					// スキルレベルを増やすかどうか
					if ( totalStarSkillPar - SkillParMax >= 0 )
					{
						addStarLv++;
						totalStarSkillPar -= SkillParMax;
						// Reaching the max star level fills the gauge, sets remaining to 0 and
						// returns true right away; any remaining cards are ignored.
						if ( m_currentStarLv + addStarLv >= m_StarMaxLv )
						{
							gauge = 1;
							rest = 0;
							labelUpdate( m_currentStarLv + addStarLv, rest, gauge );
							return true;
						}
					}
					else
					{
						// Remaining points to the next level, recorded after each card.
						rest = SkillParMax - totalStarSkillPar;
						break;
					}
				}

			}

			// With an empty list this shows the starting progress; remaining stays at m_rest.
			gauge = totalStarSkillPar / 100.0f;
			labelUpdate( m_currentStarLv + addStarLv, rest, gauge );

			return false;
		}

		/// <summary>
		/// スキル経験値取得
		/// </summary>
		int getSkillExp( double skillCoefficient_, int baseStarSkillLv_, double skillPerMagnification_ )
		{
			Dictionary<int, int> rarityCoefficient = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.selftraining.skill_exp.rarity_coefficient;
			double base2 = ( 11 - baseStarSkillLv_ );
			// floor(skillCoefficient × (11 − level) × magnification). For example, 4 × (11 − 3) ×
			// 1.5 = 48. At level 11 or above the factor is zero or negative.
			return Mathf.FloorToInt( (float)( skillCoefficient_ * base2 * skillPerMagnification_ ) );
		}

		void labelUpdate( int starLevel_, int rest_, float gauge_ )
		{
			// The level must be set first, because the StarSkillRest setter reads StarSkillLv.
			StarSkillLv = starLevel_;
			StarSkillRest = rest_;
			StarSkillGauge = gauge_;
		}
	}
	#endregion
}
