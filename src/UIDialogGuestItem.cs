/*
 * Fills a card information panel for a friend, a guest or a camp member from a GuestItemInfo. Init
 * sets the name and total, shows only the attribute counter that matches the card, and turns on
 * only the matching guest-type marker. It then branches. A camp member gets cleared title
 * textures, a hidden friend point box, the camp appear rate and the camp skill label. Any other
 * type gets title textures, friend points, a hidden camp box and the normal skill label. Each
 * nested Ctrl class is a serialized group of scene references that switches its own objects on and
 * off.
 */
using System;
using PrideRia;
using Comm;
using Comm.Core.Api;
using UnityEngine;
/// <summary>
/// カードの情報モーダルです.
/// </summary>
public class UIDialogGuestItem : MonoBehaviour {

    private const string prefabPath = "Prefab/UI/CardIcon/CardIcon";

    /// <summary>
    /// アイコンをぶら下げるリンクです（external参照）
    /// </summary>
    [Header( "アイコンをぶら下げるリンク" )]
    public GameObject linkIcon;

    private UICardIcon m_uicardIcon;
    [SerializeField] UILabel m_labelName;
    [SerializeField] UILabel m_labelTotalNum;
    [SerializeField] CtrlTitle m_ctrlTitle;
    [SerializeField] CtrlFriendPt m_ctrlFriendPt;
    [SerializeField] CtrlAttrType m_ctrlAttrType;
    [SerializeField] CtrlGuestType m_ctrlGuestType;
    [SerializeField] CtrlSkill m_ctrlSkill;
    [SerializeField] CtrlCampInfo m_ctrlCampInfo;
    [SerializeField] UISprite m_base;

    /// <summary>
    /// Data supplied by the caller; only the non-camp branch of Init reads numFriendPt, titleId1
    /// and titleId2.
    /// </summary>
    public class GuestItemInfo
    {
        public Sys.DigestGuestType guestType;
        public Sys.AttrType attrType;
        public string labelnName;
        public int numTotal;
        public int numAc;
        public int numCo;
        public int numSr;
        public string labelSkill;
        public string labelSkillInfo;
        public string labelSkillLevel;
        /// <summary>
        /// A null value displays as "--" in red; otherwise the number displays in white.
        /// </summary>
        public int? numFriendPt;
        public bool season; // 元キャラだったら赤
        public int titleId1; // カードのタイトル
        public int? titleId2; // 共鳴つかったあとのカードタイトル
    }


    /// <summary>
    /// digestType matters only for camp members, where a value of 3 turns on the camp info filter;
    /// tagName is used only to load title textures.
    /// </summary>
    public void Init(GuestItemInfo data, int digestType, string tagName)
    {

        m_labelName.text = data.labelnName;
        m_labelTotalNum.text = data.numTotal.ToString();
        // Only the counter for data.attrType gets a value; all three counts are still passed so
        // the switch can choose one of them.
        m_ctrlAttrType.Set(data.attrType, data.numAc, data.numCo, data.numSr, data.season);
        m_ctrlGuestType.Set(data.guestType);
        if (data.guestType == Sys.DigestGuestType.CampMember)
        {
            // Read from the shared data store on every call rather than from data, and shown in
            // place of friend points.
            int campProbability = ApiCommManager.Instance.DataStoreReader.InfoLow.body.performance.add_training_card_appear;
            // Clearing both title textures keeps a reused panel from showing the titles of the
            // card it displayed before.
            m_ctrlTitle.Reset();
            m_ctrlFriendPt.SetActive(false);
            // When digestType is 3, true is passed and the filter object over the camp info
            // becomes visible.
            m_ctrlCampInfo.Set(campProbability, digestType == 3);
            m_ctrlSkill.SetCamp(data.labelSkill, data.labelSkillLevel, data.labelSkillInfo);
            m_base.spriteName = "Plate01_01";
        }
        else
        {
            m_ctrlTitle.Set(data.titleId1, data.titleId2, tagName);
            m_ctrlFriendPt.Set(data.numFriendPt);
            // Called with no arguments, so the probability is null and the camp info box is
            // hidden.
            m_ctrlCampInfo.Set();
            m_ctrlSkill.Set(data.labelSkill, data.labelSkillLevel, data.labelSkillInfo);
            m_base.spriteName = "Plate01";
        }

    }
    [Serializable]
    public class CtrlFriendPt
    {
        [SerializeField] GameObject m_gameobject;
        [SerializeField] UILabel m_label;
        [SerializeField] PrideRia.UILabelColorContainer m_colorContainer;
        public void SetActive(bool enable)
        {
            m_gameobject.SetActive(enable);
        }
        /// <summary>
        /// This always activates the box, which reverses the SetActive(false) left by an earlier
        /// camp member display. For example, 120 displays "120" in white.
        /// </summary>
        public void Set(int? numFriendPt)
        {
            m_gameobject.SetActive(true);
            m_label.text = (numFriendPt != null) ? numFriendPt.ToString() : "--";
            m_colorContainer.ApplyColorIndex = (numFriendPt != null) ? (int)UIColor.Type.White : (int)UIColor.Type.Red;
        }
    }


