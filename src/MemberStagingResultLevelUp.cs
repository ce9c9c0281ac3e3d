/*
 * Animates a single card's result screen, moving from the values held on the AppSceneMemberStaging
 * scene to the card's current user and master data. Init builds a snapshot of the earlier values
 * (BeforCardData) and a live view of the current values (AfterCardData). Each display section
 * (texture, name, level, attributes, star skill) then fills its NGUI labels with the starting
 * state. After OnInFInish starts animStart, CardDataGroup.AnimStart is polled once per frame; it
 * advances the level and star-skill gauges by deltaTime until both report they are done. A tap on
 * the shared tap area sets an abort flag and moves every section straight to its final values
 * through its Fina method.
 */
using System;
using System.Collections;
using System.Globalization;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.User.UCard;
using PrideRia;
using UnityEngine;

/// <summary>
/// Init must run before OnInFInish, because animStart polls the section objects that Init fills.
/// </summary>
public class MemberStagingResultLevelUp : MonoBehaviour {
	[Header("カードデータグループ")]
	[SerializeField]
	private MemberStagingResultLevelUp.CardDataGroup m_cardDataGroup;

	/// <summary>
	/// Set only by the tap handler and checked by animStart on each frame. Nothing clears it, so
	/// after one tap the coroutine stops on its next frame.
	/// </summary>
	private bool m_coroutineAbortFlag;

	/// <summary>
	/// The GameObject comes from the MemberStagingTapArea singleton, so it is shared with other
	/// users of that singleton. This component shows it in setTapArea and hides it when the
	/// animation ends or is skipped.
	/// </summary>
	private GameObject TapArea => MemberStagingTapArea.instance.tapArea;

	/// <summary>
	/// The sections are initialised first so the starting values are on screen. Only then is the
	/// tap area shown, so a skip tap always has data to finish.
	/// </summary>
	public void Init(long cardNum_) {
		this.m_cardDataGroup.Init(cardNum_);
		this.setTapArea();
	}

	public void OnInFInish() {
		base.StartCoroutine(this.animStart());
	}

	/// <summary>
	/// Each call adds one more handler with +=. The handler finishes all sections at once and also
	/// sets the flag, so a coroutine that is still running stops on its next frame instead of
	/// moving the gauges again.
	/// </summary>
	private void setTapArea() {
		this.TapArea.SetActive(true);
		AppClickSoundEventClick.Get(this.TapArea).onClick += new UIEventListener.VoidDelegate((GameObject go) => {
			this.m_coroutineAbortFlag = true;
			this.CoroutineAbort();
			this.TapArea.SetActive(false);
		});
	}

	/// <summary>
	/// Runs once per frame. The abort check comes before AnimStart, so after a tap no section moves
	/// again. On a normal finish the loop breaks when both the level and star-skill animations
	/// report true, and only then is the tap area hidden.
	/// </summary>
	private IEnumerator animStart() {
		for (;;) {
			if (this.m_coroutineAbortFlag) {
				// CoroutineAbort runs a second time here after the tap handler. Fina only writes
				// final values, so the second call writes the same text and gauges again.
				this.CoroutineAbort();
				yield break;
			}
			if (this.m_cardDataGroup.AnimStart()) {
				break;
			}
			yield return null;
		}
		this.TapArea.SetActive(false);
	}

	private void CoroutineAbort() {
		this.m_cardDataGroup.CroutineAbort();
	}

	/// <summary>
	/// Copies the scene's stored values into its own properties when it is built, so later changes
	/// to those scene fields do not affect what is shown. GetExp here is the gained exp (m_getExp),
	/// not a total.
	/// </summary>
	private class BeforCardData {
		public BeforCardData() {
			this.CardLevel = this.Staging.m_baseCardBeforLevel;
			this.GetExp = this.Staging.m_getExp;
			this.StarSkillLevel = this.Staging.m_skillStarLevel;
			this.StarSkillExp = this.Staging.m_skillStarExp;
		}

		public int CardLevel { get; private set; }

		public uint GetExp { get; private set; }

		public int StarSkillLevel { get; private set; }

		public int StarSkillExp { get; private set; }

		private AppSceneMemberStaging Staging => AppScene<AppSceneMemberStaging>.Instance;
	}

	/// <summary>
	/// Fetches the user card once, plus the master card for its card_id, and then reads every
	/// property through to those objects on each access. GetExp and CardExp here both return the
	/// card's total card_exp, unlike BeforCardData.GetExp, which holds only the gain.
	/// </summary>
	private class AfterCardData {
		private const string SkillStarAsset = "ScriptableObject/Skill/SkillStar.asset";

		private SkillStarDataSet m_skillStarDataSet;

		public AfterCardData(long cardNum_) {
			this.UCardData = SysUser.GetCardObject(cardNum_);
			this.MCardData = SysMaster.GetCardObject(this.UCardData.card_id);
		}

		public UCardObject UCardData { get; private set; }

		public MCardObject MCardData { get; private set; }

		public int CardLevel => this.UCardData.card_level;

		public uint GetExp => this.UCardData.card_exp;

		public int StarSkillLevel => this.UCardData.star_level;

		public int StarSkillExp => this.UCardData.star_exp;

		public int CardNameId => this.MCardData.card_name_id;

		public int CharaId => this.MCardData.chara_id;

		public int CardId => this.UCardData.card_id;

		public int Bloom => this.MCardData.bloom;

		public int Rarity => this.MCardData.rarity;

		public int Special => this.UCardData.specialtraining;

		public long CardNum => this.UCardData.card_no;

		public uint CardExp => this.UCardData.card_exp;

		public int? StarSkillId => this.MCardData.skill_star_id;

