/*
 * Builds the link-skill pane. It looks up the skill's multipliers and up to six targets in either
 * the link table or the event table. It shows the multiplier for the scene's attribute as a
 * percentage bonus, sets the skill name and label colour, then fills each card slot from the
 * digest's id list or hides it. OnAwake stores the id list that setTextuer reads, so it must run
 * first. PlayAnime, Reposition and SetLocalPosition let the caller animate and place the pane
 * afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MCard;

public class DigestCLinkSkillPaneMain : MonoBehaviour
{
	//----------------------------------------
	//! @biref : onAwakeToInitialize
	//!
	//! @param skillParamator_
	//! @param idList
	//----------------------------------------
	public void OnAwake(SysUser.SkillParamator skillParamator_, List<DigestMain.IdList> idList)
	{

        // Kept in a field because setTextuer searches it once per target slot.
        m_idList = idList;

        // Both tables are loaded whatever the skill type, though only one is searched below.
        SkillLinkDataSet skillLinkDataSet = AppResourceManager.Load<SkillLinkDataSet>("ScriptableObject/Skill/SkillLink.asset", "DigestMain");
        SkillEventDataSet skillEventDataSet = AppResourceManager.Load<SkillEventDataSet>("ScriptableObject/Skill/SkillEvent.asset", "DigestMain");

        double comedy;
        double action;
        double serious;

        int target1;
        int target2;
        int target3;
        int target4;
        int target5;
        int target6;

        // Sections start at 0 because the event branch never sets them; 0 is what setTextuer's
        // normal path treats as "any section", and the event path ignores sections.
        int target1Section = 0;
        int target2Section = 0;
        int target3Section = 0;
        int target4Section = 0;
        int target5Section = 0;
        int target6Section = 0;

        switch (skillParamator_.linkSkillType)
        {
            case SysUser.LinkSkillType.Normal:
            // Any link type other than Event falls through to the normal link table.
            default:
                // Finds the entry whose mSkillLinkID equals skillLinkId, passing the list count,
                // an index accessor and the key selector to Sys.GetBinarySearch.
                SkillLinkData skillLinkData_= Sys.GetBinarySearch(skillParamator_.skillLinkId, skillLinkDataSet.skillLinkDataList.Count, (index) => skillLinkDataSet.skillLinkDataList[index], (obj) => { return obj.mSkillLinkID; });
                comedy = skillLinkData_.mComedy;
                action = skillLinkData_.mAction;
                serious = skillLinkData_.mSerious;

                target1 = skillLinkData_.mTartget1;
                target2 = skillLinkData_.mTartget2;
                target3 = skillLinkData_.mTartget3;
                target4 = skillLinkData_.mTartget4;
                target5 = skillLinkData_.mTartget5;
                target6 = skillLinkData_.mTartget6;

                target1Section = skillLinkData_.mTartget1Section;
                target2Section = skillLinkData_.mTartget2Section;
                target3Section = skillLinkData_.mTartget3Section;
                target4Section = skillLinkData_.mTartget4Section;
                target5Section = skillLinkData_.mTartget5Section;
                target6Section = skillLinkData_.mTartget6Section;
                break;

            case SysUser.LinkSkillType.Event:
                // Event entries are keyed by mSkillEventID but searched with the same skillLinkId;
                // they carry no per-target sections.
                SkillEventData skillEventData_ = Sys.GetBinarySearch(skillParamator_.skillLinkId, skillEventDataSet.skillEventDataList.Count, (index) => skillEventDataSet.skillEventDataList[index], (obj) => { return obj.mSkillEventID; });
                comedy = skillEventData_.mComedy;
                action = skillEventData_.mAction;
                serious = skillEventData_.mSerious;

                target1 = skillEventData_.mTartget1;
                target2 = skillEventData_.mTartget2;
                target3 = skillEventData_.mTartget3;
                target4 = skillEventData_.mTartget4;
                target5 = skillEventData_.mTartget5;
                target6 = skillEventData_.mTartget6;
                break;
        }

        string attrString = string.Empty;
        double attrValue = 0;
        string attrValueString = string.Empty;
        // Attribute 1, 2 or 3 picks comedy, action or serious. Any other value leaves the name
        // empty and the multiplier 0, which prints as "-100".
        switch (AppScene<AppSceneDigestMain>.Instance.Info.BasicInfo.attrType)
        {
            case 1:
                attrString = SysString.GetCommon(FixedStringAppStringCmn.ID.Comedy);
                attrValue = comedy;
                break;

            case 2:
                attrString = SysString.GetCommon(FixedStringAppStringCmn.ID.Action);
                attrValue = action;
                break;

            case 3:
                attrString = SysString.GetCommon(FixedStringAppStringCmn.ID.Serious);
                attrValue = serious;
                break;

            default:
                break;
        }
        // The multiplier becomes a bonus percent rounded to a whole number: 1.2 gives 120 - 100 =
        // "20", and 0.95 gives "-5".
        decimal temp = (decimal)attrValue;
        attrValueString = (temp * 100 - 100).ToString("0");

        m_labelSkillInfo.text = Sys.GetFixedString(m_labelSkillInfo, attrString, attrValueString);
        m_labelSkillName.text = SysString.GetD_LinkSkill(skillParamator_.skillLinkName_id);
        // The scene attribute is 1-based and the colour index 0-based, so attribute 2 selects
        // colour 1.
        m_uILabelColorContainerMaster.ApplyColorIndex = AppScene<AppSceneDigestMain>.Instance.masterDigestAttribute - 1;

        // A target of 0 or less marks an empty slot, which is hidden; each of the six slots
        // follows the same rule.
        if (target1 > 0)
        {
            setTextuer(target1, target1Section, m_card01, skillParamator_.linkSkillType);
        }
        else
        {
            m_card01.SetActive();
        }

        if (target2 > 0)
        {
            setTextuer(target2, target2Section, m_card02, skillParamator_.linkSkillType);
        }
        else
        {
            m_card02.SetActive();
        }

        if (target3 > 0)
        {
            setTextuer(target3, target3Section, m_card03, skillParamator_.linkSkillType);
        }
        else
        {
            m_card03.SetActive();
        }

        if (target4 > 0)
        {
            setTextuer(target4, target4Section, m_card04, skillParamator_.linkSkillType);
        }
        else
        {
            m_card04.SetActive();
        }

        if (target5 > 0)
        {
            setTextuer(target5, target5Section, m_card05, skillParamator_.linkSkillType);
        }
        else
        {
            m_card05.SetActive();
        }

        if (target6 > 0)
        {
            setTextuer(target6, target6Section, m_card06, skillParamator_.linkSkillType);
        }
        else
        {
            m_card06.SetActive();
        }
	}

    public void PlayAnime(string animeName_)
    {
        m_linkSkillAnimator.Play(animeName_);
    }

    /// <summary>
    /// Re-lays out the grid's children, for example after OnAwake has hidden unused card slots.
    /// </summary>
    public void Reposition()
    {
        m_uIGrid.Reposition();
    }

    /// <summary>
    /// Moves only the vertical local position and keeps x and z.
    /// </summary>
    public void SetLocalPosition(float y_)
    {
        transform.localPosition = new Vector3(transform.localPosition.x, y_, transform.localPosition.z);
    }

    //! @brief : CardTexture
    [System.Serializable]
    public class CardTexture
    {
        [SerializeField] public UITexture m_imgCard;
        /// <summary>
        /// Takes no flag and always deactivates the image's parent object, hiding the whole card
        /// slot.
        /// </summary>
        public void SetActive()
        {
            m_imgCard.gameObject.transform.parent.gameObject.SetActive(false);
        }

        public void SetTexture(Texture texture_)
        {
            m_imgCard.mainTexture = texture_;
        }
    }

    [SerializeField] UnityEngine.Animator m_linkSkillAnimator;
    [SerializeField] private CardTexture m_card01;
    [SerializeField] private CardTexture m_card02;
    [SerializeField] private CardTexture m_card03;
    [SerializeField] private CardTexture m_card04;
    [SerializeField] private CardTexture m_card05;
    [SerializeField] private CardTexture m_card06;
    [SerializeField] private UIGrid m_uIGrid;
    [SerializeField] private UILabel m_labelSkillName;
    [SerializeField] private UILabel m_labelSkillInfo;
    [SerializeField] private PrideRia.UILabelColorContainerMaster m_uILabelColorContainerMaster;
    /// <summary>
    /// Participant entries set by OnAwake; each one supplies cardId, charId and bloomId for
    /// matching.
    /// </summary>
    private List<DigestMain.IdList> m_idList;

    /// <summary>
    /// Walks m_idList in order and the first match wins. For Event skills the target is matched
    /// against bloomId with no section check. Otherwise it is matched against charId, and the
    /// card's master section must equal targetSection unless that is 0. Example: target 5, section
    /// 2 takes the first entry with charId 5 whose card has section_id 2. With no match the slot
    /// keeps its current texture and stays visible.
    /// </summary>
    private void setTextuer(int target, int targetSection, CardTexture cardTexture_, SysUser.LinkSkillType type)
    {
        for (int i = 0, n = m_idList.Count; i < n; i++)
        {
            int cardId = m_idList[i].cardId;
            if (type == SysUser.LinkSkillType.Event)
            {
                int bloomId = m_idList[i].bloomId;
                if (target == bloomId)
                {
                    cardTexture_.SetTexture(AppResourceManager.Load<Texture>(SysPath.GetCardIcon(cardId), "DigestMain"));
                    break;
                }
            }
            else
            {
                int charId = m_idList[i].charId;
                if (target == charId)
                {
                    // The master record is fetched only for entries whose character matches, to
                    // read its section.
                    MCardObject cardObject_ = SysMaster.GetCardObject(cardId);
                    if (targetSection == 0 || targetSection == cardObject_.section_id)
                    {
                        cardTexture_.SetTexture(AppResourceManager.Load<Texture>(SysPath.GetCardIcon(cardId), "DigestMain"));
                        break;
                    }
                }
            }
        }
    }
} // DigestCLinkSkillPaneMain
