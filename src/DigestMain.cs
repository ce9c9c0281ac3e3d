/*
 * Builds the digest screen step by step as a coroutine and then exposes the spawned pieces to its
 * caller. OnInit creates the character portraits, names, SD models, info, treasure, score, mask,
 * result and link-skill objects under three anchors. Every object is created with the tag
 * "DigestMain". It yields true between groups, so the work spreads over several frames. The public
 * getters return null until OnInit reaches the step that assigns them. SkillCutIn then plays the
 * link-skill title and up to three panel cut-ins on a timed chain, and sets SkillEndFlag when the
 * title's exit animation finishes. The skip button only sets SkipFlag, which the caller reads and
 * may reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MCard;
using UnityEngine;

public class DigestMain : MonoBehaviour
{
    /// <summary>
    /// The three parents for spawned UI: top, center and bottom. Every UI prefab in OnInit goes
    /// under one of them, except the treasure and score prefabs, which go under their own link
    /// slots.
    /// </summary>
    [System.Serializable]
    public class Anchor
    {
        [SerializeField]
        public GameObject m_anchorT;
        [SerializeField]
        public GameObject m_anchorC;
        [SerializeField]
        public GameObject m_anchorB;
    }

    /// <summary>
    /// Three parent slots; OnInit places one Digest_GetScore prefab in each and keeps its
    /// DigestGetScoreMain in the matching DigestGetScore0N field.
    /// </summary>
    [System.Serializable]
    public class ScoreLink
    {
        [SerializeField]
        public GameObject m_scoreLink01;
        [SerializeField]
        public GameObject m_scoreLink02;
        [SerializeField]
        public GameObject m_scoreLink03;
    }

    /// <summary>
    /// Two parent slots, each given one Digest_Treasure instance by OnInit; callers reach those
    /// instances only through these parents.
    /// </summary>
    [System.Serializable]
    public class TreasureLink
    {
        [SerializeField]
        public GameObject m_treasureLink01;
        [SerializeField]
        public GameObject m_treasureLink02;
    }

    [SerializeField]
    private Anchor m_anchor;

    [SerializeField]
    private ScoreLink m_scoreLink;

    [SerializeField]
    private TreasureLink m_treasureLink;

    /// <summary>
    /// OnInit adds a click handler to this button that sets m_skipFlag; the flag is never cleared
    /// inside this class.
    /// </summary>
    [SerializeField]
    private GameObject m_btnSkip;

    //スキップボタン
    public GameObject BtnSkip
    {
        get { return m_btnSkip; }
    }

    //トレジャー
    public GameObject TreasureLink01
    {
        get { return m_treasureLink.m_treasureLink01; }
    }

    public GameObject TreasureLink02
    {
        get { return m_treasureLink.m_treasureLink02; }
    }

    /// <summary>
    /// Assigned near the end of OnInit's shared section, after the character blocks; null before
    /// that point.
    /// </summary>
    private DigestGetScoreMain m_digestGetScore01;
    private DigestGetScoreMain m_digestGetScore02;
    private DigestGetScoreMain m_digestGetScore03;

    public DigestGetScoreMain DigestGetScore01
    {
        get { return m_digestGetScore01; }
    }

    public DigestGetScoreMain DigestGetScore02
    {
        get { return m_digestGetScore02; }
    }

    public DigestGetScoreMain DigestGetScore03
    {
        get { return m_digestGetScore03; }
    }

    /// <summary>
    /// Top and bottom mask objects, created under the top and bottom anchors and returned to
    /// callers untouched.
    /// </summary>
    private GameObject m_digestTopMask;
    private GameObject m_digestBottomMask;

    public GameObject DigestTopMask
    {
        get { return m_digestTopMask; }
    }

    public GameObject DigestBottomMask
    {
        get { return m_digestBottomMask; }
    }

    /// <summary>
    /// Result, clear, failure and link-skill title components are all created in OnInit whether or
    /// not there are link skills; the caller decides which to show.
    /// </summary>
    private DigestResultMain m_digestResultMain;

    public DigestResultMain DigestResultMain
    {
        get { return m_digestResultMain; }
    }

    private DigestLinkSkillTitleMain m_digestLinkSkillTitleMain;

    public DigestLinkSkillTitleMain DigestLinkSkillTitleMain
    {
        get { return m_digestLinkSkillTitleMain; }
    }

    private DigestResultClearMain m_digestResultClearMain;

    public DigestResultClearMain DigestResultClearMain
    {
        get { return m_digestResultClearMain; }
    }

    private DigestResultFailureMain m_digestResultFailureMain;

    public DigestResultFailureMain DigestResultFailureMain
    {
        get { return m_digestResultFailureMain; }
    }

    private GameObject m_digestLinkSkillTitle;



    /// <summary>
    /// Reset to false at the start of SkillCutIn. Set to true either at once, when there are no
    /// link skills, or in the title's exit-animation callback. Callers poll it to know when the
    /// cut-in is over.
    /// </summary>
    private bool _skillEndFlag = false;
    public bool SkillEndFlag
    {
        get { return _skillEndFlag; }
    }


    /// <summary>
    /// Pane N is assigned only when the deck has at least N link skills; higher panes stay null.
    /// SkillCutIn relies on the same count to touch only the panes that exist.
    /// </summary>
    private DigestCLinkSkillPaneMain m_digestLinkSkillPaneMain1;

    private DigestCLinkSkillPaneMain m_digestLinkSkillPaneMain2;

    private DigestCLinkSkillPaneMain m_digestLinkSkillPaneMain3;

    private SkillLinkDataSet m_skillLinkDataSet { get; set; }

    private SkillEventDataSet m_skillEventDataSet { get; set; }

    private GameObject m_digestLinkSkillPanel1;
    public GameObject DigestLinkSkillPanel1
    {
        get { return m_digestLinkSkillPanel1; }
    }

    private GameObject m_digestLinkSkillPanel2;
    public GameObject DigestLinkSkillPanel2
    {
        get { return m_digestLinkSkillPanel2; }
    }

    private GameObject m_digestLinkSkillPanel3;
    public GameObject DigestLinkSkillPanel3
    {
        get { return m_digestLinkSkillPanel3; }
    }

    /// <summary>
    /// Backing field for SkipFlag, written by the skip button handler and by any caller through the
    /// setter.
    /// </summary>
    private bool m_skipFlag;

    // スキップフラグ
    public bool SkipFlag
    {
        get
        {
            return m_skipFlag;
        }
        set
        {
            m_skipFlag = value;
        }
    }


    /// <summary>
    /// Must be run as a coroutine. Each yield return true gives up control until the next frame, so
    /// the screen fills in stages. The caller should wait for it to finish before using the getters
    /// or calling SkillCutIn, because both depend on fields assigned here.
    /// </summary>
    public IEnumerator OnInit()
    {
        // Every CreateInstance, CreateInstancePanel and texture Load below passes this same tag
        // string.
        string m_tagName = "DigestMain";

        // Created first because each SD model in the character blocks is parented to this panel's
        // SdChrBase.
        GameObject _digest3DSdChrLink = AppUIManager.CreateInstancePanel("Prefab/3D/DigestMain/3D_SdChr_Link", m_tagName);
        Digest3DSdChrLink m_digest3DSdChrLink = _digest3DSdChrLink.GetComponent<Digest3DSdChrLink>();

        //チャー01
        {
            // Slot 1 differs from the other slots: its name label goes under the bottom anchor and
            // takes only the name string. Its slot also gets a speech (serif) panel and a cast
            // panel on the top anchor.
            GameObject digestBChr01Name = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_B_Chr01_Name", m_anchor.m_anchorB, m_tagName);
            DigestBChrName01 digestBChrName01 = digestBChr01Name.GetComponent<DigestBChrName01>();
            digestBChrName01.OnAwake(AppScene<AppSceneDigestMain>.Instance.chrName01);

            GameObject _digestTChr01Serif = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_T_Chr01_Serif", m_anchor.m_anchorT, m_tagName);
            DigestTChr01Serif digestTChr01Serif = _digestTChr01Serif.GetComponent<DigestTChr01Serif>();
            digestTChr01Serif.OnAwake();

            GameObject _digestChr01Cast = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_T_Chr01_Cast", m_anchor.m_anchorT, m_tagName);
            DigestChr01Cast digestChr01Cast = _digestChr01Cast.GetComponent<DigestChr01Cast>();
            // The cast panel receives mArg1 and mArg2 from the "chr01" entry of
            // digestBasicDataList. Slots 2 to 6 pass the same two fields of their own entries to
            // their name labels instead.
            digestChr01Cast.OnAwake(AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["chr01"].mArg1, AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["chr01"].mArg2);

            GameObject m_digestChr01 = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_Chr_01", m_anchor.m_anchorC, m_tagName);
            DigestChr digestChr01 = m_digestChr01.GetComponent<DigestChr>();
            digestChr01.OnAwake(AppScene<AppSceneDigestMain>.Instance.chr01);
            yield return true;

            // The SD model is spawned under SdChrBase, and its texture is loaded from the path
            // SysPath.GetSdChr builds for this character. The texture is applied after a one-frame
            // yield.
            GameObject m_digestSdChr01 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr01", m_digest3DSdChrLink.SdChrBase, m_tagName);
            var tex = AppResourceManager.Load<Texture>(SysPath.GetSdChr(AppScene<AppSceneDigestMain>.Instance.chr01), m_tagName);
            yield return true;

            m_digestSdChr01.GetComponent<CharactorSdScript>().SetTexture(tex);
        }
        // Slots 2 to 5 repeat the same sequence: a portrait through DigestChr, a name through
        // DigestChrName, and an SD model that gets its texture. The yields between these steps
        // differ from slot to slot.
        yield return true;    //チャー02
        {
            GameObject _digestChr02 = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_Chr_02", m_anchor.m_anchorC, m_tagName);
            DigestChr digestChr02 = _digestChr02.GetComponent<DigestChr>();
            digestChr02.OnAwake(AppScene<AppSceneDigestMain>.Instance.chr02);

            // Name anchors vary by slot: slots 2 and 5 use center, slots 3, 4 and 6 use bottom.
            GameObject digestChr02Name = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_Chr02_Name", m_anchor.m_anchorC, m_tagName);
            DigestChrName digestChrName02 = digestChr02Name.GetComponent<DigestChrName>();
            digestChrName02.OnAwake(AppScene<AppSceneDigestMain>.Instance.chrName02, AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["chr02"].mArg1, AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["chr02"].mArg2);

            GameObject m_digestSdChr02 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr02", m_digest3DSdChrLink.SdChrBase, m_tagName);
            var tex = AppResourceManager.Load<Texture>(SysPath.GetSdChr(AppScene<AppSceneDigestMain>.Instance.chr02), m_tagName);
            yield return true;

            m_digestSdChr02.GetComponent<CharactorSdScript>().SetTexture(tex);
        }
        yield return true;    //チャー03
        {
            GameObject _digestChr03 = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_Chr_03", m_anchor.m_anchorC, m_tagName);
            DigestChr digestChr03 = _digestChr03.GetComponent<DigestChr>();
            digestChr03.OnAwake(AppScene<AppSceneDigestMain>.Instance.chr03);

            GameObject digestChr03Name = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_B_Chr03_Name", m_anchor.m_anchorB, m_tagName);
            DigestChrName digestChrName03 = digestChr03Name.GetComponent<DigestChrName>();
            digestChrName03.OnAwake(AppScene<AppSceneDigestMain>.Instance.chrName03, AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["chr03"].mArg1, AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["chr03"].mArg2);

            GameObject m_digestSdChr03 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr03", m_digest3DSdChrLink.SdChrBase, m_tagName);
            var tex = AppResourceManager.Load<Texture>(SysPath.GetSdChr(AppScene<AppSceneDigestMain>.Instance.chr03), m_tagName);
            yield return true;

            m_digestSdChr03.GetComponent<CharactorSdScript>().SetTexture(tex);
        }
        yield return true;    //チャー04
        {
            // This is the only portrait placed under the bottom anchor; all the other portraits
            // use center.
            GameObject _digestChr04 = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_B_Chr_04", m_anchor.m_anchorB, m_tagName);
            DigestChr digestChr04 = _digestChr04.GetComponent<DigestChr>();
            digestChr04.OnAwake(AppScene<AppSceneDigestMain>.Instance.chr04);

            GameObject digestChr04Name = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_B_Chr04_Name", m_anchor.m_anchorB, m_tagName);
            DigestChrName digestChrName04 = digestChr04Name.GetComponent<DigestChrName>();
            digestChrName04.OnAwake(AppScene<AppSceneDigestMain>.Instance.chrName04, AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["chr04"].mArg1, AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["chr04"].mArg2);

            GameObject m_digestSdChr04 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr04", m_digest3DSdChrLink.SdChrBase, m_tagName);
            yield return true;
            var tex = AppResourceManager.Load<Texture>(SysPath.GetSdChr(AppScene<AppSceneDigestMain>.Instance.chr04), m_tagName);
            yield return true;

            m_digestSdChr04.GetComponent<CharactorSdScript>().SetTexture(tex);
        }
        yield return true;    //チャー05
        {
            GameObject _digestChr05 = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_Chr_05", m_anchor.m_anchorC, m_tagName);
            DigestChr digestChr05 = _digestChr05.GetComponent<DigestChr>();
            digestChr05.OnAwake(AppScene<AppSceneDigestMain>.Instance.chr05);

            GameObject digestChr05Name = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_Chr05_Name", m_anchor.m_anchorC, m_tagName);
            DigestChrName digestChrName05 = digestChr05Name.GetComponent<DigestChrName>();
            digestChrName05.OnAwake(AppScene<AppSceneDigestMain>.Instance.chrName05, AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["chr05"].mArg1, AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["chr05"].mArg2);
            yield return true;

            // For slots 4 and 5, an extra yield sits between spawning the model and loading its
            // texture, so each step lands in its own frame.
            GameObject m_digestSdChr05 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr05", m_digest3DSdChrLink.SdChrBase, m_tagName);
            yield return true;
            var tex = AppResourceManager.Load<Texture>(SysPath.GetSdChr(AppScene<AppSceneDigestMain>.Instance.chr05), m_tagName);
            yield return true;

            m_digestSdChr05.GetComponent<CharactorSdScript>().SetTexture(tex);
        }

        yield return true;    //チャー06
        {
            // Slot 6 gets only a portrait and a name. No SD model is spawned for it, and the
            // all-characters panel below receives only chr01 to chr05.
            GameObject digestChr06 = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_Chr_06", m_anchor.m_anchorC, m_tagName);
            DigestChr digestChr06Main = digestChr06.GetComponent<DigestChr>();
            digestChr06Main.OnAwake(AppScene<AppSceneDigestMain>.Instance.chr06);
        }
        {
            GameObject digestChr06Name = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_B_Chr06_Name", m_anchor.m_anchorB, m_tagName);
            DigestChrName digestChrName06 = digestChr06Name.GetComponent<DigestChrName>();
            digestChrName06.OnAwake(AppScene<AppSceneDigestMain>.Instance.chrName06, AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["chr06"].mArg1, AppScene<AppSceneDigestMain>.Instance.digestBasicDataList["chr06"].mArg2);
        }
        yield return true;    //キャッチコピー
        GameObject _digestTCatchCopy = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_T_CatchCopy", m_anchor.m_anchorT, m_tagName);
        DigestTCatchCopy digestTCatchCopy = _digestTCatchCopy.GetComponent<DigestTCatchCopy>();
        digestTCatchCopy.OnAwake();
        yield return true;    //基本情報
        // The info panel is given the program id and the performance id from the scene instance.
        GameObject _digestBInfo = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_B_Info", m_anchor.m_anchorB, m_tagName);
        DigestBInfo digestBInfo = _digestBInfo.GetComponent<DigestBInfo>();
        digestBInfo.OnAwake(AppScene<AppSceneDigestMain>.Instance.programId, AppScene<AppSceneDigestMain>.Instance.performanceId);
        // The two treasure instances are not stored in any field.
        AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_Treasure", m_treasureLink.m_treasureLink01, m_tagName);
        AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_Treasure", m_treasureLink.m_treasureLink02, m_tagName);

        // Three copies of the same score prefab, one per score slot; their components are read
        // back right after the copies are created.
        GameObject _digestGetScore01 = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_GetScore", m_scoreLink.m_scoreLink01, m_tagName);
        GameObject _digestGetScore02 = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_GetScore", m_scoreLink.m_scoreLink02, m_tagName);
        GameObject _digestGetScore03 = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_GetScore", m_scoreLink.m_scoreLink03, m_tagName);
        m_digestGetScore01 = _digestGetScore01.GetComponent<DigestGetScoreMain>();
        m_digestGetScore02 = _digestGetScore02.GetComponent<DigestGetScoreMain>();
        m_digestGetScore03 = _digestGetScore03.GetComponent<DigestGetScoreMain>();


        yield return true;
        //マスク
        m_digestTopMask = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_TopMask", m_anchor.m_anchorT, m_tagName);
        // Both masks are stored for the caller; the top mask is created just before this line
        // under the top anchor.
        m_digestBottomMask = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_BottomMask", m_anchor.m_anchorB, m_tagName);
        GameObject _digestStarring = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_Starring", m_anchor.m_anchorC, m_tagName);
        DigestCStarring digestCStarring = _digestStarring.GetComponent<DigestCStarring>();
        digestCStarring.OnAwake();
        yield return true;

        GameObject digestChr01Panel = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_Chr01_Panel", m_anchor.m_anchorC, m_tagName);

        //センター属性マーク
        int _group = SysMaster.GetCharaObject(SysMaster.GetCardObject(SysUser.GetCardObject(AppScene<AppSceneDigestMain>.Instance.DeckInfo.deckInfo.card_no_1.Value).card_id).chara_id).team_type;
        // The team_type above comes from the leader card (card_no_1): user card, then master card,
        // then character. card_no_1.Value throws InvalidOperationException if it holds no value.
        // The format pads to two digits, so team_type 3 selects sprite "Digest_Icon03" and 12
        // selects "Digest_Icon12".
        GameObject digestIcon01 = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_B_Icon01", m_anchor.m_anchorB, m_tagName);
        DigestIconMain digestIconMain01 = digestIcon01.GetComponent<DigestIconMain>();
        digestIconMain01.sprite.spriteName = string.Format("Digest_Icon{0:00}", _group);
        yield return true;

        //フレンド1人決定
        GameObject _digestFriend = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_B_Friend", m_anchor.m_anchorB, m_tagName);
        // The friend label text comes from a fixed common string, not from the friend's data.
        DigestBFriend digestBFriend = _digestFriend.GetComponent<DigestBFriend>();
        digestBFriend.OnAwake();
        yield return true;

        //サポーターカード
        GameObject _digestSupporter = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_Supporter", m_anchor.m_anchorC, m_tagName);
        // The supporter card object itself needs no setup call; only its name label is
        // initialised.
        GameObject _digestSupporterName = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_SupporterName", m_anchor.m_anchorC, m_tagName);
        DigestCSupporterName digestCSupporterName = _digestSupporterName.GetComponent<DigestCSupporterName>();
        digestCSupporterName.OnAwake();
        yield return true;

        //全てのキャラ()
        GameObject digestAllChr = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_AllChr", m_anchor.m_anchorC, m_tagName);
        // Only five character ids are passed here; slot 6 is left out.
        DigestCAllChr digestAllChrMain = digestAllChr.GetComponent<DigestCAllChr>();
        digestAllChrMain.OnAwake(AppScene<AppSceneDigestMain>.Instance.chr01, AppScene<AppSceneDigestMain>.Instance.chr02, AppScene<AppSceneDigestMain>.Instance.chr03, AppScene<AppSceneDigestMain>.Instance.chr04, AppScene<AppSceneDigestMain>.Instance.chr05);

        //Clear
        GameObject digestResultClear = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_Result_Clear", m_anchor.m_anchorC, m_tagName);
        //Faild
        GameObject digestResultFailure = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_Result_Failure", m_anchor.m_anchorC, m_tagName);
        // Both clear and failure results are created up front and kept, so the caller can play
        // either one without spawning anything later.
        m_digestResultClearMain = digestResultClear.GetComponent<DigestResultClearMain>();
        m_digestResultFailureMain = digestResultFailure.GetComponent<DigestResultFailureMain>();

        //Result
        GameObject digestResult = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_Result", m_anchor.m_anchorC, m_tagName);
        // The result component is exposed through DigestResultMain for the caller to drive.
        m_digestResultMain = digestResult.GetComponent<DigestResultMain>();
        //リンクスキル
        m_digestLinkSkillTitle = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_LinkSkillTitle_Title", m_anchor.m_anchorC, m_tagName);
        // The title object is created even when there are no link skills. SkillCutIn animates it
        // only when the skill count is above zero.
        m_digestLinkSkillTitleMain = m_digestLinkSkillTitle.GetComponent<DigestLinkSkillTitleMain>();

        // When skillLinlList is null, no link-skill panels are built and the pane fields stay
        // null.
        if (AppScene<AppSceneDigestMain>.Instance.DeckInfo.skillLinlList != null)
        {
            // Holds six entries: the five deck slots in order, then the guest card. Every
            // link-skill panel receives this same list.
            List<IdList> m_idList = new List<IdList>();

            // Each deck slot goes through getIdList, which turns the user card number into master
            // card data; an empty slot makes .Value throw.
            m_idList.Add(getIdList(AppScene<AppSceneDigestMain>.Instance.DeckInfo.deckInfo.card_no_1));
            m_idList.Add(getIdList(AppScene<AppSceneDigestMain>.Instance.DeckInfo.deckInfo.card_no_2));
            m_idList.Add(getIdList(AppScene<AppSceneDigestMain>.Instance.DeckInfo.deckInfo.card_no_3));
            m_idList.Add(getIdList(AppScene<AppSceneDigestMain>.Instance.DeckInfo.deckInfo.card_no_4));
            m_idList.Add(getIdList(AppScene<AppSceneDigestMain>.Instance.DeckInfo.deckInfo.card_no_5));

            {
                // The guest entry is built inline because GuestInfo.cardId is already a master
                // card id. It skips the SysUser lookup that getIdList does and goes straight to
                // SysMaster.
                IdList tempIdList;
                tempIdList = new IdList();
                tempIdList.cardId = AppScene<AppSceneDigestMain>.Instance.GuestInfo.cardId;
                tempIdList.charId = SysMaster.GetCardObject(AppScene<AppSceneDigestMain>.Instance.GuestInfo.cardId).chara_id;
                tempIdList.bloomId = SysMaster.GetCardObject(AppScene<AppSceneDigestMain>.Instance.GuestInfo.cardId).bloom_group_id;
                m_idList.Add(tempIdList);
            }




            // Only the first three skills get panels; any further entries in skillLinlList are
            // ignored.
            int skillCount = AppScene<AppSceneDigestMain>.Instance.DeckInfo.skillLinlList.Count;

            if (skillCount >= 1)
            {
                // A one-frame yield comes before each panel is built, so each panel is spawned in
                // its own frame.
                yield return true;
                m_digestLinkSkillPanel1 = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_LinkSkill_Panel", m_anchor.m_anchorC, m_tagName);
                m_digestLinkSkillPaneMain1 = m_digestLinkSkillPanel1.GetComponent<DigestCLinkSkillPaneMain>();
                // Panel N receives skillLinlList[N-1] together with the shared six-entry id list.
                m_digestLinkSkillPaneMain1.OnAwake(AppScene<AppSceneDigestMain>.Instance.DeckInfo.skillLinlList[0], m_idList);
            }
            if (skillCount >= 2)
            {
                yield return true;
                m_digestLinkSkillPanel2 = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_LinkSkill_Panel", m_anchor.m_anchorC, m_tagName);
                m_digestLinkSkillPaneMain2 = m_digestLinkSkillPanel2.GetComponent<DigestCLinkSkillPaneMain>();
                m_digestLinkSkillPaneMain2.OnAwake(AppScene<AppSceneDigestMain>.Instance.DeckInfo.skillLinlList[1], m_idList);
            }
            if (skillCount >= 3)
            {
                yield return true;
                m_digestLinkSkillPanel3 = AppUIManager.CreateInstance("Prefab/UI/DigestMain/Digest_C_LinkSkill_Panel", m_anchor.m_anchorC, m_tagName);
                m_digestLinkSkillPaneMain3 = m_digestLinkSkillPanel3.GetComponent<DigestCLinkSkillPaneMain>();
                m_digestLinkSkillPaneMain3.OnAwake(AppScene<AppSceneDigestMain>.Instance.DeckInfo.skillLinlList[2], m_idList);
            }

            //位置調整
            if (skillCount >= 1) { m_digestLinkSkillPaneMain1.SetLocalPosition(0); }
            // These checks run in order, and later lines overwrite earlier offsets. One skill
            // leaves panel 1 at 0. Two skills set 100 and -100. Three skills set 150, 0 and -150.
            // Panel 1 always gets the largest offset.
            if (skillCount >= 2) { m_digestLinkSkillPaneMain1.SetLocalPosition(100); m_digestLinkSkillPaneMain2.SetLocalPosition(-100); }
            if (skillCount >= 3) { m_digestLinkSkillPaneMain1.SetLocalPosition(150); m_digestLinkSkillPaneMain2.SetLocalPosition(0); m_digestLinkSkillPaneMain3.SetLocalPosition(-150); }
        }

        //スキップボタン
        AppClickSoundEventClick.Get(m_btnSkip).onClick += delegate
        {
            // The handler is added each time OnInit runs and only raises the flag; whatever
            // skipping means is handled by whoever reads SkipFlag.
            m_skipFlag = true;
        };

        // One more frame passes before the coroutine ends, after the skip handler has been
        // attached.
        yield return true;
        yield break;
    }


    /// <summary>
    /// Turns a user card number into ids in two lookups. SysUser gives the card_id, and the master
    /// card record for that id gives chara_id and bloom_group_id. A null cardNo throws at .Value.
    /// </summary>
    private IdList getIdList(long? cardNo)
    {
        int _cardId = SysUser.GetCardObject(cardNo.Value).card_id;
        MCardObject _cardData = SysMaster.GetCardObject(_cardId);
        int _charId = _cardData.chara_id;
        int _bloomId = _cardData.bloom_group_id;
        return new IdList() { cardId = _cardId, charId = _charId, bloomId = _bloomId, };
    }

    /// <summary>
    /// One row of card, character and bloom ids; it is passed to each link-skill panel as part of
    /// the list built in OnInit.
    /// </summary>
    public class IdList
    {
        public int cardId;
        public int charId;
        public int bloomId;
    }


    /// <summary>
    /// Plays the link-skill cut-in on a timer. With three skills, panes enter at about 0s, 0.16s
    /// and 0.32s. Then after 1.5s plus 0.16s, at about 1.98s, all three exit and the title plays
    /// its exit. With two skills the exit comes at about 1.82s; with one, at about 1.66s.
    /// SkillEndFlag is set only when the title's exit animation calls back.
    /// </summary>
    public void SkillCutIn()
    {
        //スキルが発動するのかしないのか。
        _skillEndFlag = false;
        // Expects OnInit to have finished with a non-null skillLinlList, so that the pane fields
        // for every index below the count are set.
        int skillCount = AppScene<AppSceneDigestMain>.Instance.DeckInfo.skillLinlList.Count;

        if (skillCount > 0)
        {
            // When the title's entry animation finishes, its DigestLinkSkillTitleMain animator
            // switches to the On state.
            AnimatorHelper.Get(m_digestLinkSkillTitle).Play("LinkSkillTitle_In", (x) =>
            {
                m_digestLinkSkillTitleMain.linkSkillTitleAnimator.Play("LinkSkillTitle_On");
            });

            // Each pane repositions itself just before its entry animation plays.
            m_digestLinkSkillPaneMain1.Reposition();
            m_digestLinkSkillPaneMain1.PlayAnime("LinkSkillCutIn_In");
            if (skillCount > 1)
            {
                // Pane 2 enters 0.16s after pane 1. A third pane, if present, is chained 0.16s
                // later inside this callback.
                CoDelayStart(0.16f, () =>
                {

                    m_digestLinkSkillPaneMain2.Reposition();
                    m_digestLinkSkillPaneMain2.PlayAnime("LinkSkillCutIn_In");
                    if (skillCount > 2)
                    {
                        CoDelayStart(0.16f, () =>
                        {
                            m_digestLinkSkillPaneMain3.Reposition();
                            m_digestLinkSkillPaneMain3.PlayAnime("LinkSkillCutIn_In");
                            // The panes hold on screen for 1.5s, then wait a further 0.16s before
                            // all of them exit together.
                            CoDelayStart(1.5f, () =>
                            {

                                CoDelayStart(0.16f, () =>
                                {
                                    m_digestLinkSkillPaneMain1.PlayAnime("LinkSkillCutIn_Out");
                                    m_digestLinkSkillPaneMain2.PlayAnime("LinkSkillCutIn_Out");
                                    m_digestLinkSkillPaneMain3.PlayAnime("LinkSkillCutIn_Out");

                                    // The title's running animation is stopped before the exit is
                                    // played; the exit's completion callback then switches to Off
                                    // and raises the flag.
                                    AnimatorHelper.Get(m_digestLinkSkillTitle).Stop();
                                    AnimatorHelper.Get(m_digestLinkSkillTitle).Play("LinkSkillTitle_Out", (x) =>
                                    {
                                        m_digestLinkSkillTitleMain.linkSkillTitleAnimator.Play("LinkSkillTitle_Off");
                                        _skillEndFlag = true;
                                    });
                                });
                            });
                        });
                    }
                    else
                    {
                        // Two-skill branch: the same 1.5s plus 0.16s hold, timed from pane 2's
                        // entry, with only two panes exiting.
                        CoDelayStart(1.5f, () =>
                        {

                            CoDelayStart(0.16f, () =>
                            {
                                m_digestLinkSkillPaneMain1.PlayAnime("LinkSkillCutIn_Out");
                                m_digestLinkSkillPaneMain2.PlayAnime("LinkSkillCutIn_Out");

                                AnimatorHelper.Get(m_digestLinkSkillTitle).Stop();

                                AnimatorHelper.Get(m_digestLinkSkillTitle).Play("LinkSkillTitle_Out", (x) =>
                                { 
                                    m_digestLinkSkillTitleMain.linkSkillTitleAnimator.Play("LinkSkillTitle_Off");
                                    _skillEndFlag = true;
                                });
                            });
                        });
                    }
                });
            }
            else
            {
                // Single-skill branch: the hold is timed from pane 1's entry.
                CoDelayStart(1.5f, () =>
                {

                    CoDelayStart(0.16f, () =>
                    {
                        m_digestLinkSkillPaneMain1.PlayAnime("LinkSkillCutIn_Out");

                        AnimatorHelper.Get(m_digestLinkSkillTitle).Stop();
                        AnimatorHelper.Get(m_digestLinkSkillTitle).Play("LinkSkillTitle_Out", (x) =>
                        {
                            // Here the Off state is played on the Animator component of the title
                            // object itself. The two- and three-pane branches use
                            // linkSkillTitleMain.linkSkillTitleAnimator instead.
                            m_digestLinkSkillTitle.GetComponent<Animator>().Play("LinkSkillTitle_Off");
                            _skillEndFlag = true;
                        });
                    });
                });

            }
        }
        else
        {
            // No skills: the flag is raised at once, so a caller polling SkillEndFlag moves on
            // without waiting.
            _skillEndFlag = true;
        }


    }


    //コルーチン管理
    public void CoDelayStart(float delayFrameCount_, Action action_)
    {
        // The delay value is treated as seconds, not frames, because DelayMethod passes it to
        // WaitForSeconds. The coroutine belongs to this MonoBehaviour, so it stops if the object
        // is disabled or destroyed, and the action then never runs.
        StartCoroutine(DelayMethod(delayFrameCount_, () => { action_(); }));
    }
    private IEnumerator DelayMethod(float delayFrameCount_, System.Action action_)
    {
        // WaitForSeconds uses scaled time, so a time scale of 0 keeps the action from ever
        // running; it is then invoked once.
        yield return new WaitForSeconds(delayFrameCount_);
        action_();
        yield break;
    }



}
