/*
 * Drives the outing-skill detail panel. OnInit receives an InnerOutingLinkSkill, looks up the
 * skill record in either the link or the event data set according to linkSkillType, and writes the
 * skill name, the attribute bonus text and the label colour. It then fills up to six card icon
 * slots from idList, or hides each unused slot. OnInit must run before setTextuer, because
 * setTextuer reads the stored data. In, Out, Off, Reposition and SetLocalPosition are separate
 * display controls that do not depend on that data.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Master;

/// <summary>
/// おでかけスキル準備
/// </summary>
public class OutingCtrlLinkSkillPanel : MonoBehaviour
{
    //	=============================================================================
    //	内部クラス
    //	=============================================================================

    /// <summary>
    /// おでかけスキル用クラス
    /// </summary>
    public class InnerOutingLinkSkill
    {
        /// <summary>
        /// Value 1 selects comedy, 2 action and 3 serious in OnInit. It also gives the label colour
        /// index as attrType - 1, so 3 becomes index 2.
        /// </summary>
        public int attrType; // 属性

        public SkillLinkDataSet skillLinkDataSet;   // リンクスキル
        public SkillEventDataSet skillEventDataSet; // イベントスキル

        /// <summary>
        /// linkSkillType chooses which data set OnInit searches. skillLinkId is the search key for
        /// both data sets, and skillLinkName_id gives the displayed name.
        /// </summary>
        public SysUser.SkillParamator skillParamator;

        //　詳細のアイコンに使うカードのId
        public List<IdList> idList;

        /// <summary>
        /// setTextuer compares a target against charId for link skills and against bloomId for
        /// event skills. cardId is the card whose icon is loaded.
        /// </summary>
        public class IdList
        {
            public int cardId;
            public int charId;
            public int bloomId;
        }
    }

    //	=============================================================================
    //	フィールド
    //	=============================================================================

    //　詳細のアイコン
    [System.Serializable]
    public class CardTexture
    {
        [SerializeField] public UITexture m_imgCard;    //	カードのテクスチャ
        /// <summary>
        /// Deactivates the parent of the texture object, which hides the whole slot. OnInit calls
        /// it for every target that is 0 or less.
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

    /// <summary>
    /// Slots 01 to 06 are paired in order with targets 1 to 6 of the skill record.
    /// </summary>
    [SerializeField] private CardTexture m_card01;  // カード表示
    [SerializeField] private CardTexture m_card02;  // カード表示
    [SerializeField] private CardTexture m_card03;  // カード表示
    [SerializeField] private CardTexture m_card04;  // カード表示
    [SerializeField] private CardTexture m_card05;  // カード表示
    [SerializeField] private CardTexture m_card06;  // カード表示

    [SerializeField] private UIGrid m_uiGrid;   //　カード一覧のグリッド
    [SerializeField] private UILabel m_labelSkillName;  // おでかけスキル名
    [SerializeField] private UILabel m_labelSkillInfo;  // おでかけスキル詳細
    [SerializeField] private UILabelColorContainerMaster m_uILabelColorContainerMaster; //　ラベル用色管理クラス

    [Header("Panel")]

    [SerializeField] private OutingMainAnimatorObject m_linkSkillPanel;                // メインインスタンスロード、アクティブ切り替え、演出
    /// <summary>
    /// Set by OnInit and read later by setTextuer, which would fail on null if called before
    /// OnInit.
    /// </summary>
    private InnerOutingLinkSkill m_innerOutingLinkSkill; //　おでかけスキル用データ

    //	=============================================================================
    //	内部でしか使わないメソッド
    //	=============================================================================

    /// <summary>
    /// おでかけ準備
    /// </summary>
    public IEnumerator OnInit(InnerOutingLinkSkill innerOutingLinkSkill_)
    {
        m_innerOutingLinkSkill = innerOutingLinkSkill_;

        // Multipliers stay 0.0 and targets stay 0 unless the lookup below fills them. A target of
        // 0 hides its slot.
        double mComedy_ = 0.0;
        double mAction_ = 0.0;
        double mSerious_ = 0.0;

        int tartget1 = 0;
        int tartget2 = 0;
        int tartget3 = 0;
        int tartget4 = 0;
        int tartget5 = 0;
        int tartget6 = 0;

        // Only the Normal branch fills these. On the Event path they stay 0, and setTextuer does
        // not read the section for event skills.
        int tartget1Section = 0;
        int tartget2Section = 0;
        int tartget3Section = 0;
        int tartget4Section = 0;
        int tartget5Section = 0;
        int tartget6Section = 0;

        // Any type other than Event takes the Normal branch.
        switch (m_innerOutingLinkSkill.skillParamator.linkSkillType)
        {
            case SysUser.LinkSkillType.Normal:
            default:
                {
                    long skillLinkNumber = m_innerOutingLinkSkill.skillParamator.skillLinkId;
                    int size = m_innerOutingLinkSkill.skillLinkDataSet.skillLinkDataList.Count;

                    // Finds the SkillLinkData whose mSkillLinkID equals skillLinkId. The search
                    // gets the list size, an accessor by index and a selector for the key.
                    SkillLinkData data = Sys.GetBinarySearch<SkillLinkData>(
                        skillLinkNumber,
                        size,
                        index => m_innerOutingLinkSkill.skillLinkDataSet.skillLinkDataList[index],
                        obj => obj.mSkillLinkID);

                    //Attr_type Percentage
                    mComedy_ = data.mComedy;
                    mAction_ = data.mAction;
                    mSerious_ = data.mSerious;

                    tartget1 = data.mTartget1;
                    tartget2 = data.mTartget2;
                    tartget3 = data.mTartget3;
                    tartget4 = data.mTartget4;
                    tartget5 = data.mTartget5;
                    tartget6 = data.mTartget6;

                    tartget1Section = data.mTartget1Section;
                    tartget2Section = data.mTartget2Section;
                    tartget3Section = data.mTartget3Section;
                    tartget4Section = data.mTartget4Section;
                    tartget5Section = data.mTartget5Section;
                    tartget6Section = data.mTartget6Section;
                }
                break;

            case SysUser.LinkSkillType.Event:
                {
                    long skillEventNumber = m_innerOutingLinkSkill.skillParamator.skillLinkId;
                    int size = m_innerOutingLinkSkill.skillEventDataSet.skillEventDataList.Count;

                    // Same lookup as the Normal branch, but keyed on mSkillEventID in the event
                    // list.
                    SkillEventData data = Sys.GetBinarySearch<SkillEventData>(
                        skillEventNumber,
                        size,
                        index => m_innerOutingLinkSkill.skillEventDataSet.skillEventDataList[index],
                        obj => obj.mSkillEventID);

                    mComedy_ = data.mComedy;
                    mAction_ = data.mAction;
                    mSerious_ = data.mSerious;
                    tartget1 = data.mTartget1;
                    tartget2 = data.mTartget2;
                    tartget3 = data.mTartget3;
                    tartget4 = data.mTartget4;
                    tartget5 = data.mTartget5;
                    tartget6 = data.mTartget6;
                }
                break;
        }

        string attrName = string.Empty;
        double percentage = 0.0;
        string percentageText = string.Empty;

        // Any attrType outside 1 to 3 leaves attrName empty and percentage at 0.0.
        switch (m_innerOutingLinkSkill.attrType)
        {
            case 1:
                attrName = SysString.GetCommon(FixedStringAppStringCmn.ID.Comedy);
                percentage = mComedy_;
                break;
            case 2:
                attrName = SysString.GetCommon(FixedStringAppStringCmn.ID.Action);
                percentage = mAction_;
                break;
            case 3:
                attrName = SysString.GetCommon(FixedStringAppStringCmn.ID.Serious);
                percentage = mSerious_;
                break;
            default:
                break;
        }

        // The stored value is a multiplier. For 1.25 the result is 125 - 100 = 25, and format "0"
        // gives the text "25".
        decimal per = (decimal)percentage;

        percentageText = ((per * 100) - 100).ToString("0");

        m_labelSkillInfo.text = Sys.GetFixedString(m_labelSkillInfo,
            attrName,
            percentageText);

        // The name comes from skillLinkName_id, not from the searched record.
        m_labelSkillName.text = SysString.GetD_LinkSkill(m_innerOutingLinkSkill.skillParamator.skillLinkName_id);

        // Maps attrType 1 to 3 onto colour indexes 0 to 2.
        m_uILabelColorContainerMaster.ApplyColorIndex = m_innerOutingLinkSkill.attrType - 1;

        // ターゲット01
        if (tartget1 > 0)
        {
            //　書き込み
            setTextuer(tartget1, tartget1Section, m_card01, m_innerOutingLinkSkill.skillParamator.linkSkillType);
        }
        else
        {
            // Same pattern for all six targets: a positive ID loads an icon, and anything else
            // hides the slot.
            m_card01.SetActive();
        }

        // ターゲット02
        if (tartget2 > 0)
        {
            //　書き込み
            setTextuer(tartget2, tartget2Section, m_card02, m_innerOutingLinkSkill.skillParamator.linkSkillType);
        }
        else
        {
            m_card02.SetActive();
        }

        // ターゲット03
        if (tartget3 > 0)
        {
            //　書き込み
            setTextuer(tartget3, tartget3Section, m_card03, m_innerOutingLinkSkill.skillParamator.linkSkillType);
        }
        else
        {
            m_card03.SetActive();
        }

        // ターゲット04
        if (tartget4 > 0)
        {
            //　書き込み
            setTextuer(tartget4, tartget4Section, m_card04, m_innerOutingLinkSkill.skillParamator.linkSkillType);
        }
        else
        {
            m_card04.SetActive();
        }

        // ターゲット05
        if (tartget5 > 0)
        {
            //　書き込み
            setTextuer(tartget5, tartget5Section, m_card05, m_innerOutingLinkSkill.skillParamator.linkSkillType);
        }
        else
        {
            m_card05.SetActive();
        }

        // ターゲット06
        if (tartget6 > 0)
        {
            //　書き込み
            setTextuer(tartget6, tartget6Section, m_card06, m_innerOutingLinkSkill.skillParamator.linkSkillType);
        }
        else
        {
            m_card06.SetActive();
        }

        // Yields once, so a caller running this as a coroutine finishes after one step.
        yield return true;
    }

    /// <summary>
    /// テクスチャーをセット
    /// </summary>
    private void setTextuer(int target, int targetSection, CardTexture cardTexture_, SysUser.LinkSkillType type)
    {
        // Scans idList in order and stops at the first entry that matches. If nothing matches, the
        // slot keeps its current texture.
        int size = m_innerOutingLinkSkill.idList.Count;

        for (int i = 0; i < size; i++)
        {
            int singleId = m_innerOutingLinkSkill.idList[i].cardId;

            // Event skills match on bloomId alone and load the icon with "EtudeMain".
            if (SysUser.LinkSkillType.Event == type)
            {
                int bloomId = m_innerOutingLinkSkill.idList[i].bloomId;

                if (target == bloomId)
                {
                    cardTexture_.SetTexture(AppResourceManager.Load<Texture>(SysPath.GetCardIcon(singleId), "EtudeMain"));
                    break;
                }
            }
            else
            {
                int charaId = m_innerOutingLinkSkill.idList[i].charId;

                // A charId match counts only if targetSection is 0 or equals the card's
                // section_id. For example, section 2 accepts a card whose section_id is 2. On
                // success the icon loads with "DigestMain".
                if (target == charaId)
                {
                    // キャラ
                    MCard.MCardObject mcardObject = SysMaster.GetCardObject(singleId);

                    // こっちのカードに属するキャラ または　シークレットカードならば
                    if (targetSection == 0 || targetSection == mcardObject.section_id)
                    {
                        cardTexture_.SetTexture(AppResourceManager.Load<Texture>(SysPath.GetCardIcon(singleId), "DigestMain"));
                        break;
                    }
                }
            }
        }
    }
    //	=============================================================================
    //	外部から呼んでも良いメソッド
    //	=============================================================================

    /// <summary>
    /// パネルイン
    /// </summary>
    public void In()
    {
        // Passes no finish callback, unlike the title's controls.
        m_linkSkillPanel.In(null, true);
    }

    /// <summary>
    /// パネルOut
    /// </summary>
    public void Out()
    {
        m_linkSkillPanel.Out(null, true);
    }

    /// <summary>
    /// パネルOff
    /// </summary>
    public void Off()
    {
        m_linkSkillPanel.Off(null, true);
    }

    /// <summary>
    /// カード一覧グリッドの再配置
    /// </summary>
    public void Reposition()
    {
        m_uiGrid.Reposition();
    }

    /// <summary>
    /// 位置を調整
    /// </summary>
    public void SetLocalPosition(float y_)
    {
        // Changes only the y coordinate and keeps x and z as they are.
        transform.localPosition = new Vector3(transform.localPosition.x, y_, transform.localPosition.z);
    }
}