		/// <summary>
		/// Asks SysMaster again on every access, so the value always matches the current master
		/// data.
		/// </summary>
		public int CardMaxLevel => SysMaster.GetCardMaxLevel(this.CardId);

		/// <summary>
		/// Runs the full scan in starSkillLevelMax on each access. Callers read it several times
		/// per frame while the star skill animates.
		/// </summary>
		public int StarSkillMaxLevel => this.starSkillLevelMax(this.StarSkillId);

		/// <summary>
		/// Loads the SkillStar data set the first time it is needed and keeps it. The first loop
		/// takes the effect type of the first entry whose id matches. The second loop returns the
		/// highest mSkillLevel among effect rows of that type. Example: rows of that type with
		/// levels 1, 5 and 3 give 5. A null id gives 0. If no entry matches, effectType stays 0, so
		/// rows with type 0 are scanned instead.
		/// </summary>
		private int starSkillLevelMax(int? skillStarId) {
			if (this.m_skillStarDataSet == null) {
				this.m_skillStarDataSet = AppResourceManager.Load<SkillStarDataSet>("ScriptableObject/Skill/SkillStar.asset", "Member");
			}
			int currentMaxLvl = 0;
			if (skillStarId.HasValue) {
				int dataLength = this.m_skillStarDataSet.skillStarDataList.Count;
				int effectDataLength = this.m_skillStarDataSet.skillStarEffectDataList.Count;
				int effectType = 0;
				for (int i = 0; i < dataLength; i++) {
					SkillStarData skillStar = this.m_skillStarDataSet.skillStarDataList[i];
					if (skillStar.mSkillStartID == skillStarId.GetValueOrDefault() && skillStarId.HasValue) {
						effectType = skillStar.mEffectType;
						break;
					}
				}
				for (int j = 0; j < effectDataLength; j++) {
					SkillStarEffectData skillStarEffect = this.m_skillStarDataSet.skillStarEffectDataList[j];
					if (effectType == skillStarEffect.mEffectTypeId && skillStarEffect.mSkillLevel > currentMaxLvl) {
						currentMaxLvl = skillStarEffect.mSkillLevel;
					}
				}
			}
			return currentMaxLvl;
		}
	}

	/// <summary>
	/// Holds the shared helpers for every display section. The Staging getter resolves the scene
	/// singleton on each access.
	/// </summary>
	[Serializable]
	private class CommonBase {
		public AppSceneMemberStaging Staging => AppScene<AppSceneMemberStaging>.Instance;

		/// <summary>
		/// Unused placeholders receive null, which string.Format writes as an empty string.
		/// Templates with fewer than three placeholders still format correctly.
		/// </summary>
		public string GetStringMember(FixedStringAppStringMember.ID stringMember, string arg0 = null, string arg1 = null, string arg2 = null) {
			return string.Format(SysString.GetMember(stringMember), arg0, arg1, arg2);
		}

		public string GetStringCmn(FixedStringAppStringCmn.ID stringCmn, string arg0 = null, string arg1 = null, string arg2 = null) {
			return string.Format(SysString.GetCommon(stringCmn), arg0, arg1, arg2);
		}
	}

	/// <summary>
	/// Sets the card image and, for cards with a bloom value of at least 2, a plus mark whose
	/// sprite depends on rarity.
	/// </summary>
	[Serializable]
	private class StagingCharaTexture : MemberStagingResultLevelUp.CommonBase {
		[SerializeField]
		private GameObject m_plusMark;

		[SerializeField]
		private UITexture m_imgCard;

		private const string PlusSpriteName = "Plus02_Rarity0";

		public void Init(MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			this.setTexture(afterCardData_.CardId);
			this.setPlusMark(afterCardData_.Bloom, afterCardData_.Rarity);
		}

		private void setTexture(int cardId_) {
			string texture = SysPath.GetCard02(cardId_);
			this.m_imgCard.mainTexture = AppResourceManager.Load<Texture>(texture, "MemberStaging");
		}

		/// <summary>
		/// The rarity number is appended to the constant name. For example, rarity 3 gives
		/// "Plus02_Rarity03". Below bloom 2 the mark is hidden, so a reused object shows no
		/// leftover sprite.
		/// </summary>
		private void setPlusMark(int bloom_, int rarity_) {
			if (bloom_ >= 2) {
				this.m_plusMark.GetComponent<UISprite>().spriteName = PlusSpriteName + rarity_;
				this.m_plusMark.SetActive(true);
			} else {
				this.m_plusMark.SetActive(false);
			}
		}
	}

	[Serializable]
	private class StagingName : MemberStagingResultLevelUp.CommonBase {
		[SerializeField]
		private UILabel m_labelName;

		public void Init(MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			this.setName(afterCardData_.CardNameId, afterCardData_.CharaId);
		}

		/// <summary>
		/// Puts the card name and the character's full name into the Mb_InfoSet07 template as its
		/// first two arguments.
		/// </summary>
		private void setName(int cardNameId_, int charaId_) {
			string cardName = SysString.GetD_CardName(cardNameId_);
			string charaName = SysString.GetCharaFullName(charaId_);
			this.m_labelName.text = base.GetStringMember(FixedStringAppStringMember.ID.Mb_InfoSet07, cardName, charaName, null);
		}
	}

	/// <summary>
	/// Shows the level label, the gained-exp label, the exp still needed for the next level, and a
	/// fill gauge for progress within the current level. Init shows the earlier state. LevelAnim
	/// runs it forward frame by frame, and Fina jumps to the final state.
	/// </summary>
	[Serializable]
	private class StagingLevel : MemberStagingResultLevelUp.CommonBase {
		[SerializeField]
		private UILabel m_labelLevelNum;

		[SerializeField]
		private UILabel m_labelExpNum;

