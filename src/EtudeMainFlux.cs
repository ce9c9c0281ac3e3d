/*
 * Builds a staged Flux cutscene out of FSequence timelines and plays it one stage at a time.
 * OnInit is a coroutine: it registers the characters, message, emoticon, sound and voice data from
 * an InnerEtudeMainFlux, then creates each stage's sequences from prefabs, cloning a template for
 * the remaining character slots and rebinding each clone to another slot by rewriting owner paths.
 * Each stage is wrapped in a SequenceControl, which starts its main and sub sequences together and
 * reports playing until the main sequence's finish callback fires. The Play methods run a stage
 * through coStage, which calls the stage's start and finish actions around playback and records
 * the running stage so OnApplicationPause can pause and resume it. The Stop methods either
 * fast-forward a stage or stop it outright. OnInit has to reach a stage before that stage's Play
 * or Stop method is called, because they use its fields without null checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Flux;
using UnityEngine;

/// <summary>
/// エチュードメイン演出フロー
/// </summary>
public class EtudeMainFlux : BaseFluxManager<EtudeMainFlux>
{
    /// <summary>
    /// 演出シーケンス
    /// </summary>
    private SequenceControl m_sequence000Wait;
    /// <summary>
    /// Each stage control below is assigned exactly once, inside OnInit. The Play and Stop methods
    /// dereference these fields directly, so they can only be used after OnInit has built the
    /// stage.
    /// </summary>
    private SequenceControl m_sequence010AllIn;
    private SequenceControl m_sequence020EnmIn;
    private SequenceControl m_sequence021EnmEtude;
    private SequenceControl m_sequence022EnmOut;
    private SequenceControl m_sequence030MyIn;
    /// <summary>
    /// This is the adlib cut-in stage. Its main sequence stays null when m_adlibSkill matches no
    /// case, and Play031MyWait and Stop031MyWait check for that before touching it.
    /// </summary>
    private SequenceControl m_sequence031MyWait;
    private SequenceControl m_sequence031MyEtude;
    private SequenceControl m_sequence032MyOut;
    private SequenceControl m_sequence040EnmReact;
    private SequenceControl m_sequence050Result;


    /// <summary>
    /// 演出ターン
    /// </summary>
    private EtudeTurn m_etudeTurn;


    /// <summary>
    /// 独自演出
    /// </summary>
    private InnerEtudeMainFlux m_innerEtudeMainFlux;

    /// <summary>
    /// エチュード開始文言
    /// </summary>
    private GameObject m_etudeMainStart;

	// Use this for initialization
	protected override void onAwake()
	{
		base.onAwake();
	}

    /// <summary>
    /// 初期化
    /// </summary>
    public IEnumerator OnInit(InnerEtudeMainFlux innerEtudeMainFlux)
    {
        // The data object is stored first because createInstance, cloneFSequence and every stage
        // delegate read it. The delegates read its fields when they run, not here, so values
        // changed on it before a stage plays are the ones that stage shows.
        m_innerEtudeMainFlux = innerEtudeMainFlux;

        //キャラオブジェクト登録
        if (m_innerEtudeMainFlux.m_charactorObjs != null)
        {
            // Each of the following registrations is simply skipped when its source field is null,
            // so a partially filled data object still initialises.
            SetSdChrObject(m_innerEtudeMainFlux.m_charactorObjs);
        }
        
        //データ登録
        if (m_innerEtudeMainFlux.m_messageInfoFile != null)
        {
            AddMessageInfoData<FluxMessageInfoScriptableObject>(m_innerEtudeMainFlux.m_messageInfoFile);
        }
        if (m_innerEtudeMainFlux.m_messageDataFile != null)
        {
            AddMessageData<FluxMessageDataScriptableObject>(m_innerEtudeMainFlux.m_messageDataFile);
        }
        if (m_innerEtudeMainFlux.m_emoIconFile != null)
        {
            AddEmoIconData<FluxEmoIconScriptableObject>(m_innerEtudeMainFlux.m_emoIconFile);
        }

        if (m_innerEtudeMainFlux.m_soundFile != null)
        {
            // The sound loader returns an enumerator. It is advanced here by hand, and each value
            // it yields is passed on, so the work it spreads over several steps becomes part of
            // OnInit's own iteration. The count and the "EtudeMain" string are passed through
            // exactly as given.
            IEnumerator soundEnumerator = AddSoundData<FluxSoundScriptableObject>(m_innerEtudeMainFlux.m_soundFile, new PerformanceFluxCriSound(), 3, "EtudeMain");
            while (soundEnumerator.MoveNext())
            {
                yield return soundEnumerator.Current;
            }
        }
        if (m_innerEtudeMainFlux.m_voiceFile != null)
        {
            // The voice loader is drained the same way as the sound loader. It also receives
            // m_chrIds alongside the voice list.
            IEnumerator voiceEnumerator = AddVoiceData<FluxVoiceScriptableObject>(m_innerEtudeMainFlux.m_chrIds, m_innerEtudeMainFlux.m_voiceFile, new PerformanceFluxCriVoice(), 20, "EtudeMain");
            while (voiceEnumerator.MoveNext())
            {
                yield return voiceEnumerator.Current;
            }
        }

        //吹き出し
        if (m_innerEtudeMainFlux.m_linkBalloonObj != null)
        {
            // The link balloon is registered only when one was supplied.
            SetLinkBalloon(m_innerEtudeMainFlux.m_linkBalloonObj);
        }

        //共通変数
        const string LINK_PATH_FORMAT = "Pos_SdChr{0:00}/Link_SdChr{0:00}/SdChr{0:00}";
        // Applying {0:00} to the format pads the slot to two digits. With 1 the result is
        // "Pos_SdChr01/Link_SdChr01/SdChr01", with 3 it is "Pos_SdChr03/Link_SdChr03/SdChr03", and
        // with 52 it is "Pos_SdChr52/Link_SdChr52/SdChr52". This default slot-01 path is the text
        // that gets replaced when the slot-01 wait template is cloned.
        string LINK_PATH_DEFAULT = string.Format(LINK_PATH_FORMAT, 1);

        //複数の演出で共有するシーケンス
        FSequence sq000wait_c;
        // These sequences are declared outside the stage blocks so later stages can reuse them.
        // sq000wait_c also plays in stage 021, sq021enmetude_my1 is cloned again in stage 030, and
        // the enemy wait clones 2 to 6 are sub sequences of both stage 021 and stage 030. Those
        // are the same instances, not copies.
        FSequence sq021enmetude_my1;
        FSequence sq021enmetude_enm2;
        FSequence sq021enmetude_enm3;
        FSequence sq021enmetude_enm4;
        FSequence sq021enmetude_enm5;
        FSequence sq021enmetude_enm6;

        #region 共通演出
        {
            //000_Wait
            FSequence sq000wait = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_000_Wait.prefab");
            // OnInit yields between stages so the coroutine driving it can spread the prefab
            // instantiation over several steps.
            yield return false;
            sq000wait_c = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_000_Wait.prefab");
            m_sequence000Wait = new SequenceControl();
            m_sequence000Wait.m_mainSequence = sq000wait;
            m_sequence000Wait.m_subSequenceList = new FSequence[] { sq000wait_c };
            // Set copies the main and sub sequences into the play list and hooks the main
            // sequence's finish callback, reading both fields at the moment it is called. The
            // fields must therefore be assigned first. Start and finish actions can be attached
            // after Set because Set does not read them.
            m_sequence000Wait.Set();
            yield return false;
        }
        {
            //010_AllIn
            FSequence sq010allin = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_010_AllIn.prefab");
            FSequence sq010allin_c = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_010_AllIn.prefab");
            FSequence sq010allin_my1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_010_AllIn.prefab");
            FSequence sq010allin_my2 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_010_AllIn.prefab");
            FSequence sq010allin_my3 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr21_010_AllIn.prefab");
            FSequence sq010allin_my4 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr31_010_AllIn.prefab");
            FSequence sq010allin_my5 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr41_010_AllIn.prefab");
            FSequence sq010allin_my6 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr03_010_AllIn.prefab");
            FSequence sq010allin_enm1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_010_AllIn.prefab");
            // Each clone copies the slot-11 AllIn timeline and rewrites every owner path, turning
            // "Pos_SdChr11/Link_SdChr11/SdChr11" into the slot-12 path. The same animation then
            // drives the character at slot 12. The next clones map 21→22, 31→32 and 41→42, and the
            // last maps 03→52.
            FSequence sq010allin_enm2 = cloneFSequence(sq010allin_my2, "Battle_EnmChr12_010_AllIn", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 12));
            FSequence sq010allin_enm3 = cloneFSequence(sq010allin_my3, "Battle_EnmChr22_010_AllIn", string.Format(LINK_PATH_FORMAT, 21), string.Format(LINK_PATH_FORMAT, 22));
            FSequence sq010allin_enm4 = cloneFSequence(sq010allin_my4, "Battle_EnmChr32_010_AllIn", string.Format(LINK_PATH_FORMAT, 31), string.Format(LINK_PATH_FORMAT, 32));
            FSequence sq010allin_enm5 = cloneFSequence(sq010allin_my5, "Battle_EnmChr42_010_AllIn", string.Format(LINK_PATH_FORMAT, 41), string.Format(LINK_PATH_FORMAT, 42));
            FSequence sq010allin_enm6 = cloneFSequence(sq010allin_my6, "Battle_EnmChr52_010_AllIn", string.Format(LINK_PATH_FORMAT, 3), string.Format(LINK_PATH_FORMAT, 52));
            m_sequence010AllIn = new SequenceControl();
            m_sequence010AllIn.m_mainSequence = sq010allin;
            // The camera sequence is the main one, so this stage counts as finished when the
            // camera finishes. Sub sequences that run longer are not waited for.
            m_sequence010AllIn.m_subSequenceList = new FSequence[] { sq010allin_c, sq010allin_my1, sq010allin_my2, sq010allin_my3, sq010allin_my4, sq010allin_my5, sq010allin_my6, sq010allin_enm1, sq010allin_enm2, sq010allin_enm3, sq010allin_enm4, sq010allin_enm5, sq010allin_enm6 };
            m_sequence010AllIn.Set();
            m_sequence010AllIn.m_startAction = delegate ()
            {
                // The start panel is created by the start action when the stage begins, and the
                // finish action below deactivates it. coStage always runs start before finish, so
                // m_etudeMainStart is set by the time it is hidden.
                m_etudeMainStart = createInstancePanel("Prefab/UI/EtudeMain/EtudeMain_Start.prefab");
            };
            m_sequence010AllIn.m_finishAction = delegate ()
            {
                m_etudeMainStart.SetActive(false);
            };

            yield return false;
        }
        {
            //020_EnmIn
            FSequence sq020enmin_cam = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_020_EnmIn.prefab");
            FSequence sq020enmin = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_020_EnmIn.prefab");

            // GetComponent<FSequence> looks up the FSequence component on the same GameObject as
            // the sequence already returned. These results are what the control uses as its main
            // and first sub sequence.
            FSequence sq020enmin_cam_play = sq020enmin_cam.GetComponent<FSequence>();
            FSequence sq020enmin_play = sq020enmin.GetComponent<FSequence>();

            FSequence sq020enmin_my1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_020_EnmIn.prefab");
            FSequence sq020enmin_my2 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_020_EnmIn.prefab");
            // Player slots 21, 31, 41 and 03 are cloned from the slot-11 EnmIn template. Only the
            // "11" link path is rewritten to the target slot, so each clone plays the slot-11
            // motion on its own character.
            FSequence sq020enmin_my3 = cloneFSequence(sq020enmin_my2, "Battle_EnmChr21_010_AllIn", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 21));
            FSequence sq020enmin_my4 = cloneFSequence(sq020enmin_my2, "Battle_EnmChr31_010_AllIn", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 31));
            FSequence sq020enmin_my5 = cloneFSequence(sq020enmin_my2, "Battle_EnmChr41_010_AllIn", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 41));
            FSequence sq020enmin_my6 = cloneFSequence(sq020enmin_my2, "Battle_EnmChr03_010_AllIn", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 3));
            FSequence sq020enmin_enm1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_020_EnmIn.prefab");
            FSequence sq020enmin_enm2 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr12_020_EnmIn.prefab");
            FSequence sq020enmin_enm3 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr22_020_EnmIn.prefab");
            FSequence sq020enmin_enm4 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr32_020_EnmIn.prefab");
            FSequence sq020enmin_enm5 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr42_020_EnmIn.prefab");
            FSequence sq020enmin_enm6 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr52_020_EnmIn.prefab");
            m_sequence020EnmIn = new SequenceControl();
            m_sequence020EnmIn.m_mainSequence = sq020enmin_cam_play;
            // The enemy sequences are listed before the player ones here. Play starts all entries
            // in list order within a single call.
            m_sequence020EnmIn.m_subSequenceList = new FSequence[] { sq020enmin_play, sq020enmin_enm1, sq020enmin_enm2, sq020enmin_enm3, sq020enmin_enm4, sq020enmin_enm5, sq020enmin_enm6, sq020enmin_my1, sq020enmin_my2, sq020enmin_my3, sq020enmin_my4, sq020enmin_my5, sq020enmin_my6 };
            m_sequence020EnmIn.Set();
            m_sequence020EnmIn.m_startAction = delegate ()
            {
                // The start action shows the turn banner. It passes a fixed-string ID and the
                // rival name to setEtudeTurn, which formats them into the team label. The finish
                // action hides that banner again, and the banner exists by then because the start
                // action created or reactivated it.
                setEtudeTurn(5674, m_innerEtudeMainFlux.m_rivalName);
            };
            m_sequence020EnmIn.m_finishAction = delegate ()
            {
                m_etudeTurn.gameObject.SetActive(false);
            };

            yield return false;
        }
        {
            //021_EnmEtude
            FSequence sq021enmetude_cam = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_021_EnmEtude.prefab");
            // The slot-01 wait prefab is the template for every other wait clone in stage 021.
            // Each clone rewrites the default slot-01 path to its own slot.
            sq021enmetude_my1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_000_Wait.prefab");
            FSequence sq021enmetude_my2 = cloneFSequence(sq021enmetude_my1, "Battle_MyChr11_000_Wait", LINK_PATH_DEFAULT, string.Format(LINK_PATH_FORMAT, 11));
            FSequence sq021enmetude_my3 = cloneFSequence(sq021enmetude_my1, "Battle_MyChr21_000_Wait", LINK_PATH_DEFAULT, string.Format(LINK_PATH_FORMAT, 21));
            FSequence sq021enmetude_my4 = cloneFSequence(sq021enmetude_my1, "Battle_MyChr31_000_Wait", LINK_PATH_DEFAULT, string.Format(LINK_PATH_FORMAT, 31));
            FSequence sq021enmetude_my5 = cloneFSequence(sq021enmetude_my1, "Battle_MyChr41_000_Wait", LINK_PATH_DEFAULT, string.Format(LINK_PATH_FORMAT, 41));
            FSequence sq021enmetude_my6 = cloneFSequence(sq021enmetude_my1, "Battle_MyChr03_000_Wait", LINK_PATH_DEFAULT, string.Format(LINK_PATH_FORMAT, 3));
            FSequence sq021enmetude_enm1 = null;
            // The enemy etude prefab path comes from the data object. It becomes the main sequence
            // below, so the length of the whole stage follows that prefab.
            sq021enmetude_enm1 = createInstanceFSequence(m_innerEtudeMainFlux.m_battleEnmChr02Etude);
            sq021enmetude_enm2 = cloneFSequence(sq021enmetude_my1, "Battle_EnmChr11_000_Wait", LINK_PATH_DEFAULT, string.Format(LINK_PATH_FORMAT, 12));
            sq021enmetude_enm3 = cloneFSequence(sq021enmetude_my1, "Battle_EnmChr21_000_Wait", LINK_PATH_DEFAULT, string.Format(LINK_PATH_FORMAT, 22));
            sq021enmetude_enm4 = cloneFSequence(sq021enmetude_my1, "Battle_EnmChr31_000_Wait", LINK_PATH_DEFAULT, string.Format(LINK_PATH_FORMAT, 32));
            sq021enmetude_enm5 = cloneFSequence(sq021enmetude_my1, "Battle_EnmChr41_000_Wait", LINK_PATH_DEFAULT, string.Format(LINK_PATH_FORMAT, 42));
            sq021enmetude_enm6 = cloneFSequence(sq021enmetude_my1, "Battle_EnmChr03_000_Wait", LINK_PATH_DEFAULT, string.Format(LINK_PATH_FORMAT, 52));
            m_sequence021EnmEtude = new SequenceControl();
            m_sequence021EnmEtude.m_mainSequence = sq021enmetude_enm1;
            // sq000wait_c is the UI wait instance created in stage 000, not a copy. It is
            // therefore a sub sequence of both m_sequence000Wait and this stage.
            m_sequence021EnmEtude.m_subSequenceList = new FSequence[] { sq021enmetude_cam, sq000wait_c, sq021enmetude_my1, sq021enmetude_my2, sq021enmetude_my3, sq021enmetude_my4, sq021enmetude_my5, sq021enmetude_my6, sq021enmetude_enm2, sq021enmetude_enm3, sq021enmetude_enm4, sq021enmetude_enm5, sq021enmetude_enm6 };
            m_sequence021EnmEtude.Set();
            yield return false;
        }
        {
            //022_EnmOut
            FSequence sq022enmout_cam = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_022_EnmOut.prefab");
            FSequence sq022enmout_my1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_022_EnmOut.prefab");
            FSequence sq022enmout_my2 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_022_EnmOut.prefab");
            FSequence sq022enmout_my3 = cloneFSequence(sq022enmout_my2, "Battle_MyChr21_000_Wait", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 21));
            FSequence sq022enmout_my4 = cloneFSequence(sq022enmout_my2, "Battle_MyChr31_000_Wait", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 31));
            FSequence sq022enmout_my5 = cloneFSequence(sq022enmout_my2, "Battle_MyChr41_000_Wait", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 41));
            FSequence sq022enmout_my6 = cloneFSequence(sq022enmout_my2, "Battle_MyChr03_000_Wait", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 3));
            FSequence sq022enmout_enm1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_022_EnmOut.prefab");
            FSequence sq022enmout_enm2 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr12_022_EnmOut.prefab");
            FSequence sq022enmout_enm3 = cloneFSequence(sq022enmout_enm2, "Battle_EnmChr22_022_EnmOut", string.Format(LINK_PATH_FORMAT, 12), string.Format(LINK_PATH_FORMAT, 22));
            FSequence sq022enmout_enm4 = cloneFSequence(sq022enmout_enm2, "Battle_EnmChr32_022_EnmOut", string.Format(LINK_PATH_FORMAT, 12), string.Format(LINK_PATH_FORMAT, 32));
            FSequence sq022enmout_enm5 = cloneFSequence(sq022enmout_enm2, "Battle_EnmChr42_022_EnmOut", string.Format(LINK_PATH_FORMAT, 12), string.Format(LINK_PATH_FORMAT, 42));
            FSequence sq022enmout_enm6 = cloneFSequence(sq022enmout_enm2, "Battle_EnmChr52_022_EnmOut", string.Format(LINK_PATH_FORMAT, 12), string.Format(LINK_PATH_FORMAT, 52));
            m_sequence022EnmOut = new SequenceControl();
            m_sequence022EnmOut.m_mainSequence = sq022enmout_cam;
            m_sequence022EnmOut.m_subSequenceList = new FSequence[] { sq022enmout_my1, sq022enmout_my2, sq022enmout_my3, sq022enmout_my4, sq022enmout_my5, sq022enmout_my6, sq022enmout_enm1, sq022enmout_enm2, sq022enmout_enm3, sq022enmout_enm4, sq022enmout_enm5, sq022enmout_enm6 };
            m_sequence022EnmOut.Set();
            yield return false;
        }
        {
            //030_MyIn
            FSequence sq030myin_cam = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_030_MyIn.prefab");
            FSequence sq030myin = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_030_MyIn.prefab");
            FSequence sq030myin_my1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_030_MyIn.prefab");
            FSequence sq030myin_my2 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_030_MyIn.prefab");
            FSequence sq030myin_my3 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr21_030_MyIn.prefab");
            FSequence sq030myin_my4 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr31_030_MyIn.prefab");
            FSequence sq030myin_my5 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr41_030_MyIn.prefab");
            FSequence sq030myin_my6 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr03_030_MyIn.prefab");
            // A seventh player-side entry is cloned from the slot-01 wait template onto slot 02.
            // The sub list then reuses the enemy wait clones 2 to 6 that were created for stage
            // 021.
            FSequence sq030myin_my7 = cloneFSequence(sq021enmetude_my1, "Battle_MyChr02_000_Wait", LINK_PATH_DEFAULT, string.Format(LINK_PATH_FORMAT, 2));
            m_sequence030MyIn = new SequenceControl();
            m_sequence030MyIn.m_mainSequence = sq030myin_cam;
            m_sequence030MyIn.m_subSequenceList = new FSequence[] { sq030myin, sq030myin_my1, sq030myin_my2, sq030myin_my3, sq030myin_my4, sq030myin_my5, sq030myin_my6, sq030myin_my7, sq021enmetude_enm2, sq021enmetude_enm3, sq021enmetude_enm4, sq021enmetude_enm5, sq021enmetude_enm6 };
            m_sequence030MyIn.Set();
            m_sequence030MyIn.m_startAction = delegate ()
            {
                // The same turn banner object is reused here. setEtudeTurn reactivates it and
                // replaces the team label with the company name, using the other fixed-string ID.
                setEtudeTurn(5675, m_innerEtudeMainFlux.m_mankaiName);
            };
            m_sequence030MyIn.m_finishAction = delegate ()
            {
                m_etudeTurn.gameObject.SetActive(false);
            };
        }
        {
            //031_MyWaitEtude
            Comm.Core.Api.GenericObjects.Master.MSkillAdlib.MSkillAdlibObject m_skillAdlibObjectLead = null;
            String m_skillTextLead = null;
            GameObject m_adlibSkill = null;
            EtudeAdlibSkill m_etudeAdlibSkill = null;
            Comm.Core.Api.GenericObjects.Master.MSkillAdlib.MSkillAdlibObject m_skillAdlibObjectGuest = null;
            String m_skillTextGuest = null;
            

            m_adlibSkill = null;
            m_etudeAdlibSkill = null;
            System.Action m_actionAdlibSkillStart = null;
            System.Action m_actionAdlibSkillFinish = null;

            FSequence sq031myetude_adlibskill;
            // The adlib mode picks which cut-in prefab is loaded and which delegates run. Lead,
            // Guest and Set each get both delegates. Any other value leaves the main sequence and
            // both actions null, which turns the stage into a no-op.
            switch (m_innerEtudeMainFlux.m_adlibSkill)
            {
                case AdlibSkill.Lead:
                    sq031myetude_adlibskill = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_CutIn_031_MyWait_Lead.prefab");

                    m_actionAdlibSkillStart = delegate ()
                    {
                        // The master lookup happens at play time, not during OnInit. Casting the
                        // nullable ID to int throws if it has no value, so m_AdlibSkillIdLead must
                        // be set whenever a Lead cut-in is played.
                        m_skillAdlibObjectLead = SysMaster.GetSkillAdlibObject((int)m_innerEtudeMainFlux.m_AdlibSkillIdLead);
                        m_skillTextLead = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_AdlibSkill, m_skillAdlibObjectLead.skill_adlib_name_id);
                        m_adlibSkill = createInstancePanel("Prefab/UI/EtudeMain/EtudeMain_AdlibSkill_Lead.prefab");
                        m_etudeAdlibSkill = m_adlibSkill.GetComponent<EtudeAdlibSkill>();
                        // The panel gets the skill's display name and the lead card's texture,
                        // loaded through GetCard20 from m_cardIdLead, followed by the lead's added
                        // points.
                        m_etudeAdlibSkill.SetMain(m_skillTextLead, AppResourceManager.Load<Texture>(SysPath.GetCard20(m_innerEtudeMainFlux.m_cardIdLead), "EtudeMain"));
                        m_etudeAdlibSkill.SetNumPtMain(m_innerEtudeMainFlux.m_addPointLead);
                    };
                    m_actionAdlibSkillFinish = delegate ()
                    {
                        // On finish, only the lead icon is turned on and the guest icon off, and
                        // then the cut-in panel is deactivated.
                        m_innerEtudeMainFlux.m_setActiveIcon(true, false);
                        m_adlibSkill.SetActive(false);
                        m_etudeAdlibSkill.gameObject.SetActive(false);
                    };

                    break;

                case AdlibSkill.Guest:
                    sq031myetude_adlibskill = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_CutIn_031_MyWait_Guest.prefab");

                    m_actionAdlibSkillStart = delegate ()
                    {
                        // The guest variant reads m_adlibSkillIdGuest, m_cardIdGuest and
                        // m_addPointGuest in place of the lead fields. The guest ID likewise has
                        // to have a value when this runs.
                        m_skillAdlibObjectGuest = SysMaster.GetSkillAdlibObject((int)m_innerEtudeMainFlux.m_adlibSkillIdGuest);
                        m_skillTextGuest = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_AdlibSkill, m_skillAdlibObjectGuest.skill_adlib_name_id);
                        m_adlibSkill = createInstancePanel("Prefab/UI/EtudeMain/EtudeMain_AdlibSkill_Guest.prefab");
                        m_etudeAdlibSkill = m_adlibSkill.GetComponent<EtudeAdlibSkill>();
                        m_etudeAdlibSkill.SetMain(m_skillTextGuest, AppResourceManager.Load<Texture>(SysPath.GetCard20(m_innerEtudeMainFlux.m_cardIdGuest), "EtudeMain"));
                        m_etudeAdlibSkill.SetNumPtMain(m_innerEtudeMainFlux.m_addPointGuest);
                    };
                    m_actionAdlibSkillFinish = delegate ()
                    {
                        // On finish, the lead icon is off and the guest icon on, the reverse of
                        // the Lead case.
                        m_innerEtudeMainFlux.m_setActiveIcon(false, true);
                        m_adlibSkill.SetActive(false);
                        m_etudeAdlibSkill.gameObject.SetActive(false);
                    };

                    break;

                case AdlibSkill.Set:
                    sq031myetude_adlibskill = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_CutIn_031_MyWait_Set.prefab");

                    m_actionAdlibSkillStart = delegate ()
                    {
                        // The Set mode resolves both skills. The lead fills the main slot with its
                        // GetCard20 texture and points.
                        m_skillAdlibObjectLead = SysMaster.GetSkillAdlibObject((int)m_innerEtudeMainFlux.m_AdlibSkillIdLead);
                        m_skillTextLead = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_AdlibSkill, m_skillAdlibObjectLead.skill_adlib_name_id);

                        m_skillAdlibObjectGuest = SysMaster.GetSkillAdlibObject((int)m_innerEtudeMainFlux.m_adlibSkillIdGuest);
                        m_skillTextGuest = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_AdlibSkill, m_skillAdlibObjectGuest.skill_adlib_name_id);
                        m_adlibSkill = createInstancePanel("Prefab/UI/EtudeMain/EtudeMain_AdlibSkill_Set.prefab");
                        m_etudeAdlibSkill = m_adlibSkill.GetComponent<EtudeAdlibSkill>();
                        m_etudeAdlibSkill.SetMain(m_skillTextLead, AppResourceManager.Load<Texture>(SysPath.GetCard20(m_innerEtudeMainFlux.m_cardIdLead), "EtudeMain"));
                        m_etudeAdlibSkill.SetNumPtMain(m_innerEtudeMainFlux.m_addPointLead);
                        // The guest fills the sub slot. Here its image path comes from GetCardIcon
                        // rather than GetCard20.
                        m_etudeAdlibSkill.SetSub(m_skillTextGuest, AppResourceManager.Load<Texture>(SysPath.GetCardIcon(m_innerEtudeMainFlux.m_cardIdGuest), "EtudeMain"));
                        m_etudeAdlibSkill.SetNumPtSub(m_innerEtudeMainFlux.m_addPointGuest);
                    };
                    m_actionAdlibSkillFinish = delegate ()
                    {
                        // Both icons are switched on after a Set cut-in.
                        m_innerEtudeMainFlux.m_setActiveIcon(true, true);
                        m_adlibSkill.SetActive(false);
                        m_etudeAdlibSkill.gameObject.SetActive(false);
                    };

                    break;
                default:
                    // A null main sequence makes Set return early. That leaves this control's play
                    // list unset, and coStage ends immediately for it.
                    sq031myetude_adlibskill = null;
                    break;
            }
            m_sequence031MyWait = new SequenceControl();
            m_sequence031MyWait.m_mainSequence = sq031myetude_adlibskill;
            m_sequence031MyWait.Set();
            m_sequence031MyWait.m_startAction = m_actionAdlibSkillStart;
            m_sequence031MyWait.m_finishAction = m_actionAdlibSkillFinish;

            yield return false;
        }
        {
            //031_MyEtude
            FSequence sq031myetude = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_031_MyEtude.prefab");
            // The prefab named by m_battleMyChr01Etude is the main sequence, so this stage ends
            // when the player etude finishes. The common camera prefab runs beside it as the only
            // sub sequence.
            FSequence sq031myetude_cam = createInstanceFSequence(m_innerEtudeMainFlux.m_battleMyChr01Etude);
            m_sequence031MyEtude = new SequenceControl();
            m_sequence031MyEtude.m_mainSequence = sq031myetude_cam;
            m_sequence031MyEtude.m_subSequenceList = new FSequence[] { sq031myetude };
            m_sequence031MyEtude.Set();

            yield return false;
        }
        {
            //032_MyOut
            FSequence sq032myout_cam = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_032_MyOut.prefab");
            FSequence sq032myout_my1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_032_MyOut.prefab");
            FSequence sq032myout_my2 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_032_MyOut.prefab");
            // Player slots 21, 31, 41 and 03 reuse the slot-11 MyOut template, with the "11" link
            // path rewritten to each slot.
            FSequence sq032myout_my3 = cloneFSequence(sq032myout_my2, "Battle_MyChr21_032_MyOut", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 21));
            FSequence sq032myout_my4 = cloneFSequence(sq032myout_my2, "Battle_MyChr31_032_MyOut", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 31));
            FSequence sq032myout_my5 = cloneFSequence(sq032myout_my2, "Battle_MyChr41_032_MyOut", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 41));
            FSequence sq032myout_my6 = cloneFSequence(sq032myout_my2, "Battle_MyChr03_032_MyOut", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 3));
            FSequence sq032myout_enm1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_032_MyOut.prefab");
            // Enemy slots 12 to 52 are cloned from the slot-02 MyOut sequence, with the "02" link
            // path rewritten. For example, the first clone turns
            // "Pos_SdChr02/Link_SdChr02/SdChr02" into the slot-12 path.
            FSequence sq032myout_enm2 = cloneFSequence(sq032myout_enm1, "Battle_EnmChr12_032_MyOut", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 12));
            FSequence sq032myout_enm3 = cloneFSequence(sq032myout_enm1, "Battle_EnmChr22_032_MyOut", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 22));
            FSequence sq032myout_enm4 = cloneFSequence(sq032myout_enm1, "Battle_EnmChr32_032_MyOut", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 32));
            FSequence sq032myout_enm5 = cloneFSequence(sq032myout_enm1, "Battle_EnmChr42_032_MyOut", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 42));
            FSequence sq032myout_enm6 = cloneFSequence(sq032myout_enm1, "Battle_EnmChr52_032_MyOut", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 52));
            m_sequence032MyOut = new SequenceControl();
            m_sequence032MyOut.m_mainSequence = sq032myout_cam;
            m_sequence032MyOut.m_subSequenceList = new FSequence[] { sq032myout_my1, sq032myout_my2, sq032myout_my3, sq032myout_my4, sq032myout_my5, sq032myout_my6, sq032myout_enm1, sq032myout_enm2, sq032myout_enm3, sq032myout_enm4, sq032myout_enm5, sq032myout_enm6 };
            m_sequence032MyOut.Set();
            yield return false;
        }
        {
            //040_EnmReact
            FSequence sq040enmr = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_040_EnmReact.prefab");
            FSequence sq040enmr_enm2 = cloneFSequence(sq040enmr, "Battle_EnmChr12_040_EnmReact", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 12));
            FSequence sq040enmr_enm3 = cloneFSequence(sq040enmr, "Battle_EnmChr22_040_EnmReact", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 22));
            FSequence sq040enmr_enm4 = cloneFSequence(sq040enmr, "Battle_EnmChr32_040_EnmReact", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 32));
            FSequence sq040enmr_enm5 = cloneFSequence(sq040enmr, "Battle_EnmChr42_040_EnmReact", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 42));
            FSequence sq040enmr_enm6 = cloneFSequence(sq040enmr, "Battle_EnmChr52_040_EnmReact", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 52));
            m_sequence040EnmReact = new SequenceControl();
            m_sequence040EnmReact.m_mainSequence = sq040enmr;
            m_sequence040EnmReact.m_subSequenceList = new FSequence[] { sq040enmr_enm2, sq040enmr_enm3, sq040enmr_enm4, sq040enmr_enm5, sq040enmr_enm6 };
            m_sequence040EnmReact.Set();
            yield return false;
        }
        {
            //050_Result
            FSequence sq050res_cam;
            FSequence sq050res_c;
            FSequence sq050res_my1;
            FSequence sq050res_my2;
            FSequence sq050res_my3;
            FSequence sq050res_my4;
            FSequence sq050res_my5;
            FSequence sq050res_my6;
            FSequence sq050res_enm1;
            FSequence sq050res_enm2;
            FSequence sq050res_enm3;
            FSequence sq050res_enm4;
            FSequence sq050res_enm5;
            FSequence sq050res_enm6;

            // Only Lose takes the losing (060) prefabs. Win, GreatWin and any other value fall to
            // the default branch, which builds the winning (050) set.
            switch (m_innerEtudeMainFlux.m_resultType)
            {
                case ResultType.Lose:
                    {
                        sq050res_cam = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_060_Lose.prefab");
                        sq050res_c = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_060_Lose.prefab");

                        sq050res_my1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_060_Lose.prefab");
                        sq050res_my2 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_060_Lose.prefab");
                        sq050res_my3 = cloneFSequence(sq050res_my2, "Battle_MyChr21_060", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 21));
                        sq050res_my4 = cloneFSequence(sq050res_my2, "Battle_MyChr31_060", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 31));
                        sq050res_my5 = cloneFSequence(sq050res_my2, "Battle_MyChr41_060", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 41));
                        sq050res_my6 = cloneFSequence(sq050res_my2, "Battle_MyChr03_060", string.Format(LINK_PATH_FORMAT, 11), string.Format(LINK_PATH_FORMAT, 3));

                        sq050res_enm1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_060_Lose.prefab");
                        sq050res_enm2 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr12_060_Lose.prefab");
                        sq050res_enm3 = cloneFSequence(sq050res_enm2, "Battle_EnmChr22_060", string.Format(LINK_PATH_FORMAT, 12), string.Format(LINK_PATH_FORMAT, 22));
                        sq050res_enm4 = cloneFSequence(sq050res_enm2, "Battle_EnmChr32_060", string.Format(LINK_PATH_FORMAT, 12), string.Format(LINK_PATH_FORMAT, 32));
                        sq050res_enm5 = cloneFSequence(sq050res_enm2, "Battle_EnmChr42_060", string.Format(LINK_PATH_FORMAT, 12), string.Format(LINK_PATH_FORMAT, 42));
                        sq050res_enm6 = cloneFSequence(sq050res_enm2, "Battle_EnmChr52_060", string.Format(LINK_PATH_FORMAT, 12), string.Format(LINK_PATH_FORMAT, 52));
                        break;
                    }
                default:
                    {
                        //デフォルト勝利演出
                        sq050res_cam = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_050_Win01.prefab");
                        sq050res_c = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_050_Win01.prefab");

                        sq050res_my1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_050_Win01.prefab");
                        sq050res_my2 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_050_Win01.prefab");
                        sq050res_my3 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr21_050_Win01.prefab");

                        FSequence sq050res_my3sq;
                        string sq050res_my3linkf;
                        // UnityEngine.Random.Range(int, int) excludes its upper bound, so each
                        // call returns 0 or 1. Three independent flips choose, for slots 31, 41
                        // and 03, whether to copy the slot-11 or the slot-21 win motion. For
                        // example, flips 1, 0, 1 give slot 31 from slot 11, slot 41 from slot 21
                        // and slot 03 from slot 11.
                        if (UnityEngine.Random.Range(0, 2) == 1)
                        {
                            sq050res_my3sq = sq050res_my2;
                            sq050res_my3linkf = string.Format(LINK_PATH_FORMAT, 11);
                        }
                        else
                        {
                            sq050res_my3sq = sq050res_my3;
                            sq050res_my3linkf = string.Format(LINK_PATH_FORMAT, 21);
                        }

                        FSequence sq050res_my4sq;
                        string sq050res_my4linkf;
                        if (UnityEngine.Random.Range(0, 2) == 1)
                        {
                            sq050res_my4sq = sq050res_my2;
                            sq050res_my4linkf = string.Format(LINK_PATH_FORMAT, 11);
                        }
                        else
                        {
                            sq050res_my4sq = sq050res_my3;
                            sq050res_my4linkf = string.Format(LINK_PATH_FORMAT, 21);
                        }

                        FSequence sq050res_my5sq;
                        string sq050res_my5linkf;
                        if (UnityEngine.Random.Range(0, 2) == 1)
                        {
                            sq050res_my5sq = sq050res_my2;
                            sq050res_my5linkf = string.Format(LINK_PATH_FORMAT, 11);
                        }
                        else
                        {
                            sq050res_my5sq = sq050res_my3;
                            sq050res_my5linkf = string.Format(LINK_PATH_FORMAT, 21);
                        }

                        // Each clone is paired with the link path of the template that was
                        // actually chosen. This keeps the rewrite matching that template's owner
                        // paths, since the other slot's path would not occur in them and nothing
                        // would be rebound.
                        sq050res_my4 = cloneFSequence(sq050res_my3sq, "Battle_MyChr31_060", sq050res_my3linkf, string.Format(LINK_PATH_FORMAT, 31));
                        sq050res_my5 = cloneFSequence(sq050res_my4sq, "Battle_MyChr41_060", sq050res_my4linkf, string.Format(LINK_PATH_FORMAT, 41));
                        sq050res_my6 = cloneFSequence(sq050res_my5sq, "Battle_MyChr03_060", sq050res_my5linkf, string.Format(LINK_PATH_FORMAT, 3));

                        // Enemy slot 02's result prefab is chosen as follows. Win with m_isOverAct
                        // uses 050_Win01, and Win without it uses 051_Win02. Every other non-Lose
                        // result reaching this branch, such as GreatWin, uses 052_Win03.
                        if (m_innerEtudeMainFlux.m_resultType == ResultType.Win)
                        {
                            //勝利
                            if (m_innerEtudeMainFlux.m_isOverAct)
                            {
                                //Overaｃｔｓ
                                sq050res_enm1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_050_Win01.prefab");
                            }
                            else
                            {
                                //通常
                                sq050res_enm1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_051_Win02.prefab");
                            }
                        }
                        else
                        {
                            //圧倒
                            sq050res_enm1 = createInstanceFSequence("Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_052_Win03.prefab");
                        }

                        // Enemy slots 12 to 52 copy whichever slot-02 result sequence was chosen
                        // just above, so every enemy slot shows the same outcome motion.
                        sq050res_enm2 = cloneFSequence(sq050res_enm1, "Battle_EnmChr02_Result", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 12));
                        sq050res_enm3 = cloneFSequence(sq050res_enm1, "Battle_EnmChr22_Result", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 22));
                        sq050res_enm4 = cloneFSequence(sq050res_enm1, "Battle_EnmChr32_Result", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 32));
                        sq050res_enm5 = cloneFSequence(sq050res_enm1, "Battle_EnmChr42_Result", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 42));
                        sq050res_enm6 = cloneFSequence(sq050res_enm1, "Battle_EnmChr52_Result", string.Format(LINK_PATH_FORMAT, 2), string.Format(LINK_PATH_FORMAT, 52));
                        break;
                    }
            }

            m_sequence050Result = new SequenceControl();
            m_sequence050Result.m_mainSequence = sq050res_cam;
            // The order of this list matches the other full stages: the UI sequence first, then
            // player slots, then enemy slots. Null entries would be kept and skipped by
            // SequenceControl.
            m_sequence050Result.m_subSequenceList = new FSequence[] { sq050res_c, sq050res_my1, sq050res_my2, sq050res_my3, sq050res_my4, sq050res_my5, sq050res_my6, sq050res_enm1, sq050res_enm2, sq050res_enm3, sq050res_enm4, sq050res_enm5, sq050res_enm6 };
            m_sequence050Result.Set();
            m_sequence050Result.m_startAction = delegate ()
            {
                // The adlib icons are set to the same combination the 031 finish action uses for
                // that mode. None, or any unlisted value, leaves the icons unchanged.
                switch (m_innerEtudeMainFlux.m_adlibSkill)
                {
                    case AdlibSkill.Lead:
                        m_innerEtudeMainFlux.m_setActiveIcon(true, false);
                        break;

                    case AdlibSkill.Guest:
                        m_innerEtudeMainFlux.m_setActiveIcon(false, true);
                        break;

                    case AdlibSkill.Set:
                        m_innerEtudeMainFlux.m_setActiveIcon(true, true);
                        break;

                    default:
                        break;

                }
                string prefabPass;
                string imgUrl;
                // A loss shows the rival image built from m_rivalResource. Every other result
                // shows the lead card's GetCard20 image.
                switch (m_innerEtudeMainFlux.m_resultType)
                {
                    case ResultType.Lose:
                        prefabPass = "Prefab/UI/EtudeMain/EtudeMain_Lose.prefab";
                        imgUrl = SysPath.GetEtudeRival20(m_innerEtudeMainFlux.m_rivalResource);
                        break;

                    default:
                        prefabPass = "Prefab/UI/EtudeMain/EtudeMain_Win.prefab";
                        imgUrl = SysPath.GetCard20(m_innerEtudeMainFlux.m_cardIdLead);
                        break;
                }

                // The win or lose panel is created each time this start action runs. It receives
                // m_resultMessage as its label and the chosen texture. No finish action is set, so
                // the panel stays up after the stage ends.
                GameObject m_etudeWinLose = createInstancePanel(prefabPass);
                EtudeWinLose m_etudeWinLoseEtudeWinLose = m_etudeWinLose.GetComponent<EtudeWinLose>();
                Texture m_etudeWinLoseTexture = AppResourceManager.Load<Texture>(imgUrl, "EtudeMain");
                m_etudeWinLoseEtudeWinLose.SetLabel(m_innerEtudeMainFlux.m_resultMessage);
                m_etudeWinLoseEtudeWinLose.SetTexture(m_etudeWinLoseTexture);
            };
            yield return false;
            // The last value yielded by OnInit is true, and the enumerator ends after it.
            yield return true;
        }
        #endregion
    }

    /// <summary>
    /// 演出停止（010 登場）
    /// </summary>
    public void Stop010AllIn()
    {
        // Skip pushes every sequence in the stage to its end at high speed. The Play010AllIn
        // coroutine keeps waiting until the main sequence's finish callback clears IsPlaying, and
        // only then runs the finish action.
        m_sequence010AllIn.Skip();
    }

    /// <summary>
    /// 演出停止（020 敵登場）
    /// </summary>
    public void Stop020EnmIn()
    {
        m_sequence020EnmIn.Skip();
    }

    /// <summary>
    /// 演出停止（021 敵エチュード）
    /// </summary>
    public void Stop021EnmEtude()
    {
        // Unlike the Skip-based stops, this stops every sequence and invokes each one's finish
        // callback directly. The main sequence's listener therefore clears IsPlaying even if
        // stopping alone does not report completion.
        m_sequence021EnmEtude.Stop();
    }

    /// <summary>
    /// 演出停止（022 敵退場）
    /// </summary>
    public void Stop022EnmOut()
    {
        m_sequence022EnmOut.Skip();
    }

    /// <summary>
    /// 演出停止（030 自カード登場）
    /// </summary>
    public void Stop030MyIn()
    {
        m_sequence030MyIn.Skip();
    }

    /// <summary>
    /// 演出停止（031 自カード）
    /// </summary>
    public void Stop031MyWait()
    {
        // With no cut-in the control's play list was never built by Set, and enumerating it in
        // Skip would fail on null. The stop is skipped in that case.
        if (m_sequence031MyWait.m_mainSequence != null)
        {
            m_sequence031MyWait.Skip();
        }
    }

    /// <summary>
    /// 演出停止（031 自エチュード）
    /// </summary>
    public void Stop031MyEtude()
    {
        // The player etude stage is stopped and its finish callbacks fired, the same way as
        // Stop021EnmEtude.
        m_sequence031MyEtude.Stop();
    }

    /// <summary>
    /// 演出停止（032 自カード退場）
    /// </summary>
    public void Stop032MyOut()
    {
        m_sequence032MyOut.Skip();
    }

    /// <summary>
    /// 演出停止（050 結果）
    /// </summary>
    public void Stop050Result()
    {
        m_sequence050Result.Skip();
    }

    /// <summary>
    /// 演出再生（000 待機）
    /// </summary>
    public IEnumerator Play000Wait()
    {
        // Yielding the Coroutine returned by StartCoroutine makes the caller wait until coStage
        // has run this stage's finish action.
        yield return StartCoroutine(coStage(m_sequence000Wait));
    }

    /// <summary>
    /// 演出再生（010 登場）
    /// </summary>
    public IEnumerator Play010AllIn()
    {
        yield return StartCoroutine(coStage(m_sequence010AllIn));
    }


    /// <summary>
    /// 演出再生（020 敵駒登場）
    /// </summary>
    public IEnumerator Play020EnmIn()
    {
        yield return StartCoroutine(coStage(m_sequence020EnmIn));
    }

    /// <summary>
    /// 演出再生（021 敵エチュード）
    /// </summary>
    public IEnumerator Play021EnmEtude()
    {
        yield return StartCoroutine(coStage(m_sequence021EnmEtude));
    }

    /// <summary>
    /// 演出再生（022 敵駒退場）
    /// </summary>
    public IEnumerator Play022EnmOut()
    {
        yield return StartCoroutine(coStage(m_sequence022EnmOut));
    }

    /// <summary>
    /// 演出再生（030 自カード登場）
    /// </summary>
    public IEnumerator Play030MyIn()
    {
        yield return StartCoroutine(coStage(m_sequence030MyIn));
    }

    /// <summary>
    /// 演出再生（031 自カード）
    /// </summary>
    public IEnumerator Play031MyWait()
    {
        // When the adlib mode produced no cut-in sequence, this yields true once and returns
        // without running any stage.
        if (m_sequence031MyWait.m_mainSequence != null)
        {
            yield return StartCoroutine(coStage(m_sequence031MyWait));
        }
        else
        {
            yield return true;
        }
    }

    /// <summary>
    /// 演出再生（031 自エチュード）
    /// </summary>
    public IEnumerator Play031MyEtude()
    {
        yield return StartCoroutine(coStage(m_sequence031MyEtude));
    }

    /// <summary>
    /// 演出再生（032 自カード退場）
    /// </summary>
    public IEnumerator Play032MyOut()
    {
        yield return StartCoroutine(coStage(m_sequence032MyOut));
    }

    /// <summary>
    /// 演出再生（040 敵反応）
    /// </summary>
    public IEnumerator Play040EnmReact()
    {
        yield return StartCoroutine(coStage(m_sequence040EnmReact));
    }

    /// <summary>
    /// 演出再生（050 結果）
    /// </summary>
    public IEnumerator Play050Result()
    {
        yield return StartCoroutine(coStage(m_sequence050Result));
    }

    /// <summary>
    /// 演出再生中（050 結果）
    /// </summary>
    public bool IsPlaying050Result
    {
        // The property is true from the moment the result stage's Play starts until its main
        // sequence reports finished, or until Stop invokes that callback.
        get { return m_sequence050Result.IsPlaying; }
    }

    /// <summary>
    /// エチュード演出開始文言（ターン）
    /// </summary>
    private void setEtudeTurn(int stringId, string teamName)
    {
        // The turn panel is created only once, and its act label is set from the emotion master
        // only at creation. Later calls reactivate the same panel and update just the team label.
        // For example, stage 020 creates it with the rival name, and stage 030 reuses it with the
        // company name while keeping the first emotion label.
        if (m_etudeTurn == null)
        {
            GameObject m_etudeTurnPan = createInstancePanel("Prefab/UI/EtudeMain/EtudeMain_Turn.prefab");
            m_etudeTurn = m_etudeTurnPan.GetComponent<EtudeTurn>();
            m_etudeTurn.SetLabelAct(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Emotion, (int)m_innerEtudeMainFlux.m_emotionObject.emotion_name_id));
        }
        else
        {
            m_etudeTurn.gameObject.SetActive(true);
        }
        // The fixed string fetched by stringId is used as the format, and the team name fills its
        // {0} placeholder.
        m_etudeTurn.SetLabelTeam(string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.EtudeMain, stringId), teamName));
    }

    /// <summary>
    /// Flux_TimeLineが対象とするOwnerを入れ替える
    /// （※プレイヤーの違いによりFluxのOwner（Active状態にある必須アイテム）を動的に入れ替えるためにある。
    /// 基本プレイヤーの演出違いは、プレイヤーごとにPrefab登録する。）
    /// </summary>
    /// <param name="fSequence_">fsequence</param>
    /// <param name="oldValue_">変え前に登録されていると思われるフルパスキーワード</param>
    /// <param name="newValue_">変えたいキーワード</param>
    private void sequenceReplaceOwner(FSequence fSequence_, string oldValue_, string newValue_)
    {
        // For every timeline in every container, the owner path is rewritten with string.Replace,
        // which replaces each occurrence. The rebinding happens only if GameObject.Find locates an
        // active object at the new path. For example, "Pos_SdChr11/Link_SdChr11/SdChr11/Body" with
        // the slot-11 and slot-21 paths becomes ".../SdChr21/Body". A path without the old text,
        // or one whose new target is not found, keeps its original owner.
        foreach (var container_ in fSequence_.Containers)
        {
            foreach (var timeline_ in container_.Timelines)
            {
                //Ownerのパスを置き換えて対象を探す
                string newName_ = timeline_.OwnerPath.Replace(oldValue_, newValue_);
                GameObject findObj_ = GameObject.Find(newName_);
                if (findObj_ != null)
                {
                    fSequence_.ReplaceOwnerByPath(timeline_.OwnerPath, findObj_.transform);
                }
            }
        }
    }

    /// <summary>
    /// シーケンス開始
    /// </summary>
    private IEnumerator coStage(SequenceControl sequenceControl)
    {
        // A stage without a main sequence ends at once, without running its start or finish
        // actions. This is the case for the 031 cut-in when no adlib mode applies.
        if (sequenceControl.m_mainSequence == null)
        {
            yield break;
        }

        // The running stage is recorded so OnApplicationPause can pause or resume it. It is
        // cleared again after the finish action.
        m_sequenceControlPlaying = sequenceControl;

        if (sequenceControl.m_startAction != null)
        {
            // The start action runs before the sequences start, so panels it creates already exist
            // when the timelines begin.
            sequenceControl.m_startAction();
        }

        sequenceControl.Play();
        
        // This polls once per yield until the main sequence's finish listener clears the flag. Sub
        // sequences are not checked.
        while (sequenceControl.IsPlaying)
        {
			yield return false;
		}

        if (sequenceControl.m_finishAction != null)
        {
            sequenceControl.m_finishAction();
        }

        m_sequenceControlPlaying = null;

        yield return true;
	}

	/// <summary>
	/// プレハブを読み込んでFSequenceを取得する
	/// </summary>
	private FSequence createInstanceFSequence(string path)
    {
		// The prefab is instantiated under the sequence root, and its FSequence component is
		// returned. A prefab without one yields null.
		return createInstance(path).GetComponent<FSequence>();
	}

    private GameObject createInstance(string path)
    {
        // Every sequence prefab is parented under m_etudeSequence. Panels created through
        // createInstancePanel are not placed there.
        return createInstance(path, m_innerEtudeMainFlux.m_etudeSequence);
    }

    private GameObject createInstance(string path, GameObject parent)
    {
        // The same "EtudeMain" string is passed here as in every other load call in this class.
        return AppUIManager.CreateInstance(path, parent, "EtudeMain");
    }

    public GameObject createInstancePanel(string path)
    {
        return AppUIManager.CreateInstancePanel(path, "EtudeMain");
    }

    private FSequence cloneFSequence(FSequence fSequence, string gameobjectName, string replaceOld, string replaceNew)
    {
        // Instantiate copies the template sequence. The copy is renamed, moved under the sequence
        // root, and then has its timeline owners rebound from replaceOld to replaceNew. Until that
        // rebinding, it drives the same characters as the template.
        FSequence fseqInstance = Instantiate(fSequence);
        fseqInstance.gameObject.name = gameobjectName;
        fseqInstance.transform.parent = m_innerEtudeMainFlux.m_etudeSequence.transform;
        sequenceReplaceOwner(fseqInstance, replaceOld, replaceNew);
        return fseqInstance;
    }

    /// <summary>
    /// This holds the stage currently inside coStage, or null between stages. Only
    /// OnApplicationPause reads it.
    /// </summary>
    private SequenceControl m_sequenceControlPlaying = null;
    /// <summary>
    /// Unity calls this with true when the application is paused and false when it resumes. Only
    /// the stage recorded by coStage is paused or resumed, and nothing happens between stages.
    /// </summary>
    private void OnApplicationPause(bool state_)
    {
        if (state_)
        {
            //バックグラウンドで一時停止する
            if (m_sequenceControlPlaying != null)
            {
                m_sequenceControlPlaying.Pause();
            }
        }
        else
        {
            //フォアグラウンドで再開する
            if (m_sequenceControlPlaying != null)
            {
                m_sequenceControlPlaying.Resume();
            }
        }
    }

    /// <summary>
    /// 舞台装置演出用独自データ
    /// </summary>
    public class InnerEtudeMainFlux
    {
        /// <summary>
        /// エチュード演出シーケンスのルートGameObject本体
        /// </summary>
        public GameObject m_etudeSequence;

        /// <summary>
		/// 演出情報(ScriptableObject)
		/// </summary>
		public ScriptableObject m_messageInfoFile;

        /// <summary>
		/// 演出データ(ScriptableObject)
		/// </summary>
		public ScriptableObject m_messageDataFile;

        /// <summary>
		/// 感情アイコンデータ(ScriptableObject)
		/// </summary>
		public ScriptableObject m_emoIconFile;

        /// <summary>
		/// 演出サウンドリスト(ScriptableObject)
		/// </summary>
		public string m_soundFile;

        /// <summary>
		/// ボイスサウンドリスト(ScriptableObject)
		/// </summary>
		public string m_voiceFile;

        /// <summary>
		/// 吹き出し用GameObjext
		/// </summary>
		public GameObject m_linkBalloonObj;

        /// <summary>
        /// キャラクターの（カード）GameObjext
        /// </summary>
        public GameObject[] m_charactorObjs;

        /// <summary>
        /// フルアドリブスキル有無（他演出の入れ替えに利用）
        /// </summary>
        public AdlibSkill m_adlibSkill;

        /// <summary>
        /// 勝利演出に利用する結果種別
        /// </summary>
        public ResultType m_resultType;

        /// <summary>
        /// 勝利演出に利用するフラグ（必殺利用）
        /// </summary>
        public bool m_isOverAct;

        /// <summary>
        /// リードのカードID（演出利用）
        /// </summary>
        public int m_cardIdLead;

        /// <summary>
        /// ゲストのカードID（演出利用）
        /// </summary>
        public int m_cardIdGuest;

        /// <summary>
        /// リードのアドリブスキルID（演出利用）
        /// </summary>
        public int? m_AdlibSkillIdLead;

        /// <summary>
        /// ゲストのアドリブスキルID（演出利用）
        /// </summary>
        public int? m_adlibSkillIdGuest;

        /// <summary>
        /// ライバルのリソース
        /// </summary>
        public string m_rivalResource;

        /// <summary>
        /// ライバル名（指定があれば表示）
        /// </summary>
        public string m_rivalName;

        /// <summary>
        /// マンカイカンパニー名（指定があれば表示）
        /// </summary>
        public string m_mankaiName;

        /// <summary>
        /// エチュード感情値
        /// </summary>
        public Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject m_emotionObject;

        /// <summary>
        /// 結果（上段表示文言）
        /// </summary>
        public string m_resultMessage;

        /// <summary>
        /// バトルで発生する自１駒のエチュード演出プレハブパス
        /// </summary>
        public string m_battleMyChr01Etude;

        /// <summary>
        /// バトルで発生する敵２駒のエチュード演出プレハブパス
        /// </summary>
        public string m_battleEnmChr02Etude;


        /// <summary>
        /// リップシンクに利用するキャラクターID（演出利用）
        /// </summary>
        public int[] m_chrIds;

        /// <summary>
        /// アイコン表示切替（左がリード、右がゲスト）
        /// </summary>
        public System.Action<bool, bool> m_setActiveIcon;

        /// <summary>
        /// リードのポイント（演出利用）
        /// </summary>
        public long m_addPointLead;

        /// <summary>
        /// ゲストのポイント（演出利用）
        /// </summary>
        public long m_addPointGuest;
    }


    /// <summary>
    /// フルアドリブスキル有無
    /// </summary>
    public enum AdlibSkill
    {
        /// <summary>
        /// None, like any value not handled in the switches, means the 031 stage plays no cut-in
        /// and the result stage changes no icons.
        /// </summary>
        None = 0,
        Lead = 1,
        Guest = 2,
        Set = 3,

    }
    /// <summary>
    /// 演出シーケンス管理クラス.
    /// </summary>
    private class SequenceControl
    {
        /// <summary>
        /// メインのシーケンス
        /// </summary>
        public FSequence m_mainSequence;

        /// <summary>
        /// 直列連携させるシーケンス
        /// </summary>
        public FSequence[] m_subSequenceList;

        /// <summary>
        /// 開始時にFootとして行う処理
        /// </summary>
        public System.Action m_startAction;

        /// <summary>
        /// 終了時にFootとして行う処理
        /// </summary>
        public System.Action m_finishAction;

        /// <summary>
        /// 再生するシーケンスリスト.
        /// </summary>
        private List<FSequence> m_seqList;

        /// <summary>
        /// シーケンスが終了したらfalseになる.
        /// </summary>
        private bool m_playFlag;

        /// <summary>
        /// FSeqenceが再生中かどうかを返します.
        /// メインのシーケンスが終了するまでtrueを返します。
        /// </summary>
        /// <value><c>true</c> if is playing; otherwise, <c>false</c>.</value>
        public bool IsPlaying { get { return m_playFlag; } }

        /// <summary>
        /// FSequenceの設定.
        /// 設定が終わったら必ず呼んでください.
        /// </summary>
        public void Set()
        {
            // Without a main sequence, Set returns before building the play list. Play, Skip,
            // Stop, Pause and Resume on such a control would then enumerate a null list, so they
            // are only reached when the main sequence is set. Each call of Set also adds another
            // finish listener.
            if (m_mainSequence == null)
            {
                return;
            }
            // シーケンス終了時にプレイフラグを折る.
            m_mainSequence.OnFinishedCallback.AddListener((FSequence seq) => { m_playFlag = false; });

            // リストに詰める.
            m_seqList = new List<FSequence>();
            // The main sequence is always first in the list, followed by the subs in array order.
            // Null sub entries are kept here and skipped by every method that walks the list.
            m_seqList.Add(m_mainSequence);

            if (m_subSequenceList == null)
            {
                // 直列シーケンス再生はなし.
            }
            else
            {
                // 直列再生するなら詰める.
                for (int i = 0, count = m_subSequenceList.Length; i < count; i++)
                {
                    m_seqList.Add(m_subSequenceList[i]);
                }
            }
        }

        /// <summary>
        /// 演出再生.
        /// </summary>
        public void Play()
        {
            // The flag is raised before any sequence starts, and only the main sequence's finish
            // listener lowers it. The first pass starts and immediately pauses each sequence, and
            // the second pass resumes them all. None of them advances while the rest are still
            // being started.
            m_playFlag = true;
            int count = m_seqList.Count;

            // 一旦ポーズさせる.
            for (int i = 0; i < count; i++)
            {
                if (m_seqList[i] != null)
                {
                    m_seqList[i].Play();
                    m_seqList[i].Pause();
                }
            }

            // 再生開始.
            for (int i = 0; i < count; i++)
            {
                if (m_seqList[i] != null)
                {
                    m_seqList[i].Resume();
                }
            }
        }

        /// <summary>
        /// 演出スキップ
        /// </summary>
        public void Skip()
        {
            foreach (FSequence seq in m_seqList)
            {
                if (seq != null)
                {
                    // Every non-null sequence in the list gets the raised speed and is played from
                    // its Length, so each one is sent straight to its end.
                    seq.Speed = 999.0f; // 演出が飛ぶので速度変更.
                    seq.Play(seq.Length);   // 最後まで一気に再生.
                }
            }
        }

        /// <summary>
        /// フルで演出スキップしたいとき
        /// </summary>
        public void Stop()
        {
            foreach (var seq in m_seqList)
            {
                if (seq != null)
                {
                    seq.Stop();
                    // The finish callback is invoked by hand after Stop. For the main sequence,
                    // this runs the listener from Set that clears m_playFlag.
                    seq.OnFinishedCallback.Invoke(seq);
                }
            }
        }

        /// <summary>
        /// 演出一時停止
        /// </summary>
        public void Pause()
        {
            // Only non-null sequences are paused. Main and subs are treated alike.
            foreach (FSequence seq in m_seqList)
            {
                if (seq != null)
                {
                    seq.Pause();
                }
            }
        }

        /// <summary>
        /// 演出再開.
        /// </summary>
        public void Resume()
        {
            foreach (FSequence seq in m_seqList)
            {
                if (seq != null)
                {
                    // Every non-null sequence in the list is resumed, including ones that already
                    // finished.
                    seq.Resume();
                }
            }
        }
    }

    /// <summary>
    /// Lose selects the 060 losing sequences and the rival image. Win and GreatWin both use the win
    /// branch: Win chooses its enemy prefab by m_isOverAct, and GreatWin uses 052_Win03.
    /// </summary>
    public enum ResultType
    {
        Lose = 1,
        Win = 2,
        GreatWin = 3,
    }
}
