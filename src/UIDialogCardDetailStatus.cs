/*
 * Fills the card detail status panel. Init reads the card's master data and hands the caller's
 * numbers to one serializable sub-panel per section: level, parameters, intimacy, special
 * training, bloom and two skills. Each sub-panel only writes labels, sprites and gauges. A skill
 * whose id is missing or has no master record falls back to InitNull, which shows level 1 and
 * empty text.
 */
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Master.MSkillAdlib;
using Comm.Core.Api.GenericObjects.Master.MSkillStar;
using Comm.Core.Api.GenericObjects.User.UCard;

public class UIDialogCardDetailStatus : MonoBehaviour {
	public Level level;
    public Param param;
    public Closness closness;
    public Evolution evolution;
    public Training training;
    public AdlibSkill adlibSkill;
    public CenterSkill centerSkill;

    /// <summary>
    /// numExp null hides the level gauge, and a parameter_coefficient above 1.0 switches the
    /// parameter labels to their second color.
    /// </summary>
    public void Init(string tagName, int cardID, int cardLevel, int numCo, int numAc, int numSr, int numIntimacy, int numSpecialTraining, int numStarSkillLevel, int numAdlibSkillLevel
        , long? numExp = null, UCardObject u_card = null, double? parameter_coefficient = null, bool isMyCard = false)
    {
        level.Init(cardLevel, SysMaster.GetCardMaxLevel(cardID), numExp, u_card);
        param.Init(numCo, numAc, numSr, parameter_coefficient);

        var cardObj = SysMaster.GetCardObject(cardID);
        var intimacyMax = SysMaster.GetIntimacyMax_01(cardID);
        closness.Init(numIntimacy, intimacyMax);
        training.Init(numSpecialTraining);
        // Bloom count and group come from the master card, not from the caller.
        evolution.Init(cardObj.bloom, cardObj.bloom_group_id, isMyCard);

        // A missing skill id and an id with no master record both take the empty path.
        if (!cardObj.skill_adlib_id.HasValue)
        {
            adlibSkill.InitNull();
        }
        else
        {
            MSkillAdlibObject adlibObj = SysMaster.GetSkillAdlibObject((int)cardObj.skill_adlib_id);
            if (adlibObj == null)
            {
                adlibSkill.InitNull();
            }
            else
            {
                adlibSkill.Init(tagName, cardID, numAdlibSkillLevel, adlibObj.skill_adlib_name_id, adlibObj.skill_adlib_explanation_id);
            }
        }

        if (!cardObj.skill_star_id.HasValue)
        {
            centerSkill.InitNull();
        }
        else
        {
            MSkillStarObject objStarSkill = SysMaster.GetSkillStarObject((int)cardObj.skill_star_id);
            if (objStarSkill == null)
            {
                centerSkill.InitNull();
            }
            else
            {
                centerSkill.Init(tagName, cardID, numStarSkillLevel, objStarSkill.skill_star_name_id, objStarSkill.skill_star_explanation_id);
            }
        }
    }

    [System.Serializable]
    public class Level
    {
        public UILabel labelNum;
        public UISprite spriteGauge;

        public GameObject objGauge;

        /// <summary>
        /// A null exp hides the gauge; with exp and u_card the gauge fills from the card's level
        /// progress, and with exp but no u_card it is shown empty.
        /// </summary>
        public void Init(int level, int maxLevel, long? exp, UCardObject u_card)
        {
            // Level 12 of 40 reads "12/40", without the spaces the other labels use.
            labelNum.text = level + "/" + maxLevel;

            if (!exp.HasValue)
            {
                objGauge.SetActive(false);
            }
            else if (u_card != null)
            {
                objGauge.SetActive(true);
                spriteGauge.fillAmount = SysUser.CardNextLevelGauge(u_card);
            }
            else
            {
                objGauge.SetActive(true);
                spriteGauge.fillAmount = 0f;
            }
        }
    }
    
    [System.Serializable]
    public class Param
    {
        public UILabel labelCo;
        public UILabel labelAc;
        public UILabel labelSr;

        public UILabelColorContainer contCo;
        public UILabelColorContainer contAc;
        public UILabelColorContainer contSr;

        /// <summary>
        /// A null coefficient or exactly 1.0 keeps color index 0, while 1.2 selects index 1 for all
        /// three labels.
        /// </summary>
        public void Init(int co, int ac, int sr, double? parameter_coefficient = null)
        {
            if (parameter_coefficient.HasValue && parameter_coefficient.Value > 1.0)
            {
                contCo.ApplyColorIndex = 1;
                contAc.ApplyColorIndex = 1;
                contSr.ApplyColorIndex = 1;
            }
            else
            {
                contCo.ApplyColorIndex = 0;
                contAc.ApplyColorIndex = 0;
                contSr.ApplyColorIndex = 0;
            }

            labelCo.text = co.ToString();
            labelAc.text = ac.ToString();
            labelSr.text = sr.ToString();
        }
    }

    [System.Serializable]
    public class Closness
    {
        public UILabel label;

