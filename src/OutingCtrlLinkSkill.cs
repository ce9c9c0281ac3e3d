/*
 * Builds and plays the link skill display for an outing. OnInit creates one title and one panel
 * per skill, initialising each panel in turn and spacing up to three of them vertically. OnStart
 * then plays title and panels in with a short stagger, holds them and plays them out. OnInit must
 * finish before OnStart, because OnStart reads the list and panels it sets up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OutingCtrlLinkSkill : MonoBehaviour
{
    [Header("リンクスキルタイトル")]
    private OutingCtrlLinkSkillTitle m_linkSkillTitle;

    [Header("リンクスキルパネルリスト")]
    private List<OutingCtrlLinkSkillPanel> m_linkSkillPanelList;

    /// <summary>
    /// Skill data saved by OnInit; OnStart chooses its sequence from this array's length.
    /// </summary>
    private OutingCtrlLinkSkillPanel.InnerOutingLinkSkill[] m_innerOutingLinkSkillList;

    /// <summary>
    /// Set by OnStart to an action that turns the current panels and title off at once.
    /// </summary>
    private System.Action m_linkSkillOffAction;

    /// <summary>
    /// An empty array creates nothing. Each panel's own OnInit is awaited before Reposition and
    /// before the next panel is created, so panels are built one at a time.
    /// </summary>
    public IEnumerator OnInit(
        OutingCtrlLinkSkillPanel.InnerOutingLinkSkill[] innerOutingLinkSkill_,
        GameObject linkSkillPanelParent_)
    {
        m_innerOutingLinkSkillList = innerOutingLinkSkill_;
        int linkSkillLength = innerOutingLinkSkill_.Length;

        if (linkSkillLength > 0)
        {
            // リンクスキルタイトルの生成
            GameObject _linkSkillTitle = AppUIManager.CreateInstancePanel
                ("Prefab/UI/OutingMain/OutingMain_LinkSkill_Title.prefab", Constant.AppScene.OutingMain);
            m_linkSkillTitle = _linkSkillTitle.GetComponent<OutingCtrlLinkSkillTitle>();

            // リンクスキルパネルの生成
            m_linkSkillPanelList = new List<OutingCtrlLinkSkillPanel>();

            for (int index = 0; index < linkSkillLength; index++)
            {
                GameObject linkSkillPanel = AppUIManager.CreateInstancePanel
                    ("Prefab/UI/OutingMain/OutingMain_LinkSkill_Panel.prefab", Constant.AppScene.OutingMain);
                AppUIManager.CreateInstance(linkSkillPanel, linkSkillPanelParent_, Constant.AppScene.OutingMain);
                // Names run "linkSkillPanel_00", "linkSkillPanel_01" and so on, with 0 prefixed to
                // the index.
                linkSkillPanel.name = "linkSkillPanel_0" + index;
                OutingCtrlLinkSkillPanel linkSkillPanelCs = linkSkillPanel.GetComponent<OutingCtrlLinkSkillPanel>();
                m_linkSkillPanelList.Add(linkSkillPanelCs);
                yield return StartCoroutine(linkSkillPanelCs.OnInit(innerOutingLinkSkill_[index]));
                linkSkillPanelCs.Reposition();
            }

            // Later blocks overwrite earlier ones: one panel sits at 0, two at 100 and -100, and
            // three at 150, 0 and -150. Panels beyond the third keep their Reposition placement.
            if (linkSkillLength >= 1)
            {
                m_linkSkillPanelList[0].SetLocalPosition(0.0f);
            }
            if (linkSkillLength >= 2)
            {
                m_linkSkillPanelList[0].SetLocalPosition(100.0f);
                m_linkSkillPanelList[1].SetLocalPosition(-100.0f);
            }
            if (linkSkillLength >= 3)
            {
                m_linkSkillPanelList[0].SetLocalPosition(150.0f);
                m_linkSkillPanelList[1].SetLocalPosition(0.0f);
                m_linkSkillPanelList[2].SetLocalPosition(-150.0f);
            }
        }
    }

    /// <summary>
    /// Handles only counts of 1 to 3; any other count ends without showing anything. Each extra
    /// panel enters 0.16 s after the previous one, all hold for 1.5 s plus 0.16 s, then play out
    /// together. For three skills that is 0.16 + 0.16 + 1.5 + 0.16 = 1.98 s.
    /// </summary>
    public IEnumerator OnStart()
    {
        int skillCount = m_innerOutingLinkSkillList.Length;
        switch (skillCount)
        {
            // リンクスキルが 1 の時
            case 1:

                m_linkSkillOffAction = () =>
                {
                    m_linkSkillPanelList[0].Off();
                    m_linkSkillTitle.Off(null);
                };

                m_linkSkillPanelList[0].In();
                m_linkSkillTitle.In(null);
                yield return new WaitForSeconds(1.5f); //<= リンクスキルはこれだけだよ演出扱い
                yield return new WaitForSeconds(0.16f);
                m_linkSkillPanelList[0].Out();
                m_linkSkillTitle.Out(null);
                yield break;

            // リンクスキルが 2 の時
            case 2:

                m_linkSkillOffAction = () =>
                {
                    m_linkSkillPanelList[0].Off();
                    m_linkSkillPanelList[1].Off();
                    m_linkSkillTitle.Off(null);
                };

                m_linkSkillPanelList[0].In();
                m_linkSkillTitle.In(null);
                yield return new WaitForSeconds(0.16f);
                m_linkSkillPanelList[1].In();
                yield return new WaitForSeconds(1.5f);
                yield return new WaitForSeconds(0.16f);
                m_linkSkillPanelList[0].Out();
                m_linkSkillPanelList[1].Out();
                m_linkSkillTitle.Out(null);
                yield break;

            // リンクスキルが 3 の時
            case 3:

                m_linkSkillOffAction = () =>
                {
                    m_linkSkillPanelList[0].Off();
                    m_linkSkillPanelList[1].Off();
                    m_linkSkillPanelList[2].Off();
                    m_linkSkillTitle.Off(null);
                };

                m_linkSkillPanelList[0].In();
                m_linkSkillTitle.In(null);
                yield return new WaitForSeconds(0.16f);
                m_linkSkillPanelList[1].In();
                yield return new WaitForSeconds(0.16f);
                m_linkSkillPanelList[2].In();
                yield return new WaitForSeconds(1.5f);
                yield return new WaitForSeconds(0.16f);
                m_linkSkillPanelList[0].Out();
                m_linkSkillPanelList[1].Out();
                m_linkSkillPanelList[2].Out();
                m_linkSkillTitle.Out(null);
                yield break;
        }
    }
}
