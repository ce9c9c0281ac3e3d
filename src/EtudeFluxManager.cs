/*
 * Loads message, emote icon, sound, voice, character and balloon assets into the base Flux
 * manager, then plays a list of Flux sequence stages one after another. onAwake starts coInit,
 * which registers each assigned asset and yields a frame after each, and only then starts coPlay.
 * coPlay runs coStage for every SequenceInfo in order and waits for each. A stage starts its main
 * and sub sequences together and ends when the main sequence reports it has finished.
 * m_sequenceControl holds only the stage that is playing now.
 */
using Flux;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 演出用Flux再生マネージャー
/// </summary>
public class EtudeFluxManager : BaseFluxManager<EtudeFluxManager>
{
    [SerializeField]
    private ScriptableObject m_messageInfoFile = null;
    [SerializeField]
    private ScriptableObject m_messageDataFile = null;
    [SerializeField]
    private ScriptableObject m_emoIconFile = null;
    [SerializeField]
    private ScriptableObject m_soundFile = null;
    [SerializeField]
    private ScriptableObject m_voiceFile = null;
    [SerializeField]
    private GameObject m_linkBalloonObj = null;
    [SerializeField]
    private GameObject[] m_charactorObjs = null;
    [SerializeField,Header("再生シーケンス設定")]
    private SequenceInfo[] m_sequenceList = null;
    /// <summary>
    /// 各メインシーケンスを再生する為のクラス
    /// </summary>
    private SequenceControl m_sequenceControl = null;

    /// <summary>
    /// m_play switches the stage on. The end of m_mainSequence, not of the sub sequences, decides
    /// when the next stage begins.
    /// </summary>
    [System.Serializable]
    public class SequenceInfo
    {
        public string m_comment;
        public bool m_play = false;
        public FSequence m_mainSequence = null;
        public FSequence[] m_subSequenceList = null;
    }

    /// <summary>
    /// 各メインシーケンスを再生する為のクラス
    /// </summary>
    private class SequenceControl
    {
        /// <summary>
        /// 再生フラグ
        /// </summary>
        private bool m_playFlag = false;

        /// <summary>
        /// 再生されているSequenceList
        /// </summary>
        private List<FSequence> m_seqList = null;

        public bool IsPlaying { get { return m_playFlag; } }
        public FSequence MainSequence { get; private set; }

        public SequenceControl(SequenceInfo sequenceInfo)
        {
            m_playFlag = false;
            MainSequence = sequenceInfo.m_mainSequence;
            // This callback is the only thing that clears the flag, so coStage keeps waiting until
            // the main sequence finishes. Sub sequences still running at that point are not waited
            // for.
            sequenceInfo.m_mainSequence.OnFinishedCallback.AddListener((FSequence seq) =>
            {
                m_playFlag = false;
            });

            m_seqList = new List<FSequence>();
            m_seqList.Add(sequenceInfo.m_mainSequence);
            // m_subSequenceList must be a non-null array, though its entries may be null because
            // Play skips them.
            int num = sequenceInfo.m_subSequenceList.Length;
            for (int i = 0; i < num; i++)
            {
                m_seqList.Add(sequenceInfo.m_subSequenceList[i]);
            }
        }

        /// <summary>
        /// シーケンス再生
        /// </summary>
        public void Play()
        {
            m_playFlag = true;
            int count = m_seqList.Count;

            // A first pass starts and pauses every sequence, and a second pass resumes them all.
            // This way none resumes before every one of them has been started.
            for (int i = 0; i < count; i++)
            {
                if (m_seqList[i] != null)
                {
                    m_seqList[i].Play();
                    m_seqList[i].Pause();
                }
            }
            for (int i = 0; i < count; i++)
            {
                if (m_seqList[i] != null)
                {
                    m_seqList[i].Resume();
                }
            }
        }
    }

    //スーパーのAwake
    protected override void onAwake()
    {
        base.onAwake();
        StartCoroutine(coInit());
    }

    /// <summary>
    /// メッセージ情報の追加など初期化を行うコルーチン
    /// </summary>
    /// <returns>The init.</returns>
    private IEnumerator coInit()
    {
        // Character ids handed over with the voice data to AddVoiceData.
        int[] m_charactorIds = new int[]
        {
            1, 2, 3, 4, 5, 6
        };

        // Each asset is optional, so only the assigned ones are registered, with one frame yielded
        // after each registration.
        if (m_messageInfoFile != null)
        {
            AddMessageInfoData<FluxMessageInfoScriptableObject>(m_messageInfoFile);
            yield return false;
        }

        if (m_messageDataFile != null)
        {
            AddMessageData<FluxMessageDataScriptableObject>(m_messageDataFile);
            yield return false;
        }

        if (m_emoIconFile != null)
        {
            AddEmoIconData<FluxEmoIconScriptableObject>(m_emoIconFile);
            yield return false;
        }

        if (m_soundFile != null)
        {
            AddSoundData<FluxSoundScriptableObject>(m_soundFile, new PerformanceFluxCriSound());
            yield return false;
        }

        if (m_voiceFile != null)
        {
            AddVoiceData<FluxVoiceScriptableObject>(m_charactorIds, m_voiceFile, new PerformanceFluxCriVoice());
            yield return false;
        }
        if (m_charactorObjs != null)
        {
            SetSdChrObject(m_charactorObjs);
            yield return false;
        }

        if (m_linkBalloonObj != null)
        {
            SetLinkBalloon(m_linkBalloonObj);
            yield return false;
        }
        // Playback starts only after every registration above has run.
        StartCoroutine(coPlay());
        yield return false;
    }

    /// <summary>
    /// 各Sequenceを再生する為のコルーチン
    /// coStageを使用してシーケンス再生を行う
    /// </summary>
    private IEnumerator coPlay()
    {
        int m_count = m_sequenceList.Length;
        for (int i = 0; i < m_count; i++)
        {
            // Waiting on coStage makes the stages run strictly one after another in array order.
            yield return StartCoroutine(coStage(m_sequenceList[i]));
        }
        yield return false;
    }

    /// <summary>
    /// Sequenceの再生に使用するコルーチン
    /// </summary>
    /// <param name="sequence">Sequence.</param>
    private IEnumerator coStage(SequenceInfo sequence)
    {
        //Sequenceが無ければ再生しない
        if (sequence.m_mainSequence == null) yield break;
        if (!sequence.m_play) yield break;
        m_sequenceControl = new SequenceControl(sequence);
        m_sequenceControl.Play();
        // Polled once per frame. The finished callback registered in SequenceControl is what ends
        // the loop.
        while (m_sequenceControl.IsPlaying)
        {
            yield return false;
        }
        yield return true;
    }
}