        public UISprite gauge01;
        public UISprite gauge02;
        public UISprite gauge03;

        //gaugeBase
        public UISprite gaugeBase01;
        public UISprite gaugeBase02;
        public UISprite gaugeBase03;

        /// <summary>
        /// SysUser sets the three gauges and their bases from the value and maximum, and the label
        /// reads like "30 / 100".
        /// </summary>
        public void Init(int intimacy, int intimacy_max)
        {
            SysUser.SetIntimacy( intimacy, intimacy_max
                , gauge01, gauge02, gauge03
                , gaugeBase01, gaugeBase02, gaugeBase03, true );
            label.text = intimacy + " / " + intimacy_max;
        }
    }

    [System.Serializable]
    public class Evolution
    {
        public UILabel label;

        public UISprite mark01;
        public UISprite mark02;

        public void Init(int bloomCount, int bloom_group_id, bool isMyCard)
        {
            // The maximum is fixed at 2, so one bloom reads "1 / 2".
            label.text = bloomCount + " / " + 2;
            SysUser.SetBloom(bloomCount, bloom_group_id, mark01, mark02, isMyCard);
        }
    }

    [System.Serializable]
    public class Training
    {
        public UILabel label;

        public UISprite mark01;
        public UISprite mark02;
        public UISprite mark03;

        /// <summary>
        /// Marks fill left to right for 1 to 3, any other value turns all three off, and the label
        /// prints the raw value, so 4 reads "4 / 3".
        /// </summary>
        public void Init(int trainingCount)
        {
            label.text = trainingCount + " / " + 3;

            if(trainingCount == 3)
            {
                mark01.enabled = true;
                mark02.enabled = true;
                mark03.enabled = true;
            }
            else if (trainingCount == 2)
            {
                mark01.enabled = true;
                mark02.enabled = true;
                mark03.enabled = false;
            }
            else if (trainingCount == 1)
            {
                mark01.enabled = true;
                mark02.enabled = false;
                mark03.enabled = false;
            }
            else
            {
                mark01.enabled = false;
                mark02.enabled = false;
                mark03.enabled = false;
            }
        }
    }

    [System.Serializable]
    public class AdlibSkill
    {
        public GameObject parentMain;
        public UILabel labelLv;
        public UILabel labelName;
        public UILabel labelText;

        /// <summary>
        /// The label's own fixed string is the format, filled with the level word and the level
        /// number, and the description is generated from the card id and skill level.
        /// </summary>
        public void Init(string tagName, int card_id, int adlibSkillLevel, int adlib_name_id, int adlib_explanation_id)
        {
            //スキルレベルの表示
            string strLevel = Sys.GetFixedString(labelLv);

            //固有スキル名の表示
            var skillAdlibName = SysString.GetD_AdlibSkill(adlib_name_id);

            //パラメータが変化する固有スキル説明文の生成
            var skillAdlibExplanation = SysMaster.GetAdlibSkillEffectString(card_id, adlibSkillLevel, tagName);

            //ラベル設定
            labelLv.text = string.Format(strLevel, SysString.Level, adlibSkillLevel);
            labelName.text = skillAdlibName;
            labelText.text = skillAdlibExplanation;
        }

        /// <summary>
        /// With no skill, the label still shows level 1 and the name and text are cleared.
        /// </summary>
        public void InitNull()
        {
            //スキルレベルの表示
            string strLevel = Sys.GetFixedString(labelLv);

            //ラベル設定
            labelLv.text = string.Format(strLevel, SysString.Level, 1);
            labelName.text = string.Empty;
            labelText.text = string.Empty;
        }
    }

    [System.Serializable]
    public class CenterSkill
    {
        public UILabel labelLv;
        public UILabel labelName;
        public UILabel labelText;

        /// <summary>
        /// The text is generated from the card id and level, not from star_explanation_id.
        /// </summary>
        public void Init(string tagName, int card_id, int leadSkillLevel, int star_name_id, int star_explanation_id)
        {
            //スキルレベルの表示
            string strLevel = Sys.GetFixedString(labelLv);

            //センタースキル名の取得
            string leadSkillName = SysString.GetD_LeadSkill(star_name_id);

            //パラメータが変化するスキル説明文の生成
            var skillLeaderExplanation = SysMaster.GetStarSkillEffectString(card_id, leadSkillLevel, tagName);

            //ラベル設定
            labelLv.text = string.Format(strLevel, SysString.Level, leadSkillLevel);
            labelName.text = leadSkillName;
            labelText.text = skillLeaderExplanation;
        }

        /// <summary>
        /// Unlike Init, the level word comes from a fixed-string lookup instead of SysString.Level.
        /// </summary>
        public void InitNull()
        {
            //スキルレベルの表示
            string strLevel = Sys.GetFixedString(labelLv);

            //ラベル設定
            labelLv.text = string.Format(strLevel, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 172), 1); ;
            labelName.text = string.Empty;
            labelText.text = string.Empty;
        }
    }
}
