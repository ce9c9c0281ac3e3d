/*
 * Answers lookups and derived-value queries over the game's master tables and low-level parameter
 * tables. Both are read fresh on every call from Comm.ApiCommManager's DataStoreReader through the
 * Instance, master and lowData properties, and the login bonus tables come from the MypageMypage
 * response body. Single-row lookups either binary-search a table through Sys.GetBinarySearch,
 * which needs the table ordered by the searched key, or scan it linearly and return the first
 * match; list queries filter by scanning, and some then sort the result. Card helpers chain:
 * GetCardObject resolves the card row, and its rarity then indexes lowData tables to derive
 * parameters, level caps and experience totals. Skill-text helpers combine master rows with
 * ScriptableObject assets loaded through AppResourceManager under a caller-supplied tag, then
 * format SysString texts; a missing table usually yields null, though several list queries yield
 * an empty list instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Comm.Core.Api;
using Comm.Core.Api.GenericObjects.Master;

using Comm.Core.Api.GenericObjects.Master.MCampaign;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MEventPointReward;
using Comm.Core.Api.GenericObjects.Master.MEventRankingReward;
using Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward;
using Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.Master.MEventCardStar;
using Comm.Core.Api.GenericObjects.Master.MEventCardLevel;
using Comm.Core.Api.GenericObjects.Master.MEventCardSpecialtraining;
using Comm.Core.Api.GenericObjects.Master.MEventKamepon;
using Comm.Core.Api.GenericObjects.Master.MEventKameponSheet;
using Comm.Core.Api.GenericObjects.Master.MEventCheerPlace;
using Comm.Core.Api.GenericObjects.Master.MEventSdTalk;
using Comm.Core.Api.GenericObjects.Master.MProduct;
using Comm.Core.Api.GenericObjects.Master.MProductBonus;

using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.Master.MCharaProfile;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MSkillStar;
using Comm.Core.Api.GenericObjects.Master.MSkillAdlib;
using Comm.Core.Api.GenericObjects.Master.MSkillLink;
using Comm.Core.Api.GenericObjects.Master.MMypageBanner;
using Comm.Core.Api.GenericObjects.Master.MStoryAct;
using Comm.Core.Api.GenericObjects.Master.MStoryEpisode;
using Comm.Core.Api.GenericObjects.Master.MIllustAlbum;
using Comm.Core.Api.GenericObjects.Master.MStoryBackstage;
using Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode;
using Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage;
using Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode;
using Comm.Core.Api.GenericObjects.Master.MProgram;
using Comm.Core.Api.GenericObjects.Master.MProgramEtude;
using Comm.Core.Api.GenericObjects.Master.MProgramOuting;
using Comm.Core.Api.GenericObjects.Master.MProgramLesson;
using Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot;
using Comm.Core.Api.GenericObjects.Master.MProgramLessonMission;
using Comm.Core.Api.GenericObjects.Master.MProgramPerformance;
using Comm.Core.Api.GenericObjects.Master.MSkillLinkSpecial;
using Comm.Core.Api.GenericObjects.Master.MProgramTheater;
using Comm.Core.Api.GenericObjects.Master.MWorkspot;
using Comm.Core.Api.GenericObjects.Master.MScout;
using Comm.Core.Api.GenericObjects.Master.MItem;
using Comm.Core.Api.GenericObjects.Master.MTitle;
using Comm.Core.Api.GenericObjects.Master.MMusic;
using Comm.Core.Api.GenericObjects.Master.MTaskRookie;
using Comm.Core.Api.GenericObjects.Master.MTaskDaily;
using Comm.Core.Api.GenericObjects.Master.MTaskWeekly;
using Comm.Core.Api.GenericObjects.Master.MTaskLimited;
using Comm.Core.Api.GenericObjects.Master.MPlayerRank;
using Comm.Core.Api.GenericObjects.Master.MExchange;
using Comm.Core.Api.GenericObjects.Master.MOptionBackground;
using Comm.Core.Api.GenericObjects.Master.MVoice;
using Comm.Core.Api.GenericObjects.Master.MVoicePackage;

using Comm.Core.Api.Mypage.Mypage.Response.MLoginbonus;
using Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusLimited;
using Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusRookie;
using Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusJust;

using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;

/// <summary>
/// m_masterデータ.
/// </summary>
public static class SysMaster
{
    //===========================================================================
    // <summary>カードパラメータ取得用データ</summary>
    //===========================================================================
    public class CardParamator
    {
        /// <summary>
        /// Holds the three attribute values that GetCardParamator computes after level,
        /// special-training and coefficient bonuses. They correspond to the comedy, action and
        /// serious columns of the m_card row.
        /// </summary>
        public int comedy;
        public int action;
        public int serious;
    }

    //===========================================================================
    /// <summary>
    /// 該当のcard_idのカードパラメータを取得する.
    /// </summary>
    /// <param name="card_id">マスタカードID</param>
    //===========================================================================
    public static CardParamator GetCardParamator(int card_id, int card_level, int specialtraining, double? parameter_coefficient = null)
    {
        // The card must exist in m_card: GetCardObject's result is dereferenced without a null
        // check, and its rarity indexes both lowData tables read below.
        CardParamator cardParamator = new CardParamator();
        MCardObject cardObj = GetCardObject(card_id);

        // These locals hold the base values only until the lambda results replace them below. The
        // lambda reads base values straight from cardObj, so the order of the three calls does not
        // change the totals.
        var k_comedy = cardObj.comedy;
        var k_action = cardObj.action;
        var k_serious = cardObj.serious;

        // Per-rarity growth factor. Divided by the card's total base stats, it sets how much each
        // stat grows per level gained.
        double level_factor = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.param.levelup_param_add[cardObj.rarity];

        // Per-rarity amount added to each stat for every special-training step, independent of
        // level.
        var spAddParam = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.specialtraining.add_parameter[cardObj.rarity];

        // Computes one stat as base + per-level gain × (card_level − 1) + spAddParam ×
        // specialtraining, then optionally scales it. Example: level_factor 10, base stats comedy
        // 300, action 200, serious 100 (sum 600), card_level 5, spAddParam 50, specialtraining 2.
        // Comedy gains (int)(3000 / 600) = 5 per level, so 5 × 4 = 20, plus 50 × 2 = 100, giving
        // 300 + 20 + 100 = 420.
        Func<int,int> calcCardParam = (int mCardObjParam) => {
            var rarity_param = level_factor * mCardObjParam;
            // The divisor is the total of all three base stats, so each stat's per-level gain is
            // proportional to that stat's share of the card's total, scaled by level_factor.
            double all_param = cardObj.comedy + cardObj.action + cardObj.serious;
            // Level 1 adds nothing: growth counts only the levels above the first.
            var level = card_level - 1;

            // The per-level gain is truncated to an int before it is multiplied by the level
            // count, so the fraction is lost on every level. For example, 3000 / 700 ≈ 4.29
            // becomes 4, and ten levels then add 40 rather than 42.
            var curCardUpAddPram = (int) (rarity_param / all_param);
            var takeCardUpAddParam = curCardUpAddPram * level;

            // Special training adds a flat amount per step, the same for all three stats,
            // regardless of base value or level.
            var spParam = spAddParam * specialtraining;

            var cardParam = mCardObjParam + takeCardUpAddParam + spParam;
            // The coefficient scales the whole sum, including the level and special-training
            // gains, not just the base value.
            if(parameter_coefficient != null) 
            {
                // Multiplication binds tighter than ??, so this is (cardParam × coefficient), and
                // the int cast truncates toward zero. For example, 420 × 1.5 = 630, and 421 × 0.5
                // = 210.5 becomes 210.
                cardParam = (int)(cardParam * parameter_coefficient ?? default(int)); 
            }

            return cardParam;
        };

        // All three stats go through the same lambda, so they share level_factor, the level count
        // and the special-training bonus and differ only in their base value.
        k_comedy = calcCardParam(cardObj.comedy);
        k_action = calcCardParam(cardObj.action);
        k_serious = calcCardParam(cardObj.serious);

        cardParamator.comedy = k_comedy;
        cardParamator.action = k_action;
        cardParamator.serious = k_serious;

        return cardParamator;
    }

    //===========================================================================
    /// <summary>
    /// 該当のcard_idのレベル最大値を取得する.
    /// </summary>
    /// <param name="card_id">マスタカードID</param>
    //===========================================================================
    public static int GetCardMaxLevel(int card_id)
    {
        // The card must exist; its rarity indexes level_max in the low data.
        MCardObject cardObj = GetCardObject(card_id);
        var card_level = lowData.card.param.level_max[cardObj.rarity];
        // A bloom of 0 adds no levels. A non-zero bloom indexes add_level, so level_max 50 with
        // add_level[2] = 10 and bloom 2 gives a cap of 60.
        if (cardObj.bloom != 0)
        {
            card_level = card_level + lowData.card.bloom.add_level[cardObj.bloom];
        }
        return card_level;
    }

    //===========================================================================
    /// <summary>
    /// 該当カードの次レベルまでに必要な経験値を返す.
    /// </summary>
    /// <param name="card_id">マスタカードID</param>
    /// <param name="currentLevel">カードのレベル</param>
    //===========================================================================
    public static uint GetCardNextLevelExp(int card_id, int currentLevel, uint currentCardExp)
    {
        // The card row supplies only the rarity for the experience table. GetCardMaxLevel below
        // looks the same card up again on its own.
        MCardObject cardObj = GetCardObject(card_id);
        //レアリティによる経験値リストを作成する.
        var cardMaxLevel = GetCardMaxLevel(card_id);

        //カードの最大レベルまで到達しているかを調べる.
        if (cardMaxLevel <= currentLevel)
        {
            return 0;
        }

        // LevelUpExp(r, L) is the cumulative experience needed to reach level L from level 1: the
        // sum over n = 2..L of basic_val[r] + level_coefficient[r] × n. GetLevelTotalExp uses the
        // same formula. Example: basic 100, coefficient 10, L = 4 gives 120 + 130 + 140 = 390.
        Func<int, int, uint> LevelUpExp = (rarity, level) =>
        {
            var sumExp = (uint)(0);
            var BASIC_VAL = lowData.card.param.levelup_exp.basic_val[rarity];
            var LEVEL_COEFFICIENT = lowData.card.param.levelup_exp.level_coefficient[rarity];
            for (int count = 2; count <= level; count++)
            {
                sumExp = sumExp + (uint)(BASIC_VAL + LEVEL_COEFFICIENT * count);
            }
            return sumExp;
        };

        // 1以前のレベルの場合に計算ができないが, 1になることがないため問題なし.
        var level = currentLevel + 1; //一つ次のレベルまでの経験値
        // Because the figure is cumulative from level 1, currentCardExp has to be the card's total
        // experience, not its progress within the current level. Example: with 390 to reach level
        // 4 and currentCardExp 300, the result is 90.
        var nextLevelExp = LevelUpExp(cardObj.rarity, level);

        //現在カードが持っている経験値分減算する.
        return nextLevelExp - currentCardExp;
    }

    //===========================================================================
    /// <summary>
    /// カードレベルの累計経験値を返す.
    /// </summary>
    /// <param name="cardlevel">合計を算出するレベル</param>
    /// <param name="card_id">算出するレアリティか判定するカードID</param>
    //===========================================================================
    public static uint GetLevelTotalExp(int cardlevel,int card_id)
    {
        // Uses the same cumulative formula as the LevelUpExp lambda in GetCardNextLevelExp, so for
        // the same rarity the two agree on the experience total for any level.
        var rarity = GetCardObject(card_id).rarity;
        //経験値表から参照してくる.
        uint basic_val = (uint)lowData.card.param.levelup_exp.basic_val[rarity];
        // Both per-rarity values are cast to uint, so the sum below is unsigned arithmetic.
        uint level_coefficient = (uint)lowData.card.param.levelup_exp.level_coefficient[rarity];
        uint totalExp = 0;

        // The loop starts at 2, so level 1 totals 0. index is uint and cardlevel is int; C#
        // compares them as long, so a zero or negative level also totals 0. Example: basic 100,
        // coefficient 10, level 3 gives (100 + 20) + (100 + 30) = 250.
        for (uint index = 2; index <= cardlevel; index++)
        {
            totalExp = totalExp + (basic_val + level_coefficient * index);
        }

        return totalExp;
    }

    //===========================================================================
    /// <summary>
    /// 引数にcard_idを渡して最大親密度を取得する.
    /// </summary>
    /// <param name="card_id">マスタカードID</param>
    //===========================================================================
    public static int GetIntimacyMax_01(int card_id)
    {
        // The card must exist; only its rarity is used, so cards of equal rarity share the same
        // cap.
        int rarity = GetCardObject(card_id).rarity;
        return GetIntimacyMax_02(rarity);
    }

	//===========================================================================
	/// <summary>
	/// 引数にレアリティを渡して最大親密度を取得する.
	/// </summary>
	/// <param name="rarity">レア度</param>
	//===========================================================================
	public static int GetIntimacyMax_02(int rarity)
	{
		// The rarity indexes intimacy_max directly, with no fallback for a rarity the table does
		// not cover.
		return lowData.card.param.intimacy_max[rarity];
	}

    //===========================================================================
    /// <summary>
    /// 引数にcard_idを渡してスターアビリティ名を取得する.
    /// </summary>
    /// <param name="card_id">カードID</param>
    //===========================================================================
    public static string GetStarSkillEffectString(int card_id, int skill_level, string tagName = "")
    {
        // The attribute comes from the card's own attr_type column; everything else is done by the
        // overload below with the same card.
        MCardObject cardObj = GetCardObject(card_id);
        Sys.AttrType attr_type = (Sys.AttrType)cardObj.attr_type;
        return GetStarSkillEffectString(attr_type, card_id, skill_level, tagName);
    }

    //===========================================================================
    /// <summary>
    /// 引数にattr_type,card_idを渡してスターアビリティ名を取得する.
    /// </summary>
    /// <param name="attr_type">属性ID</param>
    /// <param name="card_id">カードID</param>
    //===========================================================================
    public static string GetStarSkillEffectString(Sys.AttrType attr_type, int card_id, int skill_level, string tagName = "")
    {
        // An empty tag returns "" before any lookup or asset load. The tag is passed to
        // AppResourceManager.Load alongside the asset path.
        if (tagName == "") return "";

        MCardObject cardObj = GetCardObject(card_id);
        // A card without a star skill gets "" without loading the asset.
        if (!cardObj.skill_star_id.HasValue) return "";

        int starAssetNum = 0;

        //"ScriptableObject/Skill/SkillStar.asset"からスキルスタートIDの情報を取得する.
        var asset = AppResourceManager.Load<SkillStarDataSet>(STARASSET, tagName);
        // The first asset row whose mSkillStartID equals the card's skill_star_id supplies the
        // effect type. If no row matches, starAssetNum stays 0, and the effect search below looks
        // for effect type 0.
        int end = asset.skillStarDataList.Count;

        for (int starIndex = 0; starIndex < end; ++starIndex)
        {
            var starData = asset.skillStarDataList[starIndex];
            if (starData.mSkillStartID == cardObj.skill_star_id.Value)
            {
                //スキルスタートIDの説明文インデックスを引き出す.
                starAssetNum = starData.mEffectType;
                break;
            }
        }

        //SELECT mEffectStringName FROM skill_star_effect_m WHERE mSkillLevel = (引数:skill_level) AND mEffectTypeId = skill_star_m.mEffectType
        int numPlacement = 0;
        // An effect row must match both the effect type found above and the requested skill level,
        // and the first such row wins. If none matches, numPlacement stays 0, and common text ID 0
        // is formatted below.
        end = asset.skillStarEffectDataList.Count;
        for (int effectIndex = 0; effectIndex < end; ++effectIndex)
        {
            var skillStarEffectData = asset.skillStarEffectDataList[effectIndex];
            bool isType = starAssetNum == skillStarEffectData.mEffectTypeId;
            bool isLevel = skill_level == skillStarEffectData.mSkillLevel;

            if (!isLevel || !isType)
            {
                continue;
            }

            string id_string = skillStarEffectData.mStringId;
            // A matching row with a null or empty string ID ends the method with "" instead of
            // formatting partial text.
            if (id_string == "" || id_string == null)
            {
                return "";
            }

            // int.Parse throws FormatException on non-numeric text. The adlib path uses TryParse
            // instead and turns such text into "".
            numPlacement = int.Parse(id_string);
            if (numPlacement == 0)
            {
                App.Assert("カードの主演スキルデータがありません。[ScriptableObject/Skill/SkillStar.asset]を更新してください。");
            }
            break;
        }
        //SELECT mTextStringId FROM common_text_m WHERE mStringId = mEffectStringName

        //属性によってあてはまる文字列を表示する
        string col = "";
        // Picks the attribute label for the card's attribute; an attribute other than these three
        // leaves col empty, so the label slot in the text stays blank.
        switch (attr_type)
        {
            case Sys.AttrType.Comedy:
                col = SysString.Co;
                break;
            case Sys.AttrType.Action:
                col = SysString.Ac;
                break;
            case Sys.AttrType.Serious:
                col = SysString.Sr;
                break;
        }
        // 読み込んだテキストを表示.
        string _base = SysString.GetD_LeadSkill_Text(FixedStringAppStringD_LeadSkill_Text.ID.Le_Skill_Text001);
        string skillText = SysString.GetCommon(numPlacement);
        string text = System.String.Format(_base, col, skillText);
        return text;
    }

    //===========================================================================
    /// <summary>
    /// セリフスキル効果のセットデータクラス.
    /// </summary>
    //===========================================================================
    public class AdlibSkillSet
    {
        /// <summary>
        /// The level the set was requested for. It is both kept for display and used as the second
        /// key when the probability and effect tables are searched.
        /// </summary>
        public int skill_level;

        /// <summary>
        /// Copied from the m_skill_adlib row. The explanation ID selects the format text used by
        /// GetAdlibSkillEffectString.
        /// </summary>
        public int skill_adlib_id;
        public int skill_adlib_name_id;
        public int skill_adlib_explanation_id;
        /// <summary>
        /// Flags from the asset's first row for this adlib ID, marking which of comedy, action and
        /// serious the effect covers. Each true flag becomes a label in the effect text.
        /// </summary>
        public bool isEffect_co;
        public bool isEffect_ac;
        public bool isEffect_sr;

        /// <summary>
        /// Keys into skillAdlibLevelProbabilityDataList and skillAdlibLevelEffectDataList. Both
        /// stay 0 when the asset has no row for the adlib ID.
        /// </summary>
        public int mRate_id;
        public int mEffect_id;

        /// <summary>
        /// Probability for the rate ID at this level; 0 when no row matches.
        /// </summary>
        public double rateNum;
        /// <summary>
        /// A numeric string ID that is later resolved through SysString.GetCommon; null when no
        /// effect row matches.
        /// </summary>
        public string effectString;
        /// <summary>
        /// Effect value read from the same row as effectString; 0 when no row matches.
        /// </summary>
        public double effectValue;
    }
    //===========================================================================
    /// <summary>
    /// 引数にcard_idを渡してセリフスキル効果文を取得する.
    /// </summary>
    /// <param name="card_id">カードID</param>
    /// <param name="adlibSkillLevel">カードが保持しているアドリブスキルレベル</param>
    //===========================================================================
    public static AdlibSkillSet GetAdlibSkillSet(int card_id, int adlibSkillLevel, string tagName = "")
    {
        // A null or empty tag returns null before the asset is loaded. The string wrapper maps
        // that null to "".
        if (tagName == "" || tagName == null) return null;

        //"ScriptableObject/Skill/SkillAdlib.asset"からアドリブスキルの情報を取得する.
        var asset_adlib = AppResourceManager.Load<SkillAdlibDataSet>("ScriptableObject/Skill/SkillAdlib.asset", tagName);
        return GetAdlibSkillSet(card_id, adlibSkillLevel, asset_adlib);
    }
    /// <summary>
    /// Takes an already loaded asset, so the tag check and the load are skipped; asset_adlib is
    /// dereferenced and must be non-null.
    /// </summary>
    public static AdlibSkillSet GetAdlibSkillSet(int card_id, int adlibSkillLevel, SkillAdlibDataSet asset_adlib)
    {

        MCardObject cardObj = GetCardObject(card_id);
        // A card without an adlib skill yields null rather than an empty set.
        if (!cardObj.skill_adlib_id.HasValue) return null;

        // The result is used without a null check, so the card's skill_adlib_id must resolve in
        // m_skill_adlib, which is binary-searched by skill_adlib_id.
        MSkillAdlibObject adlibObj = GetSkillAdlibObject(cardObj.skill_adlib_id.Value);

        AdlibSkillSet set = new AdlibSkillSet();
        //アドリブスキルレベルを残しておく.
        set.skill_level = adlibSkillLevel;
        set.skill_adlib_id = adlibObj.skill_adlib_id;
        set.skill_adlib_name_id = adlibObj.skill_adlib_name_id;
        set.skill_adlib_explanation_id = adlibObj.skill_adlib_explanation_id;

        // Only the first asset row with this adlib ID supplies the flags and the two keys; later
        // rows with the same ID are ignored.
        var end = asset_adlib.skillAdlibDataList.Count;
        for (int index = 0; index < end; index++) 
        {
            var skillAdlibData = asset_adlib.skillAdlibDataList[index];
            if(skillAdlibData.mSkillAdlibID == adlibObj.skill_adlib_id) 
            {
                //効果詳細テキストに代入するキャラクター属性効果データ検索.
                set.isEffect_co = skillAdlibData.mComedy;
                set.isEffect_ac = skillAdlibData.mAction;
                set.isEffect_sr = skillAdlibData.mSerious;
                
                //確率確定ID,効果確定IDを保持.
                set.mRate_id = skillAdlibData.mRateId;
                set.mEffect_id = skillAdlibData.mEffectId;
                break;
            }
        }

        //skill_adlibm_id,スキルレベルから、SkillAdlibLevelProbabilityData.mRateIdを参照し、%値を確定する.
        end = asset_adlib.skillAdlibLevelProbabilityDataList.Count;
        for (int index = 0; index < end; index++)
        {
            var skillAdlibLevelProbabilityData = asset_adlib.skillAdlibLevelProbabilityDataList[index];
            
            if(set.mRate_id == skillAdlibLevelProbabilityData.mRateId && set.skill_level == skillAdlibLevelProbabilityData.mSkillLevel) 
            {
                set.rateNum = skillAdlibLevelProbabilityData.mRate;
                break;
            }
        }

        //skill_adlibm_id, スキルレベルから、SkillAdlibLevelEffectData.mEffectIdを参照し、効果確定文,効果確定文の値を確定する.
        end = asset_adlib.skillAdlibLevelEffectDataList.Count;
        for (int index = 0; index < end; index++) 
        {
            var skillAdlibLevelEffectData = asset_adlib.skillAdlibLevelEffectDataList[index];
            if (set.mEffect_id == skillAdlibLevelEffectData.mEffectId && set.skill_level == skillAdlibLevelEffectData.mSkillLevel) 
            {
                set.effectString = skillAdlibLevelEffectData.mStringId;
                set.effectValue = skillAdlibLevelEffectData.mEffectValue;
                break;
            }
        }

        // Once the card and its adlib row resolve, a set is returned even if nothing in the asset
        // matched, so its fields may still hold defaults.
        return set;
    }

    //===========================================================================
    /// <summary>
    /// 引数にcard_idを渡してセリフスキル効果文を取得する.
    /// </summary>
    /// <param name="card_id">カードID</param>
    /// <param name="skill_adlib_level">カードが保持しているアドリブスキルレベル</param>
    //===========================================================================
    public static string GetAdlibSkillEffectString(int card_id, int skill_adlib_level, string tagName = "")
    {

        // A null set, because of a missing tag or a card without an adlib skill, is turned into
        // "".
        AdlibSkillSet set = GetAdlibSkillSet(card_id, skill_adlib_level, tagName);
        if(set == null) 
        {
            return "";
        }

        // The explanation text is the format string: the labels fill {0}, the rate fills {1} and
        // the effect text fills {2}.
        var base_Id = SysString.GetD_AdlibSkill_Text(set.skill_adlib_explanation_id);
        // Labels are joined in the fixed order comedy, action, serious with no separator: comedy
        // and serious flags give SysString.Co followed by SysString.Sr.
        string base_col = "";
        if (set.isEffect_co) base_col += SysString.Co;
        if (set.isEffect_ac) base_col += SysString.Ac;
        if (set.isEffect_sr) base_col += SysString.Sr;

        // double.ToString() uses the current culture with no fixed decimal places. 15.0 prints as
        // "15", and 12.5 prints as "12.5" where the decimal separator is a period.
        var base_num = set.rateNum.ToString();
        var base_string_id = set.effectString;

        int base_string_num; // 数値が入力されているかを検知する.
        // TryParse returns false for null, empty or non-numeric text. A set whose effect row was
        // never found (effectString null) therefore also takes this branch and returns "".
        if (!int.TryParse(base_string_id, out base_string_num))
        {
            App.Assert("Error : [ScriptableObject/Skill/SkillAdlib.asset]/ 効果値のint部分に数字が入力されていません.");
            return "";
        }
        //数値が入力されていた場合、common_text_mから値を会得する.
        base_string_id = SysString.GetCommon(base_string_num);
        //読み込んだテキストを表示.
        return String.Format(base_Id, base_col, base_num, base_string_id);
    }
    //===========================================================================
    /// <summary>
    /// メンバータブのキャンペーンリストを取得する.
    /// </summary>
    //===========================================================================
    public static List<MCampaignObject> GetCampaignInfoMember()
    {
        // Member tab: campaigns that target Member and have type 1 or 2.
        return GetCampaignInfo(Sys.CampaignTarget.Member, new int[] { 1, 2, });
    }

    //===========================================================================
    /// <summary>
    /// レッスンタブのキャンペーンリストを取得する.
    /// </summary>
    //===========================================================================
    public static List<MCampaignObject> GetCampaignInfoLesson()
    {
        // Lesson and Digest share the Acting target and are split by type: 1 to 5 appear here, and
        // type 6 appears only in the digest list.
        return GetCampaignInfo(Sys.CampaignTarget.Acting, new int[] { 1, 2, 3, 4, 5 });
    }

    //===========================================================================
    /// <summary>
    /// ダイジェストのキャンペーンリストを取得する.
    /// </summary>
    //===========================================================================
    public static List<MCampaignObject> GetCampaignInfoDigest()
    {
        return GetCampaignInfo(Sys.CampaignTarget.Acting, new int[] { 6 });
    }

    //===========================================================================
    /// <summary>
    /// アルバイトタブのキャンペーンリストを取得する.
    /// </summary>
    //===========================================================================
    public static List<MCampaignObject> GetCampaignInfoArbeit()
    {
        // Arbeit tab: campaigns that target Arbeit and have type 1 or 2.
        return GetCampaignInfo(Sys.CampaignTarget.Arbeit, new int[] { 1, 2, });
    }

    //===========================================================================
    /// <summary>
    /// スカウトタブのキャンペーンリストを取得する.
    /// </summary>
    //===========================================================================
    public static List<MCampaignObject> GetCampaignInfoScout()
    {
        // A null type list means every campaign that targets Scout, whatever its type.
        return GetCampaignInfo(Sys.CampaignTarget.Scout, null);
    }

    //===========================================================================
    /// <summary>
    /// メインメニューのキャンペーンリストを取得する.
    /// </summary>
    //===========================================================================
    public static List<MCampaignObject> GetCampaignInfoMenu()
    {
        // Like the scout list, a null type list takes every Menu campaign.
        return GetCampaignInfo(Sys.CampaignTarget.Menu, null);
    }

    //===========================================================================
    /// <summary>
    /// キャンペーンリストを取得する.
    /// </summary>
    /// <param name="target">キャンペーン対象タブ</param>
    /// <param name="typeList">キャンペーン種類IDリスト</param>
    /// <returns></returns>
    //===========================================================================
    public static List<MCampaignObject> GetCampaignInfo(Sys.CampaignTarget target, int[] typeList = null)
    {
        // A fresh list is returned, empty rather than null when m_campaign is missing, and it
        // keeps table order.
        var list = new List<MCampaignObject>();
        if (master.m_campaign == null) return list;
        var end = master.m_campaign.Length;
        for (int i = 0; i < end; i++)
        {
            var obj = master.m_campaign[i];
            // campaign_target is stored as int, so the enum is cast for the comparison.
            if (obj.campaign_target != (int)target) continue;

            // A null typeList accepts every type. An empty array accepts none, because
            // Array.IndexOf then always returns -1.
            if (typeList == null)
            {
                list.Add(obj);
            }
            else if (Array.IndexOf(typeList, obj.campaign_type) != -1)
            {
                list.Add(obj);
            }
        }

        return list;
    }

    //===========================================================================
    /// <summary>
    /// スカウトの該当IDのボーナスレターの情報を取得する.
    /// </summary>
    /// <param name="scout_id">スカウトID</param>
    /// <param name="scoutCount">スカウト回数</param>
    //===========================================================================
    public static ItemEventInfoObject GetScoutBonusLetterInfo(int scout_id, int scoutCount)
    {
        // Starts from a newly built root, so an unknown scout or an unsupported count still passes
        // an object to the overload; the result then depends on that object's item_event_info.
        ItemEventInfoRootObject infoRoot = new ItemEventInfoRootObject();
        var scoutObj = GetScoutObject(scout_id);

        if (scoutObj != null)
        {
            // Only counts 1 and 10 select bonus data (bonus_once and bonus_continuously); any
            // other count keeps the newly built root.
            switch (scoutCount)
            {
                case 1:
                    // bonus_once may itself be null; the overload below then returns an empty info
                    // object.
                    infoRoot = scoutObj.bonus_once;
                    break;
                case 10:
                    infoRoot = scoutObj.bonus_continuously;
                    break;
            }
        }

        return GetScoutBonusLetterInfo(infoRoot);
    }

    //===========================================================================
    /// <summary>
    /// 報酬情報からボーナスレターの情報を取得する.
    /// </summary>
    /// <param name="infoRoot">報酬情報</param>
    //===========================================================================
    public static ItemEventInfoObject GetScoutBonusLetterInfo(ItemEventInfoRootObject infoRoot)
    {
        // The default result is a newly built empty ItemEventInfoObject. A match replaces it with
        // an array element that has already been dereferenced, so the result is never null.
        var infoObj = new ItemEventInfoObject();

        if (infoRoot == null || infoRoot.item_event_info == null)
        {
            return infoObj;
        }

        var end = infoRoot.item_event_info.Length;
        for (int i = 0; i < end; i++)
        {
            var obj = infoRoot.item_event_info[i];
            // Only other-item rewards are examined. The first whose effect is the scout letter counts
            // as the bonus letter, and later rows are ignored.
            if (obj.type == (int)Sys.ItemType.OthersItem)
            {
                // option_id.Value throws InvalidOperationException when option_id has no value,
                // and the item must exist in m_item, since itemObj is dereferenced.
                var itemObj = GetItemObject(obj.option_id.Value);
                // ボーナスレターの場合.
                if (itemObj.item_category == (int)Sys.ItemCategory.Others && itemObj.effect_type == (int)Sys.ItemOthersEffectType.ScoutLetter)
                {
                    infoObj = obj;
                    break;
                }
            }
        }

        return infoObj;
    }

    //== キャラデータ ==========================================================

    //===========================================================================
    /// <summary>キャラ統合時に除外されるトレーナーの属性タイプ</summary>
    //===========================================================================
    public static readonly ReadOnlyCollection<Sys.CharaType> CharaType_Material = Array.AsReadOnly(new Sys.CharaType[] {
        Sys.CharaType.ExpOthers,
        Sys.CharaType.SkillOthers,
    });

    //===========================================================================
    /// <summary>
    /// 除外属性を見て除外した上でチーム属性リストを取得.
    /// </summary>
    //===========================================================================
    public static List<int> GetCharactorIdList_ExceptMaterial()
    {
        // No team filter: every chara in m_chara except the two material types.
        return GetCharactorIdList(target_teamType: null, except_charaType: CharaType_Material);
    }

    //===========================================================================
    /// <summary>
    /// 除外属性を見て除外した上でチーム属性リストを取得.
    /// </summary>
    /// <param name="teamType">対象とするチームのチーム属性</param>
    //===========================================================================
    public static List<int> GetCharactorIdList_ExceptMaterial(Sys.TeamType teamType)
    {
        // The team is passed through unchanged; an ensemble team type is rejected there with null.
        return GetCharactorIdList(target_teamType: teamType, except_charaType: CharaType_Material);
    }

    //===========================================================================
    /// <summary>
    /// 除外属性を見て除外した上でチーム属性リストを取得.
    /// </summary>
    //===========================================================================
    public static List<int> GetSpringCharactorIdList_ExceptMaterial()
    {
        // This wrapper and the Summer, Autumn, Winter and Others wrappers below only fix
        // target_teamType and delegate, so each returns chara IDs in m_chara order without the
        // material types.
        return GetCharactorIdList(target_teamType: Sys.TeamType.Spring, except_charaType: CharaType_Material);
    }

    //===========================================================================
    /// <summary>
    /// 除外属性を見て除外した上でチーム属性リストを取得.
    /// </summary>
    //===========================================================================
    public static List<int> GetSummerCharactorIdList_ExceptMaterial()
    {
        return GetCharactorIdList(target_teamType: Sys.TeamType.Summer, except_charaType: CharaType_Material);
    }

    //===========================================================================
    /// <summary>
    /// 除外属性を見て除外した上でチーム属性リストを取得.
    /// </summary>
    //===========================================================================
    public static List<int> GetAutumnCharactorIdList_ExceptMaterial()
    {
        return GetCharactorIdList(target_teamType: Sys.TeamType.Autumn, except_charaType: CharaType_Material);
    }

    //===========================================================================
    /// <summary>
    /// 除外属性を見て除外した上でチーム属性リストを取得.
    /// </summary>
    //===========================================================================
    public static List<int> GetWinterCharactorIdList_ExceptMaterial()
    {
        return GetCharactorIdList(target_teamType: Sys.TeamType.Winter, except_charaType: CharaType_Material);
    }

    //===========================================================================
    /// <summary>
    /// 除外属性を見て除外した上でチーム属性リストを取得.
    /// </summary>
    //===========================================================================
    public static List<int> GetOthersCharactorIdList_ExceptMaterial()
    {
        return GetCharactorIdList(target_teamType: Sys.TeamType.Others, except_charaType: CharaType_Material);
    }

    //===========================================================================
    /// <summary>
    /// トレーナーを識別データのリストを取得.
    /// </summary>
    /// <param name="target_teamType">対象とするチームのチーム属性</param>
    /// <param name="except_charaType">除外するチーム属性リスト</param>
    /// <returns></returns>
    //===========================================================================
    public static List<int> GetCharactorIdList(
        Sys.TeamType? target_teamType = null,
        ReadOnlyCollection<Sys.CharaType> except_charaType = null
    )
    {
        // Ensemble team types are refused: the assertion runs and null is returned, which is
        // distinct from the empty list returned when nothing matches.
        if (target_teamType.HasValue && Sys.IsEnsemble(target_teamType.Value))
        {
            App.Assert("春・夏・秋・冬・その他 のみ指定出来ます.");
            return null;
        }

        var list = new List<int>();
        // m_chara must be non-null, because its Length is read directly. Every row is visited in
        // order, so the IDs come back in table order.
        var end = master.m_chara.Length;
        for (int i = 0; i < end; ++i)
        {
            MCharaObject obj = master.m_chara[i];

            // フィルターをかける
            bool isOk = false;

            if (target_teamType.HasValue)
            {
				if (target_teamType.HasValue)
                {
					// Season membership is decided by Sys.IsSpring and the like rather than by
					// equality, so a chara counts whenever that helper accepts its team_type. A
					// target value outside these five cases leaves isOk false, and the chara is
					// skipped.
					switch (target_teamType.Value)
                    {
						case Sys.TeamType.Spring:			isOk = Sys.IsSpring((Sys.TeamType)obj.team_type);			break;
						case Sys.TeamType.Summer:			isOk = Sys.IsSummer((Sys.TeamType)obj.team_type);			break;
						case Sys.TeamType.Autumn:			isOk = Sys.IsAutumn((Sys.TeamType)obj.team_type);			break;
						case Sys.TeamType.Winter:			isOk = Sys.IsWinter((Sys.TeamType)obj.team_type);			break;
						case Sys.TeamType.Others:			isOk = Sys.IsOthers((Sys.TeamType)obj.team_type);			break;
					}
				}

                if (!isOk) continue;
            }
            if (except_charaType != null)
            {
                var loopCount = except_charaType.Count;
                // A row passes only if its chara_type matches none of the excluded types: a match
                // sets isOk false and breaks, while a non-match sets it true. Example with the
                // material list: a SkillOthers chara matches on the second pass and is dropped.
                for (int n = 0; n < loopCount; ++n)
                {
                    // 全属性分ぶん回して
                    Sys.CharaType except = except_charaType[n];
                    if (obj.chara_type == (int)except)
                    {
                        isOk = false;
                        break;
                    }
                    else
                    {
                        // マッチしなければ登録OK.
                        isOk = true;
                    }
                }

                if (!isOk) continue;
            }
            // Only the chara_id is collected, not the row itself.
            list.Add(obj.chara_id);
        }

        return list;
    }

    //===========================================================================
    /// <summary>
    /// トレーナーを識別データから属性を取得.
    /// </summary>
    /// <param name="chara_id">キャラID</param>
    //===========================================================================
    public static Sys.TeamType GetTeamType(int chara_id)
    {
        // The chara must exist. Its raw team_type goes through Sys.ConvertTeam, so the result can
        // differ from a plain cast of the column.
        MCharaObject charaObj = GetCharaObject(chara_id);
        Sys.TeamType tt = (Sys.TeamType)charaObj.team_type;
        return Sys.ConvertTeam(tt);
    }

    //===========================================================================
    /// <summary>
    /// ブースト対象データをUnitType別に返す.
    /// </summary>
    /// <param name="unitType">ブースト対象データを取得したい部隊分類</param>
    /// <param name="boostCards">受け取ったデータ</param>
    //===========================================================================
    public static List<MEventBoostCardObject> GetUnitTypeBoostObjList(Sys.UnitType unitType, List<MEventBoostCardObject> boostCards)
    {
        // A null input list gives an empty result, not null.
        var list = new List<MEventBoostCardObject>();

        if (boostCards == null) return list;

        var end = boostCards.Count;
        for (int i = 0; i < end; i++)
        {
            var cardObj = boostCards[i];

            // boost_type is stored as int and cast to the enum before the unit-type rules below
            // are applied.
            Sys.BoostType type = (Sys.BoostType)cardObj.boost_type;

            switch (unitType)
            {
                // Lesson units take the two experience-boost variants only.
                case Sys.UnitType.Lesson:
                    {
                        if (type == Sys.BoostType.ExpBestSeason || type == Sys.BoostType.ExpPutitSeason)
                        {
                            list.Add(cardObj);
                        }
                    }
                    break;

                // Performance and Theatergoing share one rule: the two non-experience boost
                // variants.
                case Sys.UnitType.Performance:
                case Sys.UnitType.Theatergoing:
                    {
                        if (type == Sys.BoostType.BestSeason || type == Sys.BoostType.PutitSeason)
                        {
                            list.Add(cardObj);
                        }
                    }
                    break;

                // These unit types take no boost cards; any unit type not listed in the switch
                // also adds nothing, so the result is empty.
                case Sys.UnitType.Battle:      // バトル.
                case Sys.UnitType.Favorite:
                case Sys.UnitType.Work:
                case Sys.UnitType.None:
                    break;
            }
        }
        return list;
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_idのイベントオブジェクトを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.m_program.program_id</param>
    //===========================================================================
    public static MEventObject GetEventObject(int program_id)
    {
        // A missing or empty event table returns null before any search.
        if (master.m_event == null || master.m_event.Length == 0) return null;
        // Binary search relies on m_event being ordered by program_id. The same table is searched
        // by event_id below, so that lookup holds only if the table is ordered by that key as
        // well.
        return Sys.GetBinarySearch(program_id, master.m_event.Length, index => master.m_event[index], obj => CommonUtil.GetValue(obj.program_id));
    }

    //===========================================================================
    /// <summary>
    /// 該当のevent_idのイベントオブジェクトを取得する.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event.event_id</param>
    //===========================================================================
    public static MEventObject GetEventObjectPassEventId(int event_id)
    {
        if (master.m_event == null || master.m_event.Length == 0) return null;
        return Sys.GetBinarySearch(event_id, master.m_event.Length, index => master.m_event[index], obj => obj.event_id);
    }

    //===========================================================================
    /// <summary>
    /// 現在プチの最終確認で使用しているEventObjectを取得する
    /// NOTE: event_type(プチチケット=5)が十中八九使われているが、
    /// NOTE: 将来的には単発プチイベント開催の方法も在り得る。
    /// NOTE: プチイベントの複数平行開催はしないと説明を受けたので、該当データは最大1つ。
    /// </summary>
    //===========================================================================
    public static MEventObject GetPetitEventObject()
    {
        if (master.m_event == null || master.m_event.Length == 0) return null;
        // Sys.EventType.Petit (5) is the event_type searched for here, as the summary describes. If
        // several events share the type, the first one in table order is returned.
        foreach (var obj in master.m_event)
        {
            if (obj.event_type == (int)Sys.EventType.Petit) return obj;
        }
        return null;
    }

    //===========================================================================
    /// <summary>
    /// 該当のevent_idのイベントポイント報酬オブジェクトリストを取得する.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event_point_reward.event_id</param>
    //===========================================================================
    public static List<MEventPointRewardObject> GetEventPointRewardObjectList(int event_id)
    {
        // Returns null when the table is missing or empty, but an empty list when the table has no
        // rows for this event, so callers must handle both.
        if (master.m_event_point_reward == null || master.m_event_point_reward.Length == 0) return null;

        var list = new List<MEventPointRewardObject>();
        foreach (var obj in master.m_event_point_reward)
        {
            if (event_id == obj.event_id)
            {
                list.Add(obj);
            }
        }
        // Sorted ascending by reward ID: IDs 7, 2, 5 come back as 2, 5, 7.
        list.Sort((a, b) => { return a.event_point_reward_id - b.event_point_reward_id; });
        return list;
    }

    //===========================================================================
    /// <summary>
    /// 該当のevent_idのイベント順位報酬オブジェクトリストを取得する.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event_ranking_reward.event_id</param>
    //===========================================================================
    public static List<MEventRankingRewardObject> GetEventRankingRewardObjectList(int event_id)
    {
        // Same null-versus-empty contract as the point reward list.
        if (master.m_event_ranking_reward == null || master.m_event_ranking_reward.Length == 0) return null;

        var list = new List<MEventRankingRewardObject>();
        foreach (var obj in master.m_event_ranking_reward)
        {
            if (event_id == obj.event_id)
            {
                list.Add(obj);
            }
        }
        // Ranking rewards are ordered ascending by their own reward ID.
        list.Sort((a, b) => { return a.event_ranking_reward_id - b.event_ranking_reward_id; });
        return list;
    }

    //===========================================================================
    /// <summary>
    /// 該当のevent_idのイベントポイントループ報酬オブジェクトリストを取得する.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event_point_loop_reward.event_id</param>
    //===========================================================================
    public static List<MEventPointLoopRewardObject> GetEventPointLoopRewardObjectList(int event_id)
    {
        if (master.m_event_point_loop_reward == null || master.m_event_point_loop_reward.Length == 0) return null;

        var list = new List<MEventPointLoopRewardObject>();
        foreach (var obj in master.m_event_point_loop_reward)
        {
            if (event_id == obj.event_id)
            {
                list.Add(obj);
            }
        }
        // Loop rewards are ordered ascending by their own reward ID, like the point rewards.
        list.Sort((a, b) => { return a.event_point_loop_reward_id - b.event_point_loop_reward_id; });
        return list;
    }

    //===========================================================================
    /// <summary>
    /// 該当のevent_idのイベントストーリーオブジェクトリストを取得する.
    /// </summary>
    /// <param name="event_story_id">マスターデータ.m_story_event_episode.event_story_id</param>
    //===========================================================================
    public static List<MStoryEventEpisodeObject> GetStoryEventEpisodeObjectList(int event_story_id)
    {
        // The parameter is matched against event_story_id. The episodes come back ascending by
        // event_story_episode_id.
        if (master.m_story_event_episode == null || master.m_story_event_episode.Length == 0) return null;

        var list = new List<MStoryEventEpisodeObject>();
        foreach (var obj in master.m_story_event_episode)
        {
            if (event_story_id == obj.event_story_id)
            {
                list.Add(obj);
            }
        }
        list.Sort((a, b) => { return a.event_story_episode_id - b.event_story_episode_id; });
        return list;
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_id,etude_idのエチュードオブジェクトを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.program_id</param>
    /// <param name="etude_id">エチュードID</param>
    //===========================================================================
    public static MProgramEtudeObject GetMProgramEtudeObject(int program_id, int etude_id)
    {
        // m_program_etude must be non-null, because its Length is read directly. The first row
        // matching both IDs is returned; otherwise null.
        var end = master.m_program_etude.Length;

        for (int search = 0; search < end; search++)
        {
            var etudeObj = master.m_program_etude[search];
            if (etudeObj.program_id == program_id && etudeObj.etude_id == etude_id)
            {
                return etudeObj;
            }
        }

        return null;
    }

    //===========================================================================
    /// <summary>
    /// 該当のevent_id、kameponBoxのかめぽんオブジェクトを取得する.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event_kamepon.event_id</param>
    /// <param name="kameponBox_">提供対象かめぽんボックス.1 : green, 2 : red, 3 : purple</param>
    //===========================================================================
    public static MEventKameponObject GetEventKameponObject(int event_id, Sys.KameponBox kameponBox_)
    {
        // Instance and master return the same object, so this table is the same m_event_kamepon
        // that the other methods read.
        if (Instance.m_event_kamepon == null || Instance.m_event_kamepon.Length == 0) return null;

        // The box is first mapped to a kamepon type by SysUser.GetEventKameponType. Rows are then
        // matched on event and that type, not on the box itself.
        Sys.KameponType kameponType_ = SysUser.GetEventKameponType(event_id, kameponBox_);

        foreach (var obj in Instance.m_event_kamepon)
        {
            if (event_id == obj.event_id && (int)kameponType_ == obj.kamepon_type)
            {
                return obj;
            }
        }
        return null;
    }

    //===========================================================================
    /// <summary>
    /// 該当のevent_id、kameponBoxのかめぽんオブジェクトリストを取得する.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event_kamepon_sheet.event_id</param>
    /// <param name="kameponBox_">提供対象かめぽんボックス.1 : green, 2 : red, 3 : purple</param>
    /// <param name="kameponType_">かめぽんタイプ.GetしないならKameponType.Noneを指定</param>
    //===========================================================================
    public static List<MEventKameponSheetObject> GetEventKameponSheetObjectList(int event_id, Sys.KameponBox kameponBox_, Sys.KameponType kameponType_ = Sys.KameponType.None)
    {
        if (Instance.m_event_kamepon_sheet == null || Instance.m_event_kamepon_sheet.Length == 0) return null;

        Sys.KameponType type = kameponType_;
        // An explicit type is used as given; only KameponType.None makes the method derive the
        // type from the box.
        if (kameponType_ == Sys.KameponType.None) type = SysUser.GetEventKameponType(event_id, kameponBox_);

        // All rows for the event and type are returned in table order, unsorted.
        var list = new List<MEventKameponSheetObject>();
        foreach (var obj in Instance.m_event_kamepon_sheet)
        {
            if (event_id == obj.event_id && (int)type == obj.kamepon_type)
            {
                list.Add(obj);
            }
        }
        return list;
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_id,outing_idのオブジェクトを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.program_id</param>
    /// <param name="outing_id">お出掛選択データ番号</param>
    //===========================================================================
    public static MProgramOutingObject GetProgramOutingObject(int program_id, int outing_id)
    {
        // Linear search on the (program, outing) pair; the first match wins. m_program_outing must
        // be non-null.
        var end = master.m_program_outing.Length;

        for (int search = 0; search < end; search++)
        {
            var obj = master.m_program_outing[search];
            if (obj.program_id == program_id && obj.outing_id == outing_id)
            {
                return obj;
            }
        }

        return null;
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_idのお出掛けオブジェクトリストを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.program_id</param>
    //===========================================================================
    public static List<MProgramOutingObject> GetProgramOutingObjectList(int program_id)
    {
        // Every outing row of the program, in table order; an empty list when none match.
        var list = new List<MProgramOutingObject>();
        var end = master.m_program_outing.Length;

        for (int search = 0; search < end; search++)
        {
            // お出掛けデータを検索します
            var obj = master.m_program_outing[search];

            if(obj.program_id == program_id)
            {
                list.Add(obj);
            }
        }

        return list;
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_idのスポットオブジェクトリストを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.program_id</param>
    //===========================================================================
    public static List<MProgramLessonSpotObject> GetProgramLessonSpotObjectList(int program_id)
    {
        // Every lesson spot row of the program, in table order; m_program_lesson_spot must be
        // non-null.
        var list = new List<MProgramLessonSpotObject>();
        var end = master.m_program_lesson_spot.Length;

        for (int search = 0; search < end; search++)
        {
            // レッスンデータを検索します
            var obj = master.m_program_lesson_spot[search];

            if(obj.program_id == program_id)
            {
                list.Add(obj);
            }
        }

        return list;
    }

    //===========================================================================
    /// <summary>
    /// 引数で指定したevent_boost_idのオブジェクトを取得します.
    /// </summary>
    /// <param name="event_boost_id">マスターデータ.event_boost_id</param>
    //===========================================================================
    public static List<MEventBoostCardObject> GetBoostCardObjectList(int event_boost_id)
    {
        // A missing boost table gives an empty list, not null; matching rows keep table order.
        var list = new List<MEventBoostCardObject>();

        if (master.m_event_boost_card != null)
        {
            var end = master.m_event_boost_card.Length; //ブースト対象カードの総数取得.
            for (int search = 0; search < end; search++)
            {
                //ブースト対象カードを検索します.
                var eventBoostCardObject = master.m_event_boost_card[search];

                //ブーストIDがevent_boost_idに一致するか検索
                if (eventBoostCardObject.event_boost_id == event_boost_id)
                {
                    //list追加
                    list.Add(master.m_event_boost_card[search]);
                }
            }
        }

        return list;
    }

    //===========================================================================
    /// <summary>
    /// ブースト対象リストから該当のcard_idのオブジェクトを取得します.
    /// リストはcard_id順に並べ替えられます.
    /// </summary>
    /// <param name="boostList">ブースト対象リスト</param>
    /// <param name="card_id">マスタカードID</param>
    //===========================================================================
    public static MEventBoostCardObject GetBoostCardObject(List<MEventBoostCardObject> boostList, int card_id)
    {
        // A null or empty list returns null before the list is sorted.
        if (boostList == null || boostList.Count == 0) return null;

        // Sorts the caller's list in place, so its order has changed once this returns; the binary
        // search then needs card_id ascending. Example: card IDs 30, 10, 20 become 10, 20, 30
        // before 20 is searched.
        boostList.Sort((a, b) => { return a.card_id - b.card_id; });
        return Sys.GetBinarySearch(card_id, boostList.Count, index => boostList[index], obj => obj.card_id);
    }

    //===========================================================================
    /// <summary>
    /// イベントに関係するマスターデータから最大可能ガチャ回数を取得します.
    /// </summary>
    /// <param name="event_id"></param>
    /// <param name="kameponBox_"></param>
    //===========================================================================
    public static int GetMaxGachaCount(int event_id, Sys.KameponBox kameponBox_)
    {
        // Sums max_count over every sheet row for the event and box. Three sheets with 10, 20 and
        // 30 give 60.
        List<MEventKameponSheetObject> sheetList = GetEventKameponSheetObjectList(event_id, kameponBox_);
        App.Assert(sheetList != null, "対象かめぽんシートにデータがありません。 kameponBox_:" + kameponBox_);
        int maxCount = 0;
        var end = sheetList.Count;
        for (int i = 0; i < end; ++i)
        {
            maxCount += sheetList[i].max_count;
        }

        return maxCount;
    }

    //===========================================================================
    /// <summary>
    /// 応援期間を取得する.
    /// </summary>
    /// <param name="event_id">イベントID</param>
    //===========================================================================
    public static Sys.VoteSection GetEventVoteSection(int event_id)
    {
        // Only vote events have a section; an unknown event_id or any other event type gives None.
        MEventObject eventObj=GetEventObjectPassEventId(event_id);

        if (eventObj == null)
        {
            return Sys.VoteSection.None;
        }
        else if (eventObj.event_type != (int)Sys.EventType.Vote)
        {
            return Sys.VoteSection.None;
        }
        // The current time comes from AppUser.Date and is compared against the event's end.
        DateTime currentDateTime = AppUser.Date;
        // event_ed_date is parsed with DateTime.Parse, which follows the current culture.
        DateTime endDateTime = DateTime.Parse(eventObj.event_ed_date);
        DateTime beforeEndDateTime = endDateTime.AddDays(-1.0);
        // The round trip through a date-only string sets the time to midnight on the day before
        // the end. If an event ends at 15:00 on day D, BeforeEnd starts at 00:00 on day D − 1, 39
        // hours before the end.
        beforeEndDateTime = DateTime.Parse(beforeEndDateTime.ToString("yyyy/MM/dd") + " 00:00:00");

        // Before that midnight the section is Normal; from it until the end time (exclusive) it is
        // BeforeEnd; at or after the end it is End.
        if (currentDateTime < beforeEndDateTime)
        {
            return Sys.VoteSection.Normal;
        }
        else if (currentDateTime < endDateTime)
        {
            return Sys.VoteSection.BeforeEnd;
        }
        else
        {
            return Sys.VoteSection.End;
        }
    }

    //===========================================================================
    /// <summary>
    /// 引数で渡したevent_idにひもづく応援対象の対象を取得する.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event.event_id</param>
    //===========================================================================
    public static List<MEventCheerPlaceObject> GetEventVoteCharaList(int event_id)
    {
        // Always returns a list, empty when m_event_cheer_place is missing, with rows in table
        // order.
        var ret = new List<MEventCheerPlaceObject>();

        //マスターデータの存在チェックを行う.
        MEventCheerPlaceObject[] eventList = master.m_event_cheer_place;

        if (eventList == null)
        {
            return ret;
        }

        //リストを回しながらeventidと一致するものを検索する.
        var end = eventList.Length;
        for (int search = 0; search < end; search++)
        {
            MEventCheerPlaceObject cheerPlace = eventList[search];
            if (cheerPlace.event_id != event_id)
            {
                continue;
            }
            ret.Add(cheerPlace);
        }
        return ret;
    }

    //===========================================================================
    /// <summary>
    /// 引数で渡したevent_idにひもづく応援対象の対象を取得する.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event.event_id</param>
    /// <param name="chara_id">マスターデータ.m_chara.chara_id</param>
    //===========================================================================
    public static MEventCheerPlaceObject GetEventVoteChara(int event_id, int chara_id)
    {
        // The first cheer row for this chara in table order, or null when the chara is not listed
        // for the event.
        List<MEventCheerPlaceObject> cheerPlaceList = GetEventVoteCharaList(event_id);

        var end = cheerPlaceList.Count;
        for (int i = 0; i < end; ++i)
        {
            MEventCheerPlaceObject cheerPlace = cheerPlaceList[i];
            if (cheerPlace.chara_id != chara_id)
            {
                continue;
            }

            return cheerPlace;
        }
        return null;
    }

    //===========================================================================
    /// <summary>
    /// イベントに該当するスターアビリティレベルオブジェクトを取得する.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event.event_id</param>
    //===========================================================================
    public static MEventCardStarObject GetEventCardSkillLevelObject(int event_id, int start_level)
    {

        // Delegates to GetSerchTargetObject: the first row with this event_id and star_level, or
        // null. It also returns null when the table is missing or empty.
        if (master.m_event_card_star == null || master.m_event_card_star.Length == 0) return null;
        return GetSerchTargetObject(event_id, start_level, master.m_event_card_star.Length,
                                     index => master.m_event_card_star[index], obj => obj.event_id, obj => obj.star_level);
    }

    //===========================================================================
    /// <summary>
    /// イベントに該当するカードレベルオブジェクトを取得する.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event.event_id</param>
    //===========================================================================
    public static MEventCardLevelObject GetEventCardLevelObject(int event_id, int card_level)
    {
        // The same scan keyed on card_level.
        if (master.m_event_card_level == null || master.m_event_card_level.Length == 0) return null;
        return GetSerchTargetObject(event_id, card_level, master.m_event_card_level.Length,
                                     index => master.m_event_card_level[index], obj => obj.event_id, obj => obj.card_level);
    }

    //===========================================================================
    /// <summary>
    /// イベントに該当する特訓レベルオブジェクトを取得する.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event.event_id</param>
    //===========================================================================
    public static MEventCardSpecialtrainingObject GetEventCardSpecialtrainingObject(int event_id, int specialtraining)
    {

        // The same scan keyed on the special-training count.
        if (master.m_event_card_specialtraining == null || master.m_event_card_specialtraining.Length == 0) return null;
        return GetSerchTargetObject(event_id, specialtraining, master.m_event_card_specialtraining.Length,
                                     index => master.m_event_card_specialtraining[index], obj => obj.event_id, obj => obj.specialtraining);
    }

    //===========================================================================
    /// <summary>
    /// 該当のevent_idのマスターイベントカードスターレベルオブジェクトの
    /// 最大値を取得する.
    /// event, mission では使わない.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event_card_star.event_id</param>
    //===========================================================================
    public static int GetEventCardStartMaxLevel(int event_id)
    {
        // m_event_card_star must be non-null, because its Length is read directly. An event with
        // no rows gives 0.
        int maxLevel = 0;
        var end = master.m_event_card_star.Length;
        for (int i = 0; i < end; ++i)
        {
            MEventCardStarObject evCardObj = master.m_event_card_star[i];
            if (evCardObj.event_id != event_id) continue;

            if (evCardObj.star_level > maxLevel)
            {
                maxLevel = evCardObj.star_level;
            }
        }
        return maxLevel;
    }

    //===========================================================================
    /// <summary>
    /// 該当のevent_idのマスターイベントカードレべルオブジェクトの
    /// 最大値を取得する.
    /// event, mission では使わない.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event_card_level.event_id</param>
    //===========================================================================
    public static int GetEventCardMaxLevel(int event_id)
    {
        // Same pattern over m_event_card_level: an event with no rows gives 0.
        int maxLevel = 0;
        var end = master.m_event_card_level.Length;
        for (int i = 0; i < end; ++i)
        {
            MEventCardLevelObject evCardObj = master.m_event_card_level[i];
            if (evCardObj.event_id != event_id) continue;

            if (evCardObj.card_level > maxLevel)
            {
                maxLevel = evCardObj.card_level;
            }
        }
        return maxLevel;
    }

    //===========================================================================
    /// <summary>
    /// 該当のevent_idのマスターイベントカード特訓オブジェクトの
    /// 最大値を取得する.
    /// event, mission では使わない.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event_card_specialtraining.event_id</param>
    //===========================================================================
    public static int GetEventCardMaxSpecialtraining(int event_id)
    {
        // The running maximum starts at 3, so an event with no rows, or with values only up to 3,
        // gives 3. Rows with 2 and 5 give 5.
        int maxSpecialtraining = 3;
        var end = master.m_event_card_specialtraining.Length;
        for (int i = 0; i < end; ++i)
        {
            MEventCardSpecialtrainingObject evCardObj = master.m_event_card_specialtraining[i];
            if (evCardObj.event_id != event_id) continue;

            if (evCardObj.specialtraining > maxSpecialtraining)
            {
                maxSpecialtraining = evCardObj.specialtraining;
            }
        }
        return maxSpecialtraining;
    }

    /// <summary>
    /// Returns the row of this event whose key matches. When no row matches, null is returned.
    /// </summary>
    static T GetSerchTargetObject<T>(int event_id, int key, int length, System.Func<int, T> getObj, System.Func<T, int> getEventID, System.Func<T, int> getKey) where T : class
    {
        T ret = null;
        int target_key = 0;
        int evID = 0;
        // Linear scan in table order. length comes from the caller and must not exceed the table's
        // size, and the first row whose event ID and key both match is returned.
        for (int i = 0; i < length; ++i)
        {
            ret = getObj(i);
            evID = getEventID(ret);
            if (evID != event_id) continue;

            target_key = getKey(ret);
            if (key == target_key)
            {
                return ret;
            }
        }
        return null;
    }
    //===========================================================================
    /// <summary>
    /// 該当のprogram_id,lesson_idのオブジェクトを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.program_id</param>
    /// <param name="lesson_id">レッスンに対するスポットのid</param>
    //===========================================================================
    public static MProgramLessonSpotObject GetProgramLessonSpotObject(int program_id, int lesson_id)
    {
        // Keyed on lesson_id; GetProgramLessonSpotObjectBySpotId below searches the same table by
        // spot_id.
        var end = master.m_program_lesson_spot.Length;

        for (int search = 0; search < end; search++)
        {
            var obj = master.m_program_lesson_spot[search];
            if (obj.program_id == program_id && obj.lesson_id == lesson_id)
            {
                return obj;
            }
        }

        return null;
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_id,spot_idのオブジェクトを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.program_id</param>
    /// <param name="spot_id">スポットに対するレッスンのid</param>
    //===========================================================================
    public static MProgramLessonSpotObject GetProgramLessonSpotObjectBySpotId(int program_id, int spot_id)
    {
        // The same table as above, keyed on spot_id; the first match wins.
        var end = master.m_program_lesson_spot.Length;

        for (int search = 0; search < end; search++)
        {
            var obj = master.m_program_lesson_spot[search];
            if (obj.program_id == program_id && obj.spot_id == spot_id)
            {
                return obj;
            }
        }

        return null;
    }

    //===========================================================================
    /// <summary>
    /// お出かけマスターオブジェクトからTop画面に渡すポイント報酬リストを取得する.
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event_point_reward.event_id</param>
    //===========================================================================
    public static List<MEventPointRewardObjectExtension> GetOutingEventPointRewardObjectList(int event_id)
    {
        // Returns null when the reward table is missing or empty, and an empty list when the event
        // has no rows.
        if (master.m_event_point_reward == null || master.m_event_point_reward.Length == 0) return null;

        List<MEventPointRewardObjectExtension> resultList = new List<MEventPointRewardObjectExtension>();
        Dictionary<int, List<MEventPointRewardObjectExtension>> tempDic = new Dictionary<int, List<MEventPointRewardObjectExtension>>();

        var end = master.m_event_point_reward.Length;

        //スポット別ごとにインデックスを割り当てる.
        for (int i = 0; i < end; i++)
        {
            //MEventPointRewardObjectEx補填用クラスを、指定event_idのみで生成.
            MEventPointRewardObjectExtension evPt = new MEventPointRewardObjectExtension();
            // Every row is wrapped before the event filter, so wrappers are also built for rows of
            // other events and then discarded.
            evPt.Set(master.m_event_point_reward[i], false);

            if (event_id != evPt.event_id) continue;

            // Rows are grouped by spot_id, and each spot gets its own list on first sight.
            var isContains = tempDic.ContainsKey(evPt.spot_id);
            if (!isContains)
            {
                tempDic.Add(evPt.spot_id, new List<MEventPointRewardObjectExtension>());
            }
            tempDic[evPt.spot_id].Add(evPt);
        }

        //スポットインデックスによってソート済みリストに編成.
        var loopCount = tempDic.Count;
        // Groups are read by keys 1 to N, where N is the number of distinct spots, so this event's
        // spot IDs must run exactly 1..N. The dictionary indexer throws KeyNotFoundException for
        // any key it lacks.
        for (int loop_count = 1; loop_count <= loopCount; loop_count++)
        {
            var loopObjectList = tempDic[loop_count];

            // Within each spot, rewards are ordered ascending by reward ID.
            loopObjectList.Sort((a, b) => { return a.event_point_reward_id - b.event_point_reward_id; });

            //リストの末端に終端フラグを建てる.
            if (loop_count != loopCount)
            {
                var lastObjInt = loopObjectList.Count - 1;
                loopObjectList[lastObjInt].SetEndFrag(true);
            }

            //配列の末尾にリストに合成.
            resultList.AddRange(loopObjectList);
        }

        return resultList;
    }

    //===========================================================================
    /// <summary>
    /// 該当のevent_idのスカウト演出オブジェクトリストを取得する
    /// </summary>
    /// <param name="event_id">マスターデータ.m_event_sd_talk.event_id</param>
    //===========================================================================
    public static List<MEventSdTalkObject> GetOutingSdTalkList(int event_id)
    {
        // m_event_sd_talk must be non-null, because it is enumerated directly. The rows for the
        // event come back in table order.
        var list = new List<MEventSdTalkObject>();
        foreach (var obj in master.m_event_sd_talk)
        {
            if (obj.event_id == event_id)
            {
                list.Add(obj);
            }
        }
        return list;
    }

    //============================================================
    // 以下は直前に取ってきたMasterObjectを参照するだけです.
    //============================================================

    //===========================================================================
    /// <summary>現在のMasterObject取得</summary>
    //===========================================================================
    public static MasterObject Instance
    {
        // Read through on every access with no caching, so master data replaced in DataStoreReader
        // is seen by the next call.
        get { return Comm.ApiCommManager.Instance.DataStoreReader.masterData; }
    }
    private static MasterObject master
    {
        // A private alias of Instance; both names refer to the same master object.
        get { return Instance; }
    }

    //===========================================================================
    /// <summary>
    /// lowアセットデータ
    /// </summary>
    //===========================================================================
    private static Comm.Core.Api.Info.Low.Response.Main lowData
    {
        // Low-level parameter tables, which the card helpers above index by rarity and bloom.
        get { return Comm.ApiCommManager.Instance.DataStoreReader.lowData; }
    }

	//===========================================================================
	/// <summary>
	/// 該当のproduct_idのオブジェクト取得する.
	/// </summary>
	/// <param name="product_id">マスターデータ.m_product.m_product_id</param>
	//===========================================================================
	public static MProductObject GetProductObject(int product_id)
	{
		// Linear first-match search, so m_product needs no particular order.
		if (master.m_product == null || master.m_product.Length == 0) return null;

		var end = master.m_product.Length;
		for (int i = 0; i < end; ++i)
		{
			MProductObject obj = master.m_product[i];
			if (obj.product_id == product_id)
			{
				return obj;
			}
		}
		return null;
	}

	//===========================================================================
	/// <summary>
	/// 該当のproduct_idのボーナスオブジェクト取得する.
	/// </summary>
	/// <param name="product_id">マスターデータ.m_product_bonus.m_product_id</param>
	//===========================================================================
	public static MProductBonusObject GetProductBonusObject(int product_id)
	{
		// A linear first-match search like GetProductObject, but over the bonus table.
		if (master.m_product_bonus == null || master.m_product_bonus.Length == 0) return null;

		var end = master.m_product_bonus.Length;
		for (int i = 0; i < end; ++i)
		{
			MProductBonusObject obj = master.m_product_bonus[i];
			if (obj.product_id == product_id)
			{
				return obj;
			}
		}
		return null;
	}

	//===========================================================================
	/// <summary>
	/// 該当のchara_idのオブジェクト取得する.
	/// </summary>
	/// <param name="chara_id">マスターデータ.m_chara.chara_id</param>
	//===========================================================================
	public static MCharaObject GetCharaObject(int chara_id)
	{
        if (master.m_chara == null || master.m_chara.Length == 0) return null;
        // The binary search needs m_chara ordered by chara_id.
        return Sys.GetBinarySearch(chara_id, master.m_chara.Length, index => master.m_chara[index], obj => obj.chara_id);
	}

	//===========================================================================
	/// <summary>
	/// 該当のm_cardのオブジェクトよりキャラ情報取得する.
	/// </summary>
	/// <param name="m_card">マスターデータ.m_card.m_card_object</param>
	//===========================================================================
	public static MCharaObject GetCharaObject(MCardObject m_card)
	{
		// m_card must be non-null, because its chara_id is read directly.
		return GetCharaObject(m_card.chara_id);
	}

	//===========================================================================
	/// <summary>
	/// 該当のcard_idのオブジェクト取得する.
	/// </summary>
	/// <param name="card_id">マスターデータ.m_card.card_id</param>
	//===========================================================================
	public static MCharaObject GetCharaObjectFromCardID(int card_id)
	{
		// An unknown card_id leads to a null card, and the overload above then dereferences it.
		MCardObject cardObject = GetCardObject(card_id);
		return GetCharaObject(cardObject);
	}

	//===========================================================================
	/// <summary>
	/// 該当のcard_idのオブジェクト取得する.
	/// </summary>
	/// <param name="card_id">マスターデータ.m_card.card_id</param>
	//===========================================================================
	public static MCardObject GetCardObject(int card_id)
	{
        if (master.m_card == null || master.m_card.Length == 0) return null;
        // Most card helpers in this class start here; the binary search needs m_card ordered by
        // card_id.
        return Sys.GetBinarySearch(card_id, master.m_card.Length, index => master.m_card[index], obj => obj.card_id);
	}

    //===========================================================================
    /// <summary>
    /// 該当のskill_star_idのオブジェクト取得する.
    /// </summary>
    /// <param name="skill_star_id">マスターデータ.m_skill_star.skill_star_id</param>
    //===========================================================================
    public static MSkillStarObject GetSkillStarObject(int skill_star_id)
    {
        if (master.m_skill_star == null || master.m_skill_star.Length == 0) return null;
        // The binary search needs m_skill_star ordered by skill_star_id.
        return Sys.GetBinarySearch(skill_star_id, master.m_skill_star.Length, index => master.m_skill_star[index], obj => obj.skill_star_id);
    }

	//===========================================================================
	/// <summary>
	/// 該当のmSkillAdlibオブジェクト.
	/// </summary>
	/// <param name="skill_adlib_id">マスターデータ.m_skill_adlib.skill_adlib_id</param>
	//===========================================================================
	public static MSkillAdlibObject GetSkillAdlibObject(int skill_adlib_id)
	{
        if (master.m_skill_adlib == null || master.m_skill_adlib.Length == 0) return null;
        // The binary search needs m_skill_adlib ordered by skill_adlib_id; GetAdlibSkillSet
        // depends on this lookup.
        return Sys.GetBinarySearch(skill_adlib_id, master.m_skill_adlib.Length, index => master.m_skill_adlib[index], obj => obj.skill_adlib_id);
	}
	
	//===========================================================================
	/// <summary>
	/// 該当のchara_id, section_id, profile_idのオブジェクト取得する.
	/// </summary>
	/// <param name="chara_id">マスターデータ.m_chara_profile.chara_id</param>
	/// <param name="section_id">マスターデータ.m_chara_profile.section_id</param>
	/// <param name="profile_id">マスターデータ.m_chara_profile.profile_id</param>
	//===========================================================================
	public static MCharaProfileObject GetCharaProfileObject(int chara_id, int section_id, int profile_id)
	{
		if (master.m_chara_profile == null || master.m_chara_profile.Length == 0) return null;

		var end = master.m_chara_profile.Length;
		for (int i = 0; i < end; ++i)
		{
			MCharaProfileObject obj = master.m_chara_profile[i];
			// All three keys must match; the first such row in table order is returned.
			if (obj.chara_id == chara_id && obj.section_id == section_id && obj.profile_id == profile_id)
			{
				return obj;
			}
		}
		return null;
	}
	
	//===========================================================================
	/// <summary>
	/// 該当のskill_link_idのオブジェクト取得する.
	/// </summary>
	/// <param name="skill_link_id">マスターデータ.m_skill_link.skill_link_id</param>
	//===========================================================================
	public static MSkillLinkObject GetSkillLinkObject(int skill_link_id)
	{
        if (master.m_skill_link == null || master.m_skill_link.Length == 0) return null;
        // The binary search needs m_skill_link ordered by skill_link_id.
        return Sys.GetBinarySearch(skill_link_id, master.m_skill_link.Length, index => master.m_skill_link[index], obj => obj.skill_link_id);
	}

	//===========================================================================
	/// <summary>
	/// 該当のbanner_idのオブジェクトを取得する.
	/// </summary>
	/// <param name="banner_id">マスターデータ.m_mypage_banner.banner_id</param>
	//===========================================================================
	public static MMypageBannerObject GetBannerObject(int banner_id)
	{
		if (master.m_mypage_banner == null || master.m_mypage_banner.Length == 0) return null;
        // The binary search needs m_mypage_banner ordered by banner_id.
        return Sys.GetBinarySearch(banner_id, master.m_mypage_banner.Length, index => master.m_mypage_banner[index], o => o.banner_id);
	}

	//===========================================================================
	/// <summary>
	/// 該当のact_idのストーリーオブジェクトを取得する.
	/// </summary>
	/// <param name="act_id">マスターデータ.m_story_act.act_id</param>
	//===========================================================================
	public static MStoryActObject GetStoryActObject(int act_id)
	{
        if (master.m_story_act == null || master.m_story_act.Length == 0) return null;
        // The binary search needs m_story_act ordered by act_id.
        return Sys.GetBinarySearch(act_id, master.m_story_act.Length, index => master.m_story_act[index], o => o.act_id);
	}

    //===========================================================================
    /// <summary>
    /// 該当のact_id,episode_idのエピソードオブジェクトを取得する.
    /// </summary>
    /// <param name="act_id">マスターデータ.m_story_episode.act_id</param>
    /// <param name="episode_id">マスターデータ.m_story_episode.episode_id</param>
    //===========================================================================
    public static MStoryEpisodeObject GetStoryEpisodeObject(int act_id, int episode_id)
    {
        if (master.m_story_episode == null || master.m_story_episode.Length == 0) return null;
        // A linear scan, because the key is the (act, episode) pair; the first row with both wins.
        for (int i = 0; i < Instance.m_story_episode.Length; i++)
        {
            MStoryEpisodeObject episode = Instance.m_story_episode[i];
            if (episode.act_id == act_id && episode.episode_id == episode_id)
            {
                return episode;
            }
        }
        return null;
    }

    //===========================================================================
    /// <summary>
    /// 該当のact_id,episode_idのエピソードオブジェクトを取得する.
    /// </summary>
    /// <param name="act_id">マスターデータ.m_story_event_episode.event_story_id</param>
    /// <param name="episode_id">マスターデータ.m_story_event_episode.event_story_episode_id</param>
    //===========================================================================
    public static MStoryEventEpisodeObject GetStoryEventEpisodeObject(int act_id, int episode_id)
    {
        if (master.m_story_event_episode == null || master.m_story_event_episode.Length == 0) return null;
        for (int i = 0; i < Instance.m_story_event_episode.Length; i++)
        {
            MStoryEventEpisodeObject episode = Instance.m_story_event_episode[i];
            // The act_id parameter is compared with event_story_id, and episode_id with
            // event_story_episode_id.
            if (episode.event_story_id == act_id && episode.event_story_episode_id == episode_id)
            {
                return episode;
            }
        }
        return null;
    }

    //===========================================================================
    /// <summary>
    /// 該当のact_id,episode_idの次のエピソードオブジェクトを取得する.
    /// </summary>
    /// <param name="act_id">マスターデータ.m_story_episode.act_id</param>
    /// <param name="episode_id">マスターデータ.m_story_episode.episode_id</param>
    //===========================================================================
    public static MStoryEpisodeObject GetNextStoryEpisodeObject(int act_id, int episode_id)
    {
        if (master.m_story_episode == null || master.m_story_episode.Length == 0) return null;
        for (int i = 0; i < Instance.m_story_episode.Length; ++i)
        {
            MStoryEpisodeObject episode = Instance.m_story_episode[i];
            if (episode.act_id == act_id && episode.episode_id == episode_id)
            {
                // The next episode is the row physically following the match in table order,
                // whatever its act_id. Rows (1,1), (1,2), (2,1) make (2,1) the next of (1,2); null
                // is returned when the match is the last row.
                if (i + 1 >= Instance.m_story_episode.Length)
                {
                    return null;
                }
                return Instance.m_story_episode[++i];
            }
        }
        return null;
    }

    //===========================================================================
    /// <summary>
    /// 該当のイラスト図鑑idのオブジェクトを取得する.
    /// </summary>
    /// <param name="illust_album_id">マスターデータ.m_illust_album.illust_album_id</param>
    //===========================================================================
    public static MIllustAlbumObject GetIllustAlbumObject(int illust_album_id)
    {
        if (master.m_illust_album == null || master.m_illust_album.Length == 0) return null;
        // The binary search needs m_illust_album ordered by illust_album_id.
        return Sys.GetBinarySearch(illust_album_id, master.m_illust_album.Length, index => master.m_illust_album[index], obj => obj.illust_album_id);
    }

	//===========================================================================
	/// <summary>
	/// 該当のbackstage_idのオブジェクト取得する.
	/// </summary>
	/// <param name="backstage_id">マスターデータ.m_story_backstage.backstage_id</param>
	//===========================================================================
	public static MStoryBackstageObject GetStoryBackstageObject_01(int backstage_id)
	{
        if (master.m_story_backstage == null || master.m_story_backstage.Length == 0) return null;
        // The binary search needs m_story_backstage ordered by backstage_id.
        return Sys.GetBinarySearch(backstage_id, master.m_story_backstage.Length, index => master.m_story_backstage[index], obj => obj.backstage_id);
	}

	//===========================================================================
	/// <summary>
	/// 該当のchara_idのオブジェクト取得する.
	/// </summary>
	/// <param name="chara_id">マスターデータ.m_story_backstage.chara_id</param>
	//===========================================================================
	public static MStoryBackstageObject GetStoryBackstageObject_02(int chara_id)
	{
        if (master.m_story_backstage == null || master.m_story_backstage.Length == 0) return null;
        // Searches the same table as GetStoryBackstageObject_01 by chara_id instead, so a row is
        // found only if the table is ordered by chara_id as well.
        return Sys.GetBinarySearch(chara_id, master.m_story_backstage.Length, index => master.m_story_backstage[index], obj => obj.chara_id);
	}

	//===========================================================================
	/// <summary>
	/// 該当のbackstage_idのオブジェクト取得する.
	/// </summary>
	/// <param name="backstage_id">マスターデータ.m_story_backstage_episode.backstage_id</param>
	//===========================================================================
	public static MStoryBackstageEpisodeObject GetStoryBackstageEpisodeObject_01(int backstage_id)
	{
        if (master.m_story_backstage_episode == null || master.m_story_backstage_episode.Length == 0) return null;
        // The binary search needs m_story_backstage_episode ordered by backstage_id.
        return Sys.GetBinarySearch(backstage_id, master.m_story_backstage_episode.Length, index => master.m_story_backstage_episode[index], obj => obj.backstage_id);
	}

    //===========================================================================
    /// <summary>
    /// 該当のcard_idのオブジェクト取得する.
    /// </summary>
    /// <param name="card_id">マスターデータ.m_story_backstage_episode.card_id</param>
    //===========================================================================
    public static MStoryBackstageEpisodeObject GetStoryBackstageEpisodeObject_02(int card_id)
    {
		if (master.m_story_backstage_episode == null || master.m_story_backstage_episode.Length == 0) return null;
        // Searches the same table as GetStoryBackstageEpisodeObject_01 by card_id instead, so it
        // holds only if that table is also ordered by card_id.
        return Sys.GetBinarySearch(card_id, master.m_story_backstage_episode.Length, index => master.m_story_backstage_episode[index], obj => obj.card_id);
    }

    //===========================================================================
    /// <summary>
    /// 該当のcross_backstage_idのオブジェクトを取得する.
    /// </summary>
    /// <param name="cross_backstage_id">マスターデータ.m_story_cross_backstage.cross_backstage_id</param>
    //===========================================================================
    public static MStoryCrossBackstageObject GetStoryCrossBackstageObject(int cross_backstage_id)
    {
        if (master.m_story_cross_backstage == null || master.m_story_cross_backstage.Length == 0) return null;
        // The binary search needs m_story_cross_backstage ordered by cross_backstage_id.
        return Sys.GetBinarySearch(cross_backstage_id, master.m_story_cross_backstage.Length, index => master.m_story_cross_backstage[index], obj => obj.cross_backstage_id);
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_idのオブジェクト取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.m_program.program_id</param>
    //===========================================================================
    public static MProgramObject GetProgramObject(int program_id)
    {
        if (master.m_program == null || master.m_program.Length == 0) return null;
        // The binary search needs m_program ordered by program_id.
        return Sys.GetBinarySearch(program_id, master.m_program.Length, index => master.m_program[index], obj => obj.program_id);
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_id,lesson_idのオブジェクトを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.program_id</param>
    /// <param name="lesson_id">レッスンに対するデータの番号</param>
    //===========================================================================
    public static MProgramLessonObject GetProgramLessonObject(int program_id, int lesson_id)
    {
        // m_program_lesson must be non-null. This plain lookup also returns the tutorial row (1,
        // 100), which the list below leaves out.
        var end = master.m_program_lesson.Length;

        for (int search = 0; search < end; search++)
        {
            // レッスンデータを検索します
            var obj = master.m_program_lesson[search];

            if (obj.program_id == program_id && obj.lesson_id == lesson_id)
            {
                // 合致したら返して止める
                return obj;
            }
        }

        return null;
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_idのレッスンオブジェクトリストを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.program_id</param>
    //===========================================================================
    public static List<MProgramLessonObject> GetProgramLessonObjectList(int program_id)
    {
        var list = new List<MProgramLessonObject>();
        var end = master.m_program_lesson.Length;

        for (int search = 0; search < end; search++)
        {
            // レッスンデータを検索します
            var obj = master.m_program_lesson[search];

            if(obj.program_id == program_id)
            {
                // チュートリアル用のデータ(1,100)は省く
                if (obj.program_id == 1 && obj.lesson_id == 100)
                {
                    continue;
                }

                list.Add(obj);
            }
        }

        return list;
    }

    //===========================================================================
    /// <summary>
    /// チュートリアル用のレッスンオブジェクトを取得する.
    /// </summary>
    //===========================================================================
    public static MProgramLessonObject GeTTutorialtProgramLessonObjectList()
    {  
        // Returns the single tutorial row that GetProgramLessonObjectList excludes.
        return GetProgramLessonObject(1, 100); // program_id : 1 , lesson_id : 100
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_id,lesson_id,mission_idのオブジェクトを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.program_id</param>
    /// <param name="lesson_id">レッスンに対するデータの番号</param>
    /// <param name="mission_id">ミッションID</param>
    //===========================================================================
    public static MProgramLessonMissionObject GetProgramLessonMissionObject(int program_id, int lesson_id, int mission_id)
    {
        // A linear scan on the (program, lesson, mission) triple; the first match wins, and
        // m_program_lesson_mission must be non-null.
        var end = master.m_program_lesson_mission.Length;

        for (int search = 0; search < end; search++)
        {
            // ミッションを検索します
            var obj = master.m_program_lesson_mission[search];

            if (obj.program_id == program_id && obj.lesson_id == lesson_id && obj.mission_id == mission_id)
            {
                // 合致したら返して止める
                return obj;
            }
        }

        return null;
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_id,lesson_id,lesson_episode_idのオブジェクトを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.program_id</param>
    /// <param name="lesson_id">レッスンに対するデータの番号</param>
    /// <param name="lesson_episode_id">レッスンのストーリー順</param>
    //===========================================================================
    public static MStoryProgramLessonEpisodeObject GetStoryProgramLessonEpisodeObject(int program_id, int lesson_id, int lesson_episode_id)
    {
        // A linear scan on the (program, lesson, episode) triple; m_story_program_lesson_episode
        // must be non-null.
        var end = master.m_story_program_lesson_episode.Length;

        for (int search = 0; search < end; search++)
        {
            // エピソードを検索します
            var obj = master.m_story_program_lesson_episode[search];

            if (obj.program_id == program_id && obj.lesson_id == lesson_id && obj.lesson_episode_id == lesson_episode_id)
            {
                // 合致したら返して止める
                return obj;
            }
        }

        return null;
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_id,performance_idのオブジェクトを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.program_id</param>
    /// <param name="performance_id">ビジュアルパフォーマンスに対する演目の番号</param>
    //===========================================================================
    public static MProgramPerformanceObject GetProgramPerformanceObject(int program_id, int performance_id)
    {
        // A linear scan on the (program, performance) pair; the first match wins.
        var end = master.m_program_performance.Length;

        for (int search = 0; search < end; search++)
        {
            var obj = master.m_program_performance[search];
            if (obj.program_id == program_id && obj.performance_id == performance_id)
            {
                return obj;
            }
        }

        return null;
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_idのオブジェクトリストを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.m_program_performance.program_id</param>
    //===========================================================================
    public static List<MProgramPerformanceObject> GetProgramPerformanceObjectList(int program_id)
    {
        // Every performance row of the program, in table order.
        var list = new List<MProgramPerformanceObject>();
        var end = master.m_program_performance.Length;

        for (int search = 0; search < end; ++search)
        {
            // 演目データを検索する.
            var obj = master.m_program_performance[search];
            if (obj.program_id == program_id)
            {
                list.Add(obj);
            }
        }

        return list;
    }

    //===========================================================================
    /// <summary>
    /// 該当のm_skill_link_specialのオブジェクトを取得する.
    /// </summary>
    /// <param name="skill_link_special_id">プロデューサースキルID</param>
    //===========================================================================
    public static MSkillLinkSpecialObject GetSkillLinkSpecialObject(int skill_link_special_id)
    {
        if (master.m_skill_link_special == null || master.m_skill_link_special.Length == 0) return null;
        // The binary search needs m_skill_link_special ordered by skill_link_special_id.
        return Sys.GetBinarySearch(skill_link_special_id, master.m_skill_link_special.Length, index => master.m_skill_link_special[index], obj => obj.skill_link_special_id);
    }

    //===========================================================================
    /// <summary>
    /// 該当のprogram_id,のオブジェクトを取得する.
    /// </summary>
    /// <param name="program_id">マスターデータ.program_id</param>
    //===========================================================================
    public static MProgramTheaterObject GetProgramTheaterObject_01(int program_id)
    {
        if (master.m_program_theater == null || master.m_program_theater.Length == 0) return null;
        // The binary search needs m_program_theater ordered by program_id.
        return Sys.GetBinarySearch(program_id, master.m_program_theater.Length, index => master.m_program_theater[index], obj => obj.program_id);
    }

    //===========================================================================
    /// <summary>
    /// 該当のtheater_id,のオブジェクトを取得する.
    /// </summary>
    /// <param name="theater_id">マスターデータ.m_program_theater.theater_id</param>
    //===========================================================================
    public static MProgramTheaterObject GetProgramTheaterObject_02(int theater_id)
    {
        if (master.m_program_theater == null || master.m_program_theater.Length == 0) return null;
        // Searches the same table as GetProgramTheaterObject_01 by theater_id, so it holds only if
        // the table is ordered by theater_id too.
        return Sys.GetBinarySearch(theater_id, master.m_program_theater.Length, index => master.m_program_theater[index], obj => obj.theater_id);
    }

    //===========================================================================
    /// <summary>
    /// 該当のworkarea_idのオブジェクトを取得する.
    /// </summary>
    /// <param name="workarea_id">マスターデータ.m_workspot.workarea_id</param>
    //===========================================================================
    public static MWorkspotObject GetWorkspotObject(int workarea_id)
    {
        if (master.m_workspot == null || master.m_workspot.Length == 0) return null;
        // The binary search needs m_workspot ordered by workarea_id.
        return Sys.GetBinarySearch(workarea_id, master.m_workspot.Length, index => master.m_workspot[index], obj => obj.workarea_id);
    }

    //===========================================================================
    /// <summary>
    /// 該当のscout_idのオブジェクトの取得する.
    /// </summary>
    /// <param name="scout_id">スカウトID</param>
    //===========================================================================
    public static MScoutObject GetScoutObject(int scout_id)
    {
        if (master.m_scout == null || master.m_scout.Length == 0) return null;
        // Linear, unlike most ID lookups here, so m_scout needs no ordering; the first matching
        // scout_id wins.
        for (int i = 0; i < master.m_scout.Length; ++i)
        {
            MScoutObject obj = master.m_scout[i];
            if (obj.scout_id == scout_id)
            {
                return obj;
            }
        }
        return null;
    }

	//===========================================================================
	/// <summary>
	/// 該当のitem_idのオブジェクトの取得する.
	/// </summary>
	/// <param name="item_id">アイテムID</param>
	//===========================================================================
	public static MItemObject GetItemObject(int item_id)
	{
        if (master.m_item == null || master.m_item.Length == 0) return null;
        // The binary search needs m_item ordered by item_id; GetScoutBonusLetterInfo depends on
        // this lookup.
        return Sys.GetBinarySearch(item_id, master.m_item.Length, index => master.m_item[index], obj => obj.item_id);
	}

    //===========================================================================
    /// <summary>
    /// 該当のtitle_idのオブジェクトの取得する.
    /// </summary>
    /// <param name="title_id">称号ID</param>
    //===========================================================================
    public static MTitleObject GetTitleObject(int title_id)
    {
        if (master.m_title == null || master.m_title.Length == 0) return null;
        // The binary search needs m_title ordered by title_id.
        return Sys.GetBinarySearch(title_id, master.m_title.Length, index => master.m_title[index], obj => obj.title_id);
    }

    //===========================================================================
    /// <summary>
    /// 該当のmusic_idのオブジェクトの取得する.
    /// </summary>
    /// <param name="music_id">楽曲ID</param>
    //===========================================================================
    public static MMusicObject GetMusicObject(int music_id)
    {
        if (master.m_music == null || master.m_music.Length == 0) return null;
        // The binary search needs m_music ordered by music_id.
        return Sys.GetBinarySearch(music_id, master.m_music.Length, index => master.m_music[index], obj => obj.music_id);
    }

    //===========================================================================
    /// <summary>
    /// 該当のtask_rookie_idのオブジェクトの取得する.
    /// </summary>
    /// <param name="task_rookie_id">ルーキーミッションID</param>
    //===========================================================================
    public static MTaskRookieObject GetTaskRookieObject_01(int task_rookie_id)
    {
        if (master.m_task_rookie == null || master.m_task_rookie.Length == 0) return null;
        // The binary search needs m_task_rookie ordered by task_rookie_id.
        return Sys.GetBinarySearch(task_rookie_id, master.m_task_rookie.Length, index => master.m_task_rookie[index], obj => obj.task_rookie_id);
    }

    //===========================================================================
    /// <summary>
    /// 該当のtask_rookie_typeのオブジェクトの取得する.
    /// </summary>
    /// <param name="task_rookie_type">ルーキーミッション種別</param>
    //===========================================================================
    public static MTaskRookieObject GetTaskRookieObject_02(int task_rookie_type)
    {
        if (master.m_task_rookie == null || master.m_task_rookie.Length == 0) return null;
        // Searches the same table by task_rookie_type. If several rows share a type, which one
        // comes back depends on Sys.GetBinarySearch.
        return Sys.GetBinarySearch(task_rookie_type, master.m_task_rookie.Length, index => master.m_task_rookie[index], obj => obj.task_rookie_type);
    }

    //===========================================================================
    /// <summary>
    /// 該当のtask_daily_idのオブジェクトの取得する.
    /// </summary>
    /// <param name="task_daily_id">デイリーミッションID</param>
    //===========================================================================
    public static MTaskDailyObject GetTaskDailyObject(int task_daily_id)
    {
        if (master.m_task_daily == null || master.m_task_daily.Length == 0) return null;
        // The binary search needs m_task_daily ordered by task_daily_id.
        return Sys.GetBinarySearch(task_daily_id, master.m_task_daily.Length, index => master.m_task_daily[index], obj => obj.task_daily_id);
    }

    //===========================================================================
    /// <summary>
    /// 該当のtask_weekly_idのオブジェクトの取得する.
    /// </summary>
    /// <param name="task_weekly_id">ウィークリーミッションID</param>
    //===========================================================================
    public static MTaskWeeklyObject GetTaskWeeklyObject(int task_weekly_id)
    {
        if (master.m_task_weekly == null || master.m_task_weekly.Length == 0) return null;
        // The binary search needs m_task_weekly ordered by task_weekly_id.
        return Sys.GetBinarySearch(task_weekly_id, master.m_task_weekly.Length, index => master.m_task_weekly[index], obj => obj.task_weekly_id);
    }

    //===========================================================================
    /// <summary>
    /// 該当のtask_limited_idのオブジェクトの取得する.
    /// </summary>
    /// <param name="task_limited_id">リミテッドミッションID</param>
    //===========================================================================
    public static MTaskLimitedObject GetTaskLimitedObject(int task_limited_id)
    {
        if (master.m_task_limited == null || master.m_task_limited.Length == 0) return null;
        // The binary search needs m_task_limited ordered by task_limited_id.
        return Sys.GetBinarySearch(task_limited_id, master.m_task_limited.Length, index => master.m_task_limited[index], obj => obj.task_limited_id);
	}

	//===========================================================================
	/// <summary>
	/// 該当のplayer_rankのオブジェクトの取得する.
	/// </summary>
	/// <param name="player_rank">プレイヤーランク</param>
	//===========================================================================
	public static MPlayerRankObject GetPlayerRankObject(int player_rank)
	{
        if (master.m_player_rank == null || master.m_player_rank.Length == 0) return null;
        // The binary search needs m_player_rank ordered by player_rank.
        return Sys.GetBinarySearch(player_rank, master.m_player_rank.Length, index => master.m_player_rank[index], obj => obj.player_rank);
	}

    //===========================================================================
    /// <summary>
    /// 該当のexchange_idのオブジェクトの取得する.
    /// </summary>
    /// <param name="exchange_id">Exchange.m_exchangeのID</param>
    //===========================================================================
    public static MExchangeObject GetExchangeObject(int exchange_id)
    {
        if (master.m_exchange == null || master.m_exchange.Length == 0) return null;
        // The binary search needs m_exchange ordered by exchange_id.
        return Sys.GetBinarySearch(exchange_id, master.m_exchange.Length, index => master.m_exchange[index], obj => obj.exchange_id);
    }

    //===========================================================================
    /// <summary>
    /// 該当のprefab_idのオブジェクトを取得する.
    /// </summary>
    /// <param name="prefab_id">m_option_backgroundのprefab_id</param>
    //===========================================================================
    public static MOptionBackgroundObject GetOptionBackgroundObject(int prefab_id)
    {
        // A missing or empty table returns null silently. Only a present table without this
        // prefab_id reaches the assertion below before null is returned.
        if (master.m_option_background == null || master.m_option_background.Length == 0) return null;

        var end = master.m_option_background.Length;
        for (int i = 0; i < end; i++)
        {
            // 背景データを検索する.
            var obj = master.m_option_background[i];
            if (obj.prefab_id == prefab_id)
            {
                return obj;
            }
        }

        App.Assert("[SysMaster] 該当のprefab_idを持つm_option_backgroundが存在しません.");
        return null;
    }

	//===========================================================================
	/// <summary>
	/// 該当のvoice_idのオブジェクトを取得する.
	/// </summary>
	/// <param name="voice_id">m_voiceのvoice_id</param>
	//===========================================================================
	public static MVoiceObject GetVoiceObject(int voice_id)
	{
		// Same pattern as the background lookup: a missing table returns null silently, and an
		// unmatched ID asserts before returning null.
		if (master.m_voice == null || master.m_voice.Length == 0) return null;

		var end = master.m_voice.Length;
		for (int i = 0; i < end; i++)
		{
			// ボイスデータを検索する.
			var obj = master.m_voice[i];
			if (obj.voice_id == voice_id)
			{
				return obj;
			}
		}

		App.Assert("[SysMaster] 該当のvoice_idを持つm_voiceが存在しません.");

		return null;
	}

	//===========================================================================
	/// <summary>
	/// 該当のvoice_package_idのオブジェクトを取得する.
	/// </summary>
	/// <param name="voice_package_id">m_voice_packageのvoice_package_id</param>
	//===========================================================================
	public static MVoicePackageObject GetVoicePackageObject(int voice_package_id)
	{
		// Same silent-null-versus-assert split for voice packages.
		if (master.m_voice_package == null || master.m_voice_package.Length == 0) return null;

		var end = master.m_voice_package.Length;
		for (int i = 0; i < end; i++)
		{
			// ボイスパッケージデータを検索する.
			var obj = master.m_voice_package[i];
			if (obj.voice_package_id == voice_package_id)
			{
				return obj;
			}
		}

		App.Assert("[SysMaster] 該当のvoice_package_idを持つm_voice_packageが存在しません.");

		return null;
	}

	//===========================================================================
	/// <summary>
	/// 該当のvoice_package_idを持つボイスオブジェクトリストを取得する.
	/// </summary>
	/// <param name="voice_package_id">m_voiceのvoice_package_id</param>
	//===========================================================================
	public static List<MVoiceObject> GetVoiceObjectList(int voice_package_id)
	{
		// Returns null when the package table is missing or empty; otherwise the voice rows of the
		// package are collected from m_voice.
		if (Instance.m_voice_package == null || Instance.m_voice_package.Length == 0) return null;

		List<MVoiceObject> list = new List<MVoiceObject>();
		var end = Instance.m_voice.Length;
		for (int i = 0; i < end; ++i)
		{
			// ボイスデータを検索する.
			var obj = Instance.m_voice[i];
			if (voice_package_id == obj.voice_package_id)
			{
				list.Add(obj);
			}
		}
		// The voices come back ascending by chara_id; voices with the same chara_id may appear in
		// any order, since List.Sort is not stable.
		list.Sort((a, b) => { return a.chara_id - b.chara_id; });

		return list;
	}

    //===========================================================================
    /// <summary>
    /// 該当のlogin_normal_countのオブジェクトを取得する.
    /// </summary>
    /// <param name="login_normal_count">m_loginbonus.login_normal_count</param>
    //===========================================================================
    public static MLoginbonusObject GetLoginbonusObject(int login_normal_count)
    {
        // The login bonus tables come from the MypageMypage response body rather than the master
        // data, and this binary search needs them ordered by login_normal_count.
        if (Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus == null || Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus.Length == 0) return null;
        return Sys.GetBinarySearch(login_normal_count, Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus.Length, index => Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus[index], obj => obj.login_normal_count);
    }

    //===========================================================================
    /// <summary>
    /// 該当のloginbonus_limited_idを持つオブジェクトリストを取得する.
    /// </summary>
    /// <param name="id">m_loginbonus_limited.loginbonus_limited_id</param>
    //===========================================================================
    public static List<MLoginbonusLimitedObject> GetLoginbonusLimitedObject(int id)
    {
        // Returns every row with this loginbonus_limited_id, in table order, as a list despite the
        // singular name.
        if (Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_limited == null || Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_limited.Length == 0) return null;

        List<MLoginbonusLimitedObject> list = new List<MLoginbonusLimitedObject>();

        var end = Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_limited.Length;
        for (int i = 0; i < end; ++i)
        {
            MLoginbonusLimitedObject loginbonusLimitedObj= Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_limited[i];

            if (loginbonusLimitedObj.loginbonus_limited_id == id)
            {
                list.Add(loginbonusLimitedObj);
            }
        }

        return list;
    }


    //===========================================================================
    /// <summary>
    /// 該当のlogin_normal_countのルーキー参照オブジェクトを取得する.
    /// </summary>
    /// <param name="login_normal_count">m_loginbonus_rookie.login_normal_count</param>
    //===========================================================================
    public static MLoginbonusRookieObject GetLoginbonusRookieObject(int login_normal_count)
    {
        if (Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_rookie == null || Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_rookie.Length == 0) return null;
        // The rookie table is likewise taken from the MypageMypage response and needs ordering by
        // login_normal_count.
        return Sys.GetBinarySearch(login_normal_count, Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_rookie.Length, index => Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_rookie[index], obj => obj.login_normal_count);
    }
    //===========================================================================
    /// <summary>
    /// 該当のloginCountのジャスト回オブジェクトを取得する.
    /// </summary>
    /// <param name="loginCount">User.numLoginNormal</param>
    //===========================================================================
    public static MLoginbonusJustObject GetLoginbonusJustObject(int loginCount)
    {
        if (Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_just == null || Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_just.Length == 0) return null;
        // The key is just_num, so the table must be ordered by it; only an exact match is found.
        return Sys.GetBinarySearch(loginCount, Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_just.Length, index => Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_just[index], obj => obj.just_num);
    }

    //===========================================================================
    /// <summary>
    /// 該当のloginCount以上のジャスト回オブジェクトを取得する.
    /// </summary>
    /// <param name="loginCount">User.numLoginNormal</param>
    //===========================================================================
    public static MLoginbonusJustObject GetJustNearestMoreThan(int loginCount)
    { 
        if (Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_just == null || Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_just.Length == 0)
        {
            return null;
        }

        var end = Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_just.Length;
        // The first row in table order with just_num at or above loginCount. With just_num 10, 20,
        // 30, a count of 15 gives 20, a count of 20 gives 20 and a count of 31 gives null.
        for (int i = 0; i < end; i++)
        {
            MLoginbonusJustObject justObj = Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.m_loginbonus_just[i];

            if (justObj.just_num >= loginCount)
            {
                return justObj;
            }
        }
        
        return null;
    }

    //========================================================================================
    private const string STARASSET = "ScriptableObject/Skill/SkillStar.asset";
}