		[SerializeField]
		private UILabel m_expRestNum;

		[SerializeField]
		private UISprite m_expGauge;

		/// <summary>
		/// {0} is the colour tag applied to the current level and the added-level count, {1} the
		/// current level, {2} the maximum, {3} the number of levels added. setLevel(12, 50, 2,
		/// "[FF0099FF]") gives "[FF0099FF]12[323232FF]/50([FF0099FF]+2[323232FF])".
		/// </summary>
		private const string LevelBaseStr = "{0}{1}[323232FF]/{2}({0}+{3}[323232FF])";

		/// <summary>
		/// Stores the raw gain. Reads through GetExp return it scaled by the result-bonus
		/// multiplier.
		/// </summary>
		private uint m_getExp;

		private float m_expGaugeAmount;

		private MemberStagingResultLevelUp.StagingLevel.LevelAnimData m_levelAnimData;

		private MemberStagingResultLevelUp.BeforCardData m_beforCardData;

		private MemberStagingResultLevelUp.AfterCardData m_afterCardData;

		/// <summary>
		/// The multipliers are stored as strings and parsed again on each read. InvariantCulture
		/// makes a value such as "1.5" parse the same way under any device locale.
		/// </summary>
		private double GreatExpMagnification {
			get {
				return double.Parse(Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.selftraining.exp.result_bonus.great, CultureInfo.InvariantCulture);
			}
		}