    [Serializable]
    public class CtrlTitle
    {
        [SerializeField] UITexture m_textureTitle;
        [SerializeField] UITexture m_textureTitle2;

        public void Reset()
        {
            m_textureTitle.mainTexture = null;
            m_textureTitle2.mainTexture = null;
        }
        /// <summary>
        /// A null titleIdSub clears the second texture, so a title from an earlier card does not
        /// remain.
        /// </summary>
        public void Set(int titleId, int? titleIdSub, string tagName)
        {
            m_textureTitle.mainTexture = AppResourceManager.Load<Texture>(SysPath.GetTitle(titleId), tagName);

            if (titleIdSub != null)
            {
                m_textureTitle2.mainTexture = AppResourceManager.Load<Texture>(SysPath.GetTitle(titleIdSub.Value), tagName);
            }
            else
            {
                m_textureTitle2.mainTexture = null;
            }
        }
    }



    [Serializable]
    public class CtrlSkill
    {
        [SerializeField] UILabel m_labelSSkill;
        [SerializeField] UILabel m_labelSkillLevelInfo;
        [SerializeField] UILabel m_labelSkillInfo;
        [SerializeField] UILabel m_labelSkillInfoCamp;
        /// <summary>
        /// Shows the normal info label and hides the camp one; SetCamp below does the reverse, so
        /// exactly one info label stays visible.
        /// </summary>
        public void Set(string labelSkill_, string labelSkillLevel_, string labelSkillInfo_)
        {
            m_labelSkillInfo.gameObject.SetActive(true);
            m_labelSkillInfoCamp.gameObject.SetActive(false);
            m_labelSSkill.text = labelSkill_;
            m_labelSkillLevelInfo.text = labelSkillLevel_;
            m_labelSkillInfo.text = labelSkillInfo_;
        }
        public void SetCamp(string labelSkill_, string labelSkillLevel_, string labelSkillInfo_)
        {
            m_labelSkillInfo.gameObject.SetActive(false);
            m_labelSkillInfoCamp.gameObject.SetActive(true);
            m_labelSSkill.text = labelSkill_;
            m_labelSkillLevelInfo.text = labelSkillLevel_;
            // The camp text goes through Sys.GetFixedString with the camp label, unlike the plain
            // assignment in Set.
            m_labelSkillInfoCamp.text = Sys.GetFixedString(m_labelSkillInfoCamp, labelSkillInfo_ );
        }
    }

    [Serializable]
    public class CtrlAttrType
    {
        [SerializeField] CtrlAttr m_ctrlAttrTypeCo;
        [SerializeField] CtrlAttr m_ctrlAttrTypeAc;
        [SerializeField] CtrlAttr m_ctrlAttrTypeSr;
        
