/*
 * Fills one link-skill panel from an InnerEtudeLinkSkill. OnInit finds the skill's record by ID in
 * either the link or the event data set and picks the coefficient for the attribute type. It then
 * writes the skill name and a percent line, and fills or hides six card slots. setTextuer loads
 * the icon of the first m_idList entry that matches a target. In, Out and Off pass through to the
 * animator helper; Reposition and SetLocalPosition let the caller lay the panel out after OnInit.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class EtudeLinkSkill : MonoBehaviour {

	//==============================================================
	// define

	/// <summary>
	/// カードテクスチャ.
	/// </summary>
	[System.Serializable]
	public class CardTexture {

		[SerializeField]
		public UITexture m_imgCard;

		/// <summary>
		/// SetActive.
		/// </summary>
		public void SetActive() {
			// Whatever its name says, this always deactivates the parent of the card texture
			// object, which hides the whole slot. OnInit calls it for targets of zero or less.
			m_imgCard.gameObject.transform.parent.gameObject.SetActive(false);
		}

		/// <summary>
		/// SetTexture.
		/// </summary>
		/// <param name="texture_">.</param>
		public void SetTexture(UnityEngine.Texture texture_) {
			m_imgCard.mainTexture = texture_;
		}
	}

	//==============================================================
	// serialize variable

	[SerializeField]
	private EtudeAnimatorHelper m_animatorHelper;

	/// <summary>
	/// The six slots pair with the record's six targets in order: target1 fills m_card01, target2
	/// fills m_card02, and so on.
	/// </summary>
	[SerializeField]
	private CardTexture m_card01;

	[SerializeField]
	private CardTexture m_card02;

	[SerializeField]
	private CardTexture m_card03;

	[SerializeField]
	private CardTexture m_card04;

	[SerializeField]
	private CardTexture m_card05;

	[SerializeField]
	private CardTexture m_card06;

	[SerializeField]
	private UIGrid m_uIGrid;

	[SerializeField]
	private UILabel m_labelSkillName;

	[SerializeField]
	private UILabel m_labelSkillInfo;

	/// <summary>
	/// OnInit sets ApplyColorIndex to m_attrType minus one, so attribute types 1, 2 and 3 select
	/// colors 0, 1 and 2.
	/// </summary>
	[SerializeField]
	private PrideRia.UILabelColorContainerMaster m_uILabelColorContainerMaster;

	//==============================================================
	// variable

	/// <summary>
	/// m_innerEtudeLinkSkill.
	/// </summary>
	private InnerEtudeLinkSkill m_innerEtudeLinkSkill;

	//==============================================================
	// function

	/// <summary>
	/// OnInit.
	/// </summary>
	/// <param name="innerEtudeLinkSkill">InnerEtudeLinkSkill.</param>
	public IEnumerator OnInit(InnerEtudeLinkSkill innerEtudeLinkSkill) {

		// Kept in a field because setTextuer reads m_idList from it. The whole body runs on the
		// first MoveNext, before the single yield.
		m_innerEtudeLinkSkill = innerEtudeLinkSkill;

		double comedy = 0;
		double action = 0;
		double serious = 0;

		int target1 = 0;
		int target2 = 0;
		int target3 = 0;
		int target4 = 0;
		int target5 = 0;
		int target6 = 0;

		// Section filters default to 0, which setTextuer treats as any section. The event branch
		// never sets them.
		int target1Section = 0;
		int target2Section = 0;
		int target3Section = 0;
		int target4Section = 0;
		int target5Section = 0;
		int target6Section = 0;

		// The default label sends any unlisted skill type to the link table, the same as Normal.
		switch (m_innerEtudeLinkSkill.skillParamator.linkSkillType) {
		case SysUser.LinkSkillType.Normal:
		default:

			// リンクスキルの情報を取得
			SkillLinkData skillLinkData = Sys.GetBinarySearch(m_innerEtudeLinkSkill.skillParamator.skillLinkId, m_innerEtudeLinkSkill.m_skillLinkDataSet.skillLinkDataList.Count,
				(int index) => { return 
					m_innerEtudeLinkSkill.m_skillLinkDataSet.skillLinkDataList[index]; }, 
				(SkillLinkData obj) => { return obj.mSkillLinkID; });

			comedy = skillLinkData.mComedy;
			action = skillLinkData.mAction;
			serious = skillLinkData.mSerious;
			target1 = skillLinkData.mTartget1;
			target2 = skillLinkData.mTartget2;
			target3 = skillLinkData.mTartget3;
			target4 = skillLinkData.mTartget4;
			target5 = skillLinkData.mTartget5;
			target6 = skillLinkData.mTartget6;

			target1Section = skillLinkData.mTartget1Section;
			target2Section = skillLinkData.mTartget2Section;
			target3Section = skillLinkData.mTartget3Section;
			target4Section = skillLinkData.mTartget4Section;
			target5Section = skillLinkData.mTartget5Section;
			target6Section = skillLinkData.mTartget6Section;
			break;

		// Event records are looked up with the same skillLinkId, but in the event data set and
		// keyed by mSkillEventID.
		case SysUser.LinkSkillType.Event:

			// イベントスキルの情報を取得
			SkillEventData skillEventData = Sys.GetBinarySearch(m_innerEtudeLinkSkill.skillParamator.skillLinkId, m_innerEtudeLinkSkill.m_skillEventDataSet.skillEventDataList.Count,
				(int index) => { return 
					m_innerEtudeLinkSkill.m_skillEventDataSet.skillEventDataList[index]; }, 
				(SkillEventData obj) => { return obj.mSkillEventID; });

			comedy = skillEventData.mComedy;
			action = skillEventData.mAction;
			serious = skillEventData.mSerious;
			target1 = skillEventData.mTartget1;
			target2 = skillEventData.mTartget2;
			target3 = skillEventData.mTartget3;
			target4 = skillEventData.mTartget4;
			target5 = skillEventData.mTartget5;
			target6 = skillEventData.mTartget6;
			break;
		}

		// リンクスキルの表記(喜怒哀)
		string attrName = string.Empty;
		double attributeCoefficient = 0.0f;
		string currentValue = string.Empty;

		// m_attrType 1, 2 and 3 pick the comedy, action and serious name and coefficient. Any
		// other value leaves the name empty and the coefficient 0.
		switch (m_innerEtudeLinkSkill.m_attrType) {
		case 1:
			attrName = SysString.GetCommon(FixedStringAppStringCmn.ID.Comedy);
			attributeCoefficient = comedy;
			break;
		case 2:
			attrName = SysString.GetCommon(FixedStringAppStringCmn.ID.Action);
			attributeCoefficient = action; 
			break;
		case 3:
			attrName = SysString.GetCommon(FixedStringAppStringCmn.ID.Serious);
			attributeCoefficient = serious; 
			break;
		default:
			break;
		}
			
		// The cast to decimal throws OverflowException if the coefficient is NaN, infinite or
		// outside decimal range. The coefficient is shown as a whole-number percent change: 1.25
		// gives 125 - 100 = 25, and 0.9 gives -10. With no matching attribute the coefficient is
		// 0, so the text is -100.
		decimal tmpValue = (decimal)attributeCoefficient;
		currentValue = ((tmpValue * 100) - 100).ToString("0");

		// The label itself, the attribute name and the percent string are all handed to the
		// fixed-string lookup.
		m_labelSkillInfo.text = Sys.GetFixedString(m_labelSkillInfo, attrName, currentValue);
		m_labelSkillName.text = SysString.GetD_LinkSkill(m_innerEtudeLinkSkill.skillParamator.skillLinkName_id);

		// UILabel Color
		m_uILabelColorContainerMaster.ApplyColorIndex = m_innerEtudeLinkSkill.m_attrType - 1;

		// A target of zero or below hides the slot. A positive target with no match in m_idList
		// keeps the slot visible with whatever texture it already had.
		if (target1 > 0) {
			setTextuer(target1, target1Section, m_card01, m_innerEtudeLinkSkill.skillParamator.linkSkillType);
		} else {
			m_card01.SetActive();
		}

		if (target2 > 0) {
			setTextuer(target2, target2Section, m_card02, m_innerEtudeLinkSkill.skillParamator.linkSkillType);
		} else {
			m_card02.SetActive();
		}

		if (target3 > 0) {
			setTextuer(target3, target3Section, m_card03, m_innerEtudeLinkSkill.skillParamator.linkSkillType);
		} else {
			m_card03.SetActive();
		}

		if (target4 > 0) {
			setTextuer(target4, target4Section, m_card04, m_innerEtudeLinkSkill.skillParamator.linkSkillType);
		} else {
			m_card04.SetActive();
		}

		if (target5 > 0) {
			setTextuer(target5, target5Section, m_card05, m_innerEtudeLinkSkill.skillParamator.linkSkillType);
		} else {
			m_card05.SetActive();
		}

		if (target6 > 0) {
			setTextuer(target6, target6Section, m_card06, m_innerEtudeLinkSkill.skillParamator.linkSkillType);
		} else {
			m_card06.SetActive();
		}

		yield return true;
	}

	/// <summary>
	/// In.
	/// </summary>
	public void In() {
		m_animatorHelper.In();
	}

	/// <summary>
	/// Out.
	/// </summary>
	public void Out() {
		m_animatorHelper.Out();
	}

	/// <summary>
	/// Off.
	/// </summary>
	public void Off() {
		// The callback deactivates the GameObject passed to it.
		m_animatorHelper.Play("Off", delegate(GameObject go) {
			go.SetActive(false);
		});
	}

	/// <summary>
	/// Reposition.
	/// </summary>
	public void Reposition() {
		m_uIGrid.Reposition();
	}

	/// <summary>
	/// SetLocalPosition.
	/// </summary>
	/// <param name="y_">Y.</param>
	public void SetLocalPosition(float y_) {
		// Only y changes; x and z are copied from the current local position.
		transform.localPosition = new Vector3(transform.localPosition.x, y_, transform.localPosition.z);
	}

	/// <summary>
	/// Sets the textuer.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="card">Card.</param>
	private void setTextuer(int target, int targetSection, CardTexture cardTexture_, SysUser.LinkSkillType type) {
		// The breaks make the first matching entry win. An empty or unmatched list leaves the
		// texture unchanged.
		int listSum = m_innerEtudeLinkSkill.m_idList.Count;

		for (int index = 0; index < listSum; index++) {
			int cardId = m_innerEtudeLinkSkill.m_idList[index].cardId;

			// イベントスキルの場合
			if (type == SysUser.LinkSkillType.Event) {
				// Event skills match the target against bloomId and ignore the section. Their
				// icons load with the EtudeMain argument.
				int bloomId = m_innerEtudeLinkSkill.m_idList[index].bloomId;

				if (target == bloomId) {
					cardTexture_.SetTexture(AppResourceManager.Load<UnityEngine.Texture>(SysPath.GetCardIcon(cardId), "EtudeMain"));
					break;
				}

			// リンクスキルの場合
			} else {
				int charId = m_innerEtudeLinkSkill.m_idList[index].charId;

				// Link skills match the target against charId, then check the card's master
				// section: targetSection 0 accepts any section, otherwise it must equal
				// section_id. For example, with target 12 and section 3, an entry with charId 12
				// whose card is in section 2 is passed over, and the search continues.
				if (target == charId) {
					Comm.Core.Api.GenericObjects.Master.MCard.MCardObject card = SysMaster.GetCardObject(cardId);

					if (targetSection == 0 || targetSection == card.section_id) {
						cardTexture_.SetTexture(AppResourceManager.Load<UnityEngine.Texture>(SysPath.GetCardIcon(cardId), "DigestMain"));
						break;
					}
				}
			}
		}
	}

	//==============================================================
	// define

	/// <summary>
	/// InnerEtudeLinkSkill.
	/// </summary>
	public class InnerEtudeLinkSkill {
		/// <summary>
		/// m_attrType.
		/// </summary>
		public int m_attrType;

		/// <summary>
		/// m_skillLinkDataSet.
		/// </summary>
		public SkillLinkDataSet m_skillLinkDataSet;

		/// <summary>
		/// m_skillEventDataSet.
		/// 
		/// </summary>
		public SkillEventDataSet m_skillEventDataSet;

		/// <summary>
		/// skillParamator.
		/// </summary>
		public SysUser.SkillParamator skillParamator;

		/// <summary>
		/// 発生させるID情報.
		/// m_attrTypeと同じIndex.
		/// </summary>
		public List<IdList> m_idList;

		/// <summary>
		/// IDとリスト数.
		/// </summary>
		public class IdList {
			/// <summary>
			/// イベントカードID.
			/// </summary>
			public int cardId;

			/// <summary>
			/// カードID.
			/// </summary>
			public int charId;

			/// <summary>
			/// シールID.
			/// </summary>
			public int bloomId;

		}
	}
}