		private double NormalExpMagnification {
			get {
				return double.Parse(Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.selftraining.exp.result_bonus.normal, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// A zero m_successDecision selects the normal multiplier and any other value the great
		/// one. The cast to uint drops the fraction, so a raw gain of 201 with a multiplier of 1.5
		/// becomes 301.
		/// </summary>
		private uint GetExp {
			get {
				return (AppScene<AppSceneMemberStaging>.Instance.m_successDecision == 0) ? ((uint)((double)this.m_getExp * this.NormalExpMagnification)) : ((uint)((double)this.m_getExp * this.GreatExpMagnification));
			}
			set {
				this.m_getExp = value;
			}
		}

		/// <summary>
		/// Write-only. It applies the same multiplier choice as GetExp to the value it receives. A
		/// scaled result of 0 is drawn in grey, anything else in pink.
		/// </summary>
		private uint LabelExpNum {
			set {
				string expStr = "[323232FF]" + FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 317);
				uint getExp = (AppScene<AppSceneMemberStaging>.Instance.m_successDecision == 0) ? (uint)((double)value * this.NormalExpMagnification) : (uint)((double)value * this.GreatExpMagnification);
				string color = (getExp != 0U) ? "[FF0099FF]" : "[323232FF]";
				this.m_labelExpNum.text = base.GetStringMember(FixedStringAppStringMember.ID.Mb_InfoSet03, expStr, color + getExp, null);
			}
		}

		/// <summary>
		/// The fill amount is kept in a field as well as on the sprite, and the getter reads the
		/// field. That lets += in LevelAnim add onto the last value written.
		/// </summary>
		private float ExpGauge {
			get {
				return this.m_expGaugeAmount;
			}
			set {
				this.m_expGauge.fillAmount = value;
				this.m_expGaugeAmount = value;
			}
		}

		private int ExpRestNum {
			set {
				this.m_expRestNum.text = base.GetStringMember(FixedStringAppStringMember.ID.Mb_InfoSet04, "[FF0099FF]" + value, null, null);
			}
		}

		/// <summary>
		/// setRestInit stores the gain into GetExp, and setGaugeInit reads it, so the two must run
		/// in this order.
		/// </summary>
		public void Init(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			this.m_beforCardData = beforCardData_;
			this.m_afterCardData = afterCardData_;
			this.setLevelInit(beforCardData_, afterCardData_.CardId);
			this.setRestInit(beforCardData_, afterCardData_);
			this.setGaugeInit(beforCardData_, afterCardData_);
		}

		/// <summary>
		/// Called once per frame and returns true when finished. The animation data is built on the
		/// first call. The gauge grows by Speed × deltaTime; with Speed 1 one full bar takes one
		/// second. Each time the bar fills, the level goes up by one, a sound plays, the label
		/// updates and callback_ receives the new level. The remaining-exp label follows the gauge.
		/// </summary>
		public bool LevelAnim(Action<int> callback_) {
			if (this.m_levelAnimData == null) {
				this.m_levelAnimData = new MemberStagingResultLevelUp.StagingLevel.LevelAnimData(this.m_beforCardData, this.m_afterCardData);
			}
			bool levelAnimFlag = false;
			this.ExpGauge += this.m_levelAnimData.Speed * AppTime.deltaTime;
			// Finishes when the shown level has reached the final level and the gauge has passed
			// the final fraction (FinishGauge), or when the shown level has reached the card's
			// maximum. The maximum test stops a capped card from looping through empty bars.
			if ((this.m_beforCardData.CardLevel + this.m_levelAnimData.AddLevel >= this.m_afterCardData.CardLevel && this.m_levelAnimData.FinishGauge <= this.ExpGauge) || this.m_beforCardData.CardLevel + this.m_levelAnimData.AddLevel >= this.m_afterCardData.CardMaxLevel) {
				this.Fina(this.m_beforCardData, this.m_afterCardData);
				levelAnimFlag = true;
			} else {
				// Any overshoot above 1 is dropped when the gauge is reset to 0, so the new level
				// always starts empty.
				if (this.ExpGauge >= 1f) {
					this.m_levelAnimData.AddLevel++;
					SysSound.CueSheetInfo sysSe = SysSound.GeResultSe();
					AppCueSheet cue = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(sysSe.cueSheetName, false, sysSe.cueSheetPath, null);
					cue.playVoice("3", null);
					this.setLevel(this.m_levelAnimData.BeforLevel + this.m_levelAnimData.AddLevel, this.m_afterCardData.CardMaxLevel, this.m_levelAnimData.AddLevel, "[FF0099FF]");
					callback_(this.m_levelAnimData.BeforLevel + this.m_levelAnimData.AddLevel);
					// When the added level reaches the maximum, the gauge and remaining count are
					// zeroed first, and then Fina writes the final level, remaining exp and gauge.
					if (this.m_levelAnimData.BeforLevel + this.m_levelAnimData.AddLevel >= this.m_afterCardData.CardMaxLevel) {
						this.ExpGauge = 0f;
						this.ExpRestNum = 0;
						this.Fina(this.m_beforCardData, this.m_afterCardData);
						levelAnimFlag = true;
					} else {
						this.ExpGauge = 0f;
					}
				}
				if (!levelAnimFlag) {
					// The remaining exp is the exp span of the current level minus the part
					// already filled. Example: total to the next level 1000, total to the current
					// level 700, gauge 0.25. Then 300 × 0.25 = 75 filled, leaving 225.
					uint nextExp = this.totalExpCalc(this.m_levelAnimData.BeforLevel + 1 + this.m_levelAnimData.AddLevel, this.m_levelAnimData.CardNum);
					uint beforExp = this.totalExpCalc(this.m_levelAnimData.BeforLevel + this.m_levelAnimData.AddLevel, this.m_levelAnimData.CardNum);
					int dif = (int)((float)(nextExp - beforExp) * this.ExpGauge);
					dif = (int)((ulong)(nextExp - beforExp) - (ulong)((long)dif));
					this.m_expRestNum.text = base.GetStringMember(FixedStringAppStringMember.ID.Mb_InfoSet04, "[FF0099FF]" + dif, null, null);
				}
			}
			return levelAnimFlag;
		}

		public void CoroutineAbort() {
			this.Fina(this.m_beforCardData, this.m_afterCardData);
		}

		/// <summary>
		/// Writes the final level, remaining exp and gauge from the AfterCardData values. The
		/// animation data is not touched, so it can be called repeatedly.
		/// </summary>
		public void Fina(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			this.setLevelFina(beforCardData_, afterCardData_, afterCardData_.CardId);
			this.setRestFina(beforCardData_, afterCardData_);
			this.setGaugeFina(afterCardData_);
		}

		/// <summary>
		/// The level starts in grey with +0. LabelExpNum then shows the gain, scaled by the
		/// multiplier.
		/// </summary>
		private void setLevelInit(MemberStagingResultLevelUp.BeforCardData beforCardData_, int cardId_) {
			int levelMax = SysMaster.GetCardMaxLevel(cardId_);
			this.setLevel(beforCardData_.CardLevel, levelMax, 0, "[323232FF]");
			this.LabelExpNum = beforCardData_.GetExp;
		}

		/// <summary>
		/// The earlier total exp is taken as the current total minus the scaled gain. Example:
		/// total needed for the next level 1000, card exp 900, scaled gain 300. The earlier exp is
		/// then 600, so 400 is shown as remaining. A card already at its maximum level shows 0.
		/// </summary>
		private void setRestInit(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			this.GetExp = beforCardData_.GetExp;
			if (beforCardData_.CardLevel >= afterCardData_.CardMaxLevel) {
				this.m_expRestNum.text = base.GetStringMember(FixedStringAppStringMember.ID.Mb_InfoSet04, "[323232FF]" + 0, null, null);
			} else {
				int dif = (int)(this.totalExpCalc(beforCardData_.CardLevel + 1, afterCardData_.CardNum) - (afterCardData_.CardExp - this.GetExp));
				this.m_expRestNum.text = base.GetStringMember(FixedStringAppStringMember.ID.Mb_InfoSet04, "[323232FF]" + dif, null, null);
			}
		}

		/// <summary>
		/// Works out how full the earlier level was. If the scaled gain exceeds the card's total
		/// exp, the total itself is used as the earlier exp. Example: total for level L is 500, for
		/// L+1 is 1000, earlier exp 600. That leaves 400 remaining out of a 500 span, so 100 is
		/// filled and the gauge is 0.2.
		/// </summary>
		private void setGaugeInit(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			uint next = this.totalExpCalc(beforCardData_.CardLevel + 1, afterCardData_.CardNum);
			uint num = (afterCardData_.CardExp >= this.GetExp) ? (afterCardData_.CardExp - this.GetExp) : afterCardData_.CardExp;
			int cardDif = (int)(next - num);
			int next_beforExp = (int)(this.totalExpCalc(beforCardData_.CardLevel + 1, afterCardData_.CardNum) - this.totalExpCalc(beforCardData_.CardLevel, afterCardData_.CardNum));
			int num3 = next_beforExp - cardDif;
			float expGauge = (float)num3 / (float)next_beforExp;
			this.ExpGauge = expGauge;
		}

		/// <summary>
		/// The level is drawn grey when no level was gained, otherwise pink with the gained count.
		/// </summary>
		private void setLevelFina(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_, int cardId_) {
			int levelMax = SysMaster.GetCardMaxLevel(cardId_);
			int dif = afterCardData_.CardLevel - beforCardData_.CardLevel;
			this.setLevel(afterCardData_.CardLevel, levelMax, dif, (dif == 0) ? "[323232FF]" : "[FF0099FF]");
		}

		/// <summary>
		/// Shows 0 when the card was already at its maximum before or is at it now. Otherwise it
		/// shows the total needed for the next level minus the current exp. The text is pink when
		/// any exp was gained, even if the level did not change.
		/// </summary>
		private void setRestFina(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			if (beforCardData_.CardLevel >= afterCardData_.CardMaxLevel) {
				this.m_expRestNum.text = base.GetStringMember(FixedStringAppStringMember.ID.Mb_InfoSet04, "[323232FF]" + 0, null, null);
			} else {
				int exp = (int)(this.totalExpCalc(afterCardData_.CardLevel + 1, afterCardData_.CardNum) - afterCardData_.CardExp);
				string color = (beforCardData_.GetExp == 0U) ? "[323232FF]" : "[FF0099FF]";
				if (afterCardData_.CardLevel >= afterCardData_.CardMaxLevel) {
					exp = 0;
				}
				this.m_expRestNum.text = base.GetStringMember(FixedStringAppStringMember.ID.Mb_InfoSet04, color + exp, null, null);
			}
		}

		/// <summary>
		/// Uses the same fraction formula as setGaugeInit, applied to the final level and exp. A
		/// card at its maximum level gets an empty gauge.
		/// </summary>
		private void setGaugeFina(MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			int cardDif = (int)(this.totalExpCalc(afterCardData_.CardLevel + 1, afterCardData_.CardNum) - afterCardData_.CardExp);
			int next_beforExp = (int)(this.totalExpCalc(afterCardData_.CardLevel + 1, afterCardData_.CardNum) - this.totalExpCalc(afterCardData_.CardLevel, afterCardData_.CardNum));
			int num = next_beforExp - cardDif;
			float expGauge = (float)num / (float)next_beforExp;
			if (afterCardData_.CardLevel >= afterCardData_.CardMaxLevel) {
				expGauge = 0f;
			}
			this.ExpGauge = expGauge;
		}

		private void setLevel(int currentLevel_, int maxLevel_, int addLevel_, string levelColor_) {
			this.m_labelLevelNum.text = string.Format(StagingLevel.LevelBaseStr, new object[]
			{
				levelColor_,
				currentLevel_,
				maxLevel_,
				addLevel_
			});
		}

		/// <summary>
		/// Adds basicVal + levelCoefficient × n for each n from 2 to checkLevel, so level 1 or
		/// below gives 0. Both values are indexed by the card's rarity. Example: basicVal 10,
		/// coefficient 5, checkLevel 3 gives 20 + 25 = 45. The user and master card are looked up
		/// again on every call.
		/// </summary>
		private uint totalExpCalc(int checkLevel, long cardNum) {
			MCardObject baseCard = SysMaster.GetCardObject(SysUser.GetCardObject(cardNum).card_id);
			uint totalExp = 0U;
			int basicVal = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.param.levelup_exp.basic_val[baseCard.rarity];
			int levelCoefficient = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.param.levelup_exp.level_coefficient[baseCard.rarity];
			for (int levelCount = 2; levelCount <= checkLevel; levelCount++) {
				totalExp += (uint)(basicVal + levelCoefficient * levelCount);
			}
			return totalExp;
		}

		/// <summary>
		/// FinishGauge is the fraction of the final level already filled, using the same formula as
		/// setGaugeFina. LevelAnim stops the gauge there on the final level. totalExpCalc repeats
		/// the outer method's sum.
		/// </summary>
		private class LevelAnimData {
			public LevelAnimData(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
				this.Speed = 1f;
				int cardDif = (int)(this.totalExpCalc(afterCardData_.CardLevel + 1, afterCardData_.CardNum) - afterCardData_.CardExp);
				int next_beforExp = (int)(this.totalExpCalc(afterCardData_.CardLevel + 1, afterCardData_.CardNum) - this.totalExpCalc(afterCardData_.CardLevel, afterCardData_.CardNum));
				int num = next_beforExp - cardDif;
				this.FinishGauge = (float)num / (float)next_beforExp;
				this.AddLevel = 0;
				this.BeforLevel = beforCardData_.CardLevel;
				this.CardNum = afterCardData_.CardNum;
			}

			public float Speed { get; set; }

			public float FinishGauge { get; set; }

			public int AddLevel { get; set; }

			public int BeforLevel { get; set; }

			public long CardNum { get; set; }

			private uint totalExpCalc(int checkLevel, long cardNum) {
				MCardObject baseCard = SysMaster.GetCardObject(SysUser.GetCardObject(cardNum).card_id);
				uint totalExp = 0U;
				int basicVal = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.param.levelup_exp.basic_val[baseCard.rarity];
				int levelCoefficient = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.param.levelup_exp.level_coefficient[baseCard.rarity];
				for (int levelCount = 2; levelCount <= checkLevel; levelCount++) {
					totalExp += (uint)(basicVal + levelCoefficient * levelCount);
				}
				return totalExp;
			}
		}
	}

	/// <summary>
	/// Shows the comedy, action and serious values together with how much each has grown since the
	/// earlier level. The earlier values are taken once in Init and kept as the baseline for every
	/// later update.
	/// </summary>
	[Serializable]
	private class StagingAttribute : MemberStagingResultLevelUp.CommonBase {
		[SerializeField]
		private UILabel m_labelCoNum;

		[SerializeField]
		private UILabel m_labelAcNum;

		[SerializeField]
		private UILabel m_labelSrNum;

		private const string AttributeBaseStr = "[323232FF]{1}({0}+{2}[323232FF])";

		private SysMaster.CardParamator m_beforCardParam;

		private int m_cardId;

		private int m_special;

		private MemberStagingResultLevelUp.AfterCardData m_afterCardData;

		public void Init(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			this.m_afterCardData = afterCardData_;
			this.m_cardId = afterCardData_.CardId;
			this.m_special = afterCardData_.Special;
			this.setAttributeInit(afterCardData_.CardId, beforCardData_.CardLevel, afterCardData_.Special);
		}

		/// <summary>
		/// LevelAnim calls this at each level step. It recalculates the parameters at the given
		/// level and compares them with the stored baseline, so the shown gain adds up step by
		/// step.
		/// </summary>
		public void AttributeCallBack(int cardLevel_) {
			this.setAttributeFina(this.m_cardId, cardLevel_, this.m_special);
		}

		/// <summary>
		/// Moves to the values at the card's final level, using the same baseline comparison.
		/// </summary>
		public void CoroutineAbort() {
			this.Fina(this.m_afterCardData);
		}

		public void Fina(MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			this.setAttributeFina(afterCardData_.CardId, afterCardData_.CardLevel, afterCardData_.Special);
		}

		private void setAttributeInit(int cardId_, int cardLevel_, int special_) {
			this.m_beforCardParam = SysMaster.GetCardParamator(cardId_, cardLevel_, special_, null);
			this.setAttribute(this.m_beforCardParam, 0, 0, 0);
		}

		private void setAttributeFina(int cardId_, int cardLevel_, int special_) {
			SysMaster.CardParamator afterCardParam = SysMaster.GetCardParamator(cardId_, cardLevel_, special_, null);
			int addCo = afterCardParam.comedy - this.m_beforCardParam.comedy;
			int addAc = afterCardParam.action - this.m_beforCardParam.action;
			int addSr = afterCardParam.serious - this.m_beforCardParam.serious;
			this.setAttribute(afterCardParam, addCo, addAc, addSr);
		}

		/// <summary>
		/// Each label shows the value in grey followed by the gain in brackets. The gain is pink
		/// when it is not zero. For example, a comedy value of 120 with a gain of 8 is drawn as
		/// 120([FF0099FF]+8).
		/// </summary>
		private void setAttribute(SysMaster.CardParamator cardParamator_, int addCo_, int addAc_, int addSr_) {
			string contentColor = (addCo_ == 0) ? "[323232FF]" : "[FF0099FF]";
			string action = (addAc_ == 0) ? "[323232FF]" : "[FF0099FF]";
			string serious = (addSr_ == 0) ? "[323232FF]" : "[FF0099FF]";
			this.m_labelCoNum.text = string.Format("[323232FF]{1}({0}+{2}[323232FF])", contentColor, cardParamator_.comedy, addCo_);
			this.m_labelAcNum.text = string.Format("[323232FF]{1}({0}+{2}[323232FF])", action, cardParamator_.action, addAc_);
			this.m_labelSrNum.text = string.Format("[323232FF]{1}({0}+{2}[323232FF])", serious, cardParamator_.serious, addSr_);
		}
	}

	/// <summary>
	/// Star-skill exp is counted as a running total with 100 points per level, so level n starts at
	/// (n - 1) × 100. This section shows the skill name, its effect text, its level, the points
	/// left to the next level and a gauge, and animates them like StagingLevel.
	/// </summary>
	[Serializable]
	private class StagingStarSkill : MemberStagingResultLevelUp.CommonBase {
		[SerializeField]
		private UILabel m_labelLeadSkillLvNum;

		[SerializeField]
		private UILabel m_labelLeadSkillName;

		[SerializeField]
		private UILabel m_labelLeadSkillInfo;

		[SerializeField]
		private UILabel m_skillRestNum;

		[SerializeField]
		private UISprite m_skillGauge;

		private float m_skillGaugeAmount;

		/// <summary>
		/// {0} is the colour of the level number, {1} the localized word for level, {2} the current
		/// level, {3} the maximum level.
		/// </summary>
		private const string RestSkillLevelStr = "[323232FF]{1}{0}{2}[323232FF]/{3}";

		/// <summary>
		/// The number of points in one star-skill level. Only the remaining-points calculation in
		/// AnimStart uses this name; the other methods write 100 directly.
		/// </summary>
		private const int StarSkillMax = 100;

		private MemberStagingResultLevelUp.StagingStarSkill.StarSkillAnimData m_starSkillAnimData;

		private MemberStagingResultLevelUp.BeforCardData m_beforCardData;

		private MemberStagingResultLevelUp.AfterCardData m_afterCardData;

		private float SkillExpGauge {
			get {
				return this.m_skillGaugeAmount;
			}
			set {
				this.m_skillGauge.fillAmount = value;
				this.m_skillGaugeAmount = value;
			}
		}

		/// <summary>
		/// Requires the master card to have a star skill id, because .Value on a null nullable
		/// throws InvalidOperationException. The effect text starts at the earlier level.
		/// </summary>
		public void Init(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			this.m_beforCardData = beforCardData_;
			this.m_afterCardData = afterCardData_;
			this.m_labelLeadSkillName.text = SysString.GetD_LeadSkill(SysMaster.GetSkillStarObject(afterCardData_.StarSkillId.Value).skill_star_name_id);
			this.m_labelLeadSkillInfo.text = SysMaster.GetStarSkillEffectString(afterCardData_.CardId, beforCardData_.StarSkillLevel, "MemberStaging");
			this.setStarSkillLevelInit(beforCardData_.StarSkillLevel, afterCardData_.StarSkillId);
			this.setRestInit(beforCardData_, afterCardData_);
			this.setGaugeInit(beforCardData_, afterCardData_);
		}

		/// <summary>
		/// Called once per frame and returns true when finished, in the same pattern as
		/// StagingLevel.LevelAnim. At each filled bar the level number and the effect text move to
		/// the new level.
		/// </summary>
		public bool AnimStart() {
			if (this.m_starSkillAnimData == null) {
				this.m_starSkillAnimData = new MemberStagingResultLevelUp.StagingStarSkill.StarSkillAnimData(this.m_beforCardData, this.m_afterCardData);
			}
			bool starSkillAnimFlag = false;
			this.SkillExpGauge += this.m_starSkillAnimData.Speed * AppTime.deltaTime;
			// Finishes when the shown level has reached the final level and the gauge has passed
			// FinishGauge, or when the shown level has reached the maximum star level.
			if ((this.m_beforCardData.StarSkillLevel + this.m_starSkillAnimData.AddStarLevel >= this.m_afterCardData.StarSkillLevel && this.m_starSkillAnimData.FinishGauge <= this.SkillExpGauge) || this.m_beforCardData.StarSkillLevel + this.m_starSkillAnimData.AddStarLevel >= this.m_starSkillAnimData.StarMaxLevel) {
				this.Fina(this.m_beforCardData, this.m_afterCardData);
				starSkillAnimFlag = true;
			} else {
				if (this.SkillExpGauge >= 1f) {
					this.m_starSkillAnimData.AddStarLevel++;
					SysSound.CueSheetInfo sysSe = SysSound.GeResultSe();
					AppCueSheet cue = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(sysSe.cueSheetName, false, sysSe.cueSheetPath, null);
					cue.playVoice("3", null);
					string text = SysString.GetCommon(FixedStringAppStringCmn.ID.Level);
					this.m_labelLeadSkillLvNum.text = string.Format("[323232FF]{1}{0}{2}[323232FF]/{3}", new object[]
					{
						"[FF0099FF]",
						text,
						this.m_starSkillAnimData.BeforStarLevel + this.m_starSkillAnimData.AddStarLevel,
						this.m_afterCardData.StarSkillMaxLevel
					});
					this.m_labelLeadSkillInfo.text = SysMaster.GetStarSkillEffectString(this.m_afterCardData.CardId, this.m_beforCardData.StarSkillLevel + this.m_starSkillAnimData.AddStarLevel, "MemberStaging");
					if (this.m_starSkillAnimData.BeforStarLevel + this.m_starSkillAnimData.AddStarLevel >= this.m_afterCardData.StarSkillMaxLevel) {
						this.SkillExpGauge = 0f;
						// The remaining count is pink only if the star exp changed at all between
						// the earlier and final data.
						string starExpColor = (this.m_beforCardData.StarSkillExp != this.m_afterCardData.StarSkillExp) ? "[FF0099FF]" : "[323232FF]";
						this.m_skillRestNum.text = base.GetStringMember(FixedStringAppStringMember.ID.Mb_InfoSet04, starExpColor + 0, null, null);
						this.Fina(this.m_beforCardData, this.m_afterCardData);
						starSkillAnimFlag = true;
					} else {
						this.SkillExpGauge = 0f;
					}
				}
				if (!starSkillAnimFlag) {
					// The gauge fraction is turned into whole points. For example, 0.37 gives 37
					// points filled, so 63 remain.
					int starLv = (int)(100f * this.SkillExpGauge);
					int num = MemberStagingResultLevelUp.StagingStarSkill.StarSkillMax - starLv;
					this.m_skillRestNum.text = base.GetStringMember(FixedStringAppStringMember.ID.Mb_InfoSet04, "[FF0099FF]" + num, null, null);
				}
			}
			return starSkillAnimFlag;
		}

		public void CoroutineAbort() {
			this.Fina(this.m_beforCardData, this.m_afterCardData);
		}

		public void Fina(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			this.setRestFina(beforCardData_, afterCardData_);
			this.setStarSkillLevelFina(beforCardData_, afterCardData_);
			this.setGaugeFina(afterCardData_);
		}

		private void setRestInit(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			// Example: level 3 with 245 points in total is 45 points into the level, so 55 are
			// shown as remaining.
			int beforLvExp = beforCardData_.StarSkillExp - (beforCardData_.StarSkillLevel - 1) * 100;
			int num2 = 100 - beforLvExp;
			this.m_skillRestNum.text = base.GetStringMember(FixedStringAppStringMember.ID.Mb_InfoSet04, "[323232FF]" + num2, null, null);
		}

		private void setStarSkillLevelInit(int starSkillLevel_, int? starSkillId_) {
			string text = SysString.GetCommon(FixedStringAppStringCmn.ID.Level);
			this.m_labelLeadSkillLvNum.text = string.Format("[323232FF]{1}{0}{2}[323232FF]/{3}", new object[]
			{
				"[323232FF]",
				text,
				starSkillLevel_,
				this.m_afterCardData.StarSkillMaxLevel
			});
			this.m_labelLeadSkillInfo.text = SysMaster.GetStarSkillEffectString(this.m_afterCardData.CardId, this.m_beforCardData.StarSkillLevel, "MemberStaging");
		}

		/// <summary>
		/// The same example fills the gauge to 0.45.
		/// </summary>
		private void setGaugeInit(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			int beforLvExp = beforCardData_.StarSkillExp - (beforCardData_.StarSkillLevel - 1) * 100;
			this.SkillExpGauge = (float)beforLvExp / 100f;
		}

		/// <summary>
		/// Shows the points left in the final level, or 0 at the maximum level. The text is pink if
		/// the star exp changed.
		/// </summary>
		private void setRestFina(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			int afterLvExp = afterCardData_.StarSkillExp - (afterCardData_.StarSkillLevel - 1) * 100;
			int num = 100 - afterLvExp;
			string starExpColor = (beforCardData_.StarSkillExp != afterCardData_.StarSkillExp) ? "[FF0099FF]" : "[323232FF]";
			if (afterCardData_.StarSkillLevel >= afterCardData_.StarSkillMaxLevel) {
				num = 0;
			}
			this.m_skillRestNum.text = base.GetStringMember(FixedStringAppStringMember.ID.Mb_InfoSet04, starExpColor + num, null, null);
		}

		/// <summary>
		/// The level is drawn grey when it did not change, otherwise pink. The effect text moves to
		/// the final level.
		/// </summary>
		private void setStarSkillLevelFina(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			string text = SysString.GetCommon(FixedStringAppStringCmn.ID.Level);
			string color = (beforCardData_.StarSkillLevel == afterCardData_.StarSkillLevel) ? "[323232FF]" : "[FF0099FF]";
			this.m_labelLeadSkillLvNum.text = string.Format("[323232FF]{1}{0}{2}[323232FF]/{3}", new object[]
			{
				color,
				text,
				afterCardData_.StarSkillLevel,
				afterCardData_.StarSkillMaxLevel
			});
			this.m_labelLeadSkillInfo.text = SysMaster.GetStarSkillEffectString(afterCardData_.CardId, afterCardData_.StarSkillLevel, "MemberStaging");
		}

		/// <summary>
		/// A card at its maximum star level gets an empty gauge instead of the leftover fraction.
		/// </summary>
		private void setGaugeFina(MemberStagingResultLevelUp.AfterCardData afterCardData_) {
			int afterLvExp = afterCardData_.StarSkillExp - (afterCardData_.StarSkillLevel - 1) * 100;
			float gauge = (float)afterLvExp / 100f;
			if (afterCardData_.StarSkillLevel >= afterCardData_.StarSkillMaxLevel) {
				gauge = 0f;
			}
			this.SkillExpGauge = gauge;
		}

		/// <summary>
		/// FinishGauge is the fraction of the final star level already filled, so it is where
		/// AnimStart stops the gauge on that level. StarMaxLevel is read once here, so the scan
		/// behind it runs only once per animation.
		/// </summary>
		private class StarSkillAnimData {
			public StarSkillAnimData(MemberStagingResultLevelUp.BeforCardData beforCardData_, MemberStagingResultLevelUp.AfterCardData afterCardData_) {
				this.Speed = 1f;
				int afterLvExp = afterCardData_.StarSkillExp - (afterCardData_.StarSkillLevel - 1) * 100;
				this.FinishGauge = (float)afterLvExp / 100f;
				this.AddStarLevel = 0;
				this.BeforStarLevel = beforCardData_.StarSkillLevel;
				this.StarMaxLevel = afterCardData_.StarSkillMaxLevel;
			}

			public float Speed { get; set; }

			public float FinishGauge { get; set; }

			public int AddStarLevel { get; set; }

			public int BeforStarLevel { get; set; }

			public int StarMaxLevel { get; set; }
		}
	}

	/// <summary>
	/// The sections are assigned in the inspector. All of them share one pair of BeforCardData and
	/// AfterCardData objects built in Init.
	/// </summary>
	[Serializable]
	private class CardDataGroup {
		[Header("テクスチャ")]
		[SerializeField]
		private MemberStagingResultLevelUp.StagingCharaTexture m_charaTexture;

		[Header("名前")]
		[SerializeField]
		private MemberStagingResultLevelUp.StagingName m_name;

		[Header("レベル")]
		[SerializeField]
		private MemberStagingResultLevelUp.StagingLevel m_level;

		[Header("属性")]
		[SerializeField]
		private MemberStagingResultLevelUp.StagingAttribute m_attribute;

		[Header("主演スキル")]
		[SerializeField]
		private MemberStagingResultLevelUp.StagingStarSkill m_starSkill;

		private MemberStagingResultLevelUp.BeforCardData m_beforCardData;

		private MemberStagingResultLevelUp.AfterCardData m_afterCardData;

		/// <summary>
		/// These delegates point at the section methods and are set in Init. AnimStart calls the
		/// methods directly.
		/// </summary>
		public Func<Action<int>, bool> levelUpAnim;

		public Action<int> attributeAnim;

		public Func<bool> starSkillAnim;

		/// <summary>
		/// The BeforCardData is built here, so it captures the scene's fields at the moment Init is
		/// called. The texture and name use only the final data.
		/// </summary>
		public void Init(long cardNum_) {
			this.m_beforCardData = new MemberStagingResultLevelUp.BeforCardData();
			this.m_afterCardData = new MemberStagingResultLevelUp.AfterCardData(cardNum_);
			this.m_charaTexture.Init(this.m_afterCardData);
			this.m_name.Init(this.m_afterCardData);
			this.m_level.Init(this.m_beforCardData, this.m_afterCardData);
			this.m_attribute.Init(this.m_beforCardData, this.m_afterCardData);
			this.m_starSkill.Init(this.m_beforCardData, this.m_afterCardData);
			this.levelUpAnim = new Func<Action<int>, bool>(this.m_level.LevelAnim);
			this.attributeAnim = new Action<int>(this.m_attribute.AttributeCallBack);
			this.starSkillAnim = new Func<bool>(this.m_starSkill.AnimStart);
		}

		/// <summary>
		/// Both calls are made before the results are combined, so each section moves on every
		/// frame. A section that has already finished runs Fina again and writes the same final
		/// values.
		/// </summary>
		public bool AnimStart() {
			bool isLevelAnimEnd = this.m_level.LevelAnim(new Action<int>(this.m_attribute.AttributeCallBack));
			bool isStarSkillEnd = this.m_starSkill.AnimStart();
			return isLevelAnimEnd && isStarSkillEnd;
		}

		/// <summary>
		/// Moves the level, attribute and star-skill sections to their final values at once.
		/// Texture and name already show final data from Init.
		/// </summary>
		public void CroutineAbort() {
			this.m_level.CoroutineAbort();
			this.m_attribute.CoroutineAbort();
			this.m_starSkill.CoroutineAbort();
		}
	}
}