        [Serializable]
        public class CtrlAttr
        {
            [SerializeField] GameObject m_gameobject;
            [SerializeField] UILabel m_labelNum;
            [SerializeField] PrideRia.UILabelColorContainer m_labelCoColorContainer;

            public void SetActive(bool enable)
            {
                m_gameobject.SetActive(enable);
            }
            /// <summary>
            /// When season is true, the count is drawn in red; otherwise it is drawn in white.
            /// </summary>
            public void SetLabel(int attrNum, bool season)
            {
                m_labelNum.text = attrNum.ToString();
                m_labelCoColorContainer.ApplyColorIndex = season ? (int)UIColor.Type.Red : (int)UIColor.Type.White;
            }

        }

        /// <summary>
        /// All three flags start false, so a type other than Comedy, Action or Serious hides every
        /// counter and sets no label. For example, Action with attrAc 5 writes "5" to the Ac
        /// counter and hides the other two counters.
        /// </summary>
        public void Set( Sys.AttrType type, int attrAc, int attrCo, int attrSr, bool season)
        {
            bool isEnableCo = false;
            bool isEnableAc = false;
            bool isEnableSr = false;
            switch (type)
            {
                case Sys.AttrType.Comedy:
                    isEnableCo = true;
                    m_ctrlAttrTypeCo.SetLabel(attrCo, season);
                break;
                case Sys.AttrType.Action:
                    isEnableAc = true;
                    m_ctrlAttrTypeAc.SetLabel(attrAc, season);
                break;
                case Sys.AttrType.Serious:
                    isEnableSr = true;
                    m_ctrlAttrTypeSr.SetLabel(attrSr, season);
                break;
            }

            m_ctrlAttrTypeCo.SetActive(isEnableCo);
            m_ctrlAttrTypeAc.SetActive(isEnableAc);
            m_ctrlAttrTypeSr.SetActive(isEnableSr);
        }
    }

    [Serializable]
    public class CtrlGuestType
    {
        [SerializeField] GameObject m_ctrlGuest;
        [SerializeField] GameObject m_ctrlFriend;
        [SerializeField] GameObject m_ctrlCampPartner;
        /// <summary>
        /// Uses the same pattern as the attribute counters: at most one marker is shown, and any
        /// other type hides all three.
        /// </summary>
        public void Set(Sys.DigestGuestType type)
        {
            bool guestisenable = false;
            bool friendisenable = false;
            bool campisenable = false;

            switch (type)
            {
                case Sys.DigestGuestType.Friend:
                friendisenable = true;
                break;
                case Sys.DigestGuestType.Guest:
                guestisenable = true;
                break;
                case Sys.DigestGuestType.CampMember:
                campisenable = true;
                break;
            }

            m_ctrlGuest.SetActive(guestisenable);
            m_ctrlFriend.SetActive(friendisenable);
            m_ctrlCampPartner.SetActive(campisenable);
        }
    }

    [Serializable]
    public class CtrlCampInfo
    {
        [SerializeField] GameObject m_ctrlCampInfo;
        [SerializeField] GameObject m_filter;
        [SerializeField] UILabel m_labelLabelSCampInfo;
        /// <summary>
        /// With a probability, the box is shown with formatted text and the filter follows
        /// emergencyOpenFlag. Without one, only the box is hidden, and the filter keeps its last
        /// state.
        /// </summary>
        public void Set(int? probability_ = null, bool emergencyOpenFlag = false)
        {
            if (probability_ != null)
            {
                m_ctrlCampInfo.SetActive(true);
                m_labelLabelSCampInfo.text = Sys.GetFixedString(m_labelLabelSCampInfo, probability_);
                m_filter.SetActive(emergencyOpenFlag);
            }
            else
            {
                m_ctrlCampInfo.SetActive(false);
            }
        }
    }
}
