/*
 * Drives the main outing HUD: a hide button, a skip button and a segment gauge. OnInit wires the
 * buttons and gives the gauge this component to run coroutines. OnStart shows everything and OnEnd
 * hides it. Hiding with the left button hands input to the scene tap area, and the next tap
 * restores the HUD and releases the tap area again. GaugeStart forwards to the nested Gauge, which
 * lights segments one by one and then plays a clear or failure result.
 */
using System.Collections;
using UnityEngine;

public class OutingCtrlMain : MonoBehaviour
{
    [Header("表示ボタン")]
    [SerializeField]
    private CommonButton m_ctrlBtnL;

    [SerializeField]
    private CommonAnimatorObject m_ctrlBtnLAnim;

    [Header("スキップボタン")]
    [SerializeField]
    private CommonButton m_ctrlBtnR;

    [SerializeField]
    private CommonAnimatorObject m_ctrlBtnRAnim;

    [Header("AnchorC")]
    [SerializeField]
    private GameObject m_anchorC;

    [Header("ゲージ")]
    [SerializeField]
    private Gauge m_gauge;

    /// <summary>
    /// Skip callback supplied to OnInit; onSkip ignores presses while it is null.
    /// </summary>
    private System.Action m_skipDel;

    [System.Serializable]
    class Gauge
    {
        [Header("ゲージアニメーション")]
        [SerializeField]
        private CommonAnimatorObject m_ctrlGauge;
        [Header("ゲージフル")]
        [SerializeField]
        private AnimatorObject m_ctrlAll;
        [Header("1ゲージ")]
        [SerializeField]
        private AnimatorObject[] m_ctrlSoloGaugeArray;
        private MonoBehaviour m_mono;
        /// <summary>
        /// Read through MaxGaugeCount; gaugeAnim indexes the segment array directly, so a count
        /// above the array length fails.
        /// </summary>
        public int maxCount = 5;
        private const string GaugeResult_Clear = "GaugeResult_Clear";
        private const string GaugeResult_Failure = "GaugeResult_Failure";
        private const string GaugeResult_Off = "GaugeResult_Off";
        private const string GaugeOn = "Gauge_On";
        private const string GaugeOff = "Gauge_Off";

        /// <summary>
        /// Plays the off clip on every segment so each run starts empty.
        /// </summary>
        public void Init(MonoBehaviour mono_)
        {
            m_mono = mono_;
            int length = m_ctrlSoloGaugeArray.Length;
            for (int i = 0; i < length; i++)
            {
                m_ctrlSoloGaugeArray[i].AnimPlay(GaugeOff);
            }
        }

        public void On()
        {
            m_ctrlGauge.On(null, true);
        }

        public void Off()
        {
            m_ctrlGauge.Off(null, true);
        }

        private void gaugeResult(bool isFull_)
        {
            if (isFull_)
            {
                m_ctrlAll.AnimPlay(GaugeResult_Clear);
            }
            else
            {
                m_ctrlAll.AnimPlay(GaugeResult_Failure, () => { m_ctrlAll.AnimPlay(GaugeResult_Off); });
            }
        }

        public void GaugeStart(float startSeconds_, float gaugeInSeconds_, int gaugeInCount_, bool isClear_)
        {
            m_mono.StartCoroutine(gaugeAnim(startSeconds_, gaugeInSeconds_, gaugeInCount_, isClear_));
        }

        /// <summary>
        /// On failure, one fewer segment lights and an extra interval is waited, so both outcomes
        /// take the same time. With count 5, interval 0.2 and failure, four segments light at 0.2
        /// to 0.8 s after the start delay. The result then plays at 1.0 s, the failure clip
        /// followed by the off clip.
        /// </summary>
        private IEnumerator gaugeAnim(float startSeconds_, float gaugeInSeconds_, int gaugeInCount_, bool isClear_)
        {
            yield return new WaitForSeconds(startSeconds_);

            if (!isClear_)
            {
                gaugeInCount_--;
            }

            for (int index = 0; index < gaugeInCount_; index++)
            {
                yield return new WaitForSeconds(gaugeInSeconds_);
                m_ctrlSoloGaugeArray[index].AnimPlay(GaugeOn);
            }
            if (!isClear_)
            {
                yield return new WaitForSeconds(gaugeInSeconds_);
            }

            gaugeResult(isClear_);
        }
    }
    [System.Serializable]
    class AnimatorObject
    {
        [SerializeField]
        private Animator m_anime;
        private AnimatorHelper m_animeHelper;
        protected System.Action m_finishDel;
        public AnimatorHelper Anime
        {
            get
            {
                if(m_animeHelper == null)
                {
                    m_animeHelper = AnimatorHelper.Get(m_anime);
                }
                return m_animeHelper;
            }
        }

        /// <summary>
        /// Each call replaces the stored callback, so only the latest caller is notified. The
        /// animator is stopped before the new clip plays.
        /// </summary>
        public void AnimPlay(string animName_, System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Stop();
            Anime.Play(animName_, (go) => { onFinish(); });
        }

        protected void onFinish()
        {
            if(m_finishDel != null)
            {
                m_finishDel();
            }
        }
    }

    public GameObject AnchorC { get { return m_anchorC; } }

    public int MaxGaugeCount { get { return m_gauge.maxCount; } }

    /// <summary>
    /// Binds the left button to hiding the HUD and the right button to the skip callback, and
    /// resets the gauge segments.
    /// </summary>
    public void OnInit(System.Action onSkillDel_)
    {
        m_skipDel = onSkillDel_;

        m_ctrlBtnL.SetDelegate(onDisable);
        m_ctrlBtnR.SetDelegate(onSkip);

        m_gauge.Init(this);
    }
    public void OnStart()
    {
        On();
    }

    /// <summary>
    /// tapAreaNonActive shows the HUD and releases the tap area, then Off hides it again, so the
    /// HUD ends hidden with no tap handler.
    /// </summary>
    public void OnEnd()
    {
        tapAreaNonActive();
        Off();
    }

    public void Off()
    {
        m_gauge.Off();
        m_ctrlBtnLAnim.Off(null, true);
        m_ctrlBtnRAnim.Off(null, true);
    }

    public void On()
    {
        m_gauge.On();
        m_ctrlBtnLAnim.On(null, true);
        m_ctrlBtnRAnim.On(null, true);
    }

    public void GaugeStart(float startSeconds_, float gaugeInSeconds_, int gaugeInCount_, bool isClear_)
    {
        m_gauge.GaugeStart(startSeconds_, gaugeInSeconds_, gaugeInCount_, isClear_);
    }

    // フキダシ非表示
    private void onDisable(CommonButton.State onPress)
    {
        tapAreaActive();
        Off();
    }

    // スキップ
    private void onSkip(CommonButton.State onPress)
    {
        if (m_skipDel != null)
        {
            m_skipDel();
        }
    }

    private void tapAreaNonActive()
    {
        On();
        AppScene<AppSceneOutingMain>.Instance.TapAreaEnable(false);
        AppScene<AppSceneOutingMain>.Instance.TapAreaDel = null;
    }

    /// <summary>
    /// Installs tapAreaNonActive as the tap handler, which shows the HUD again and clears itself on
    /// the first tap.
    /// </summary>
    private void tapAreaActive()
    {
        Off();
        AppScene<AppSceneOutingMain>.Instance.TapAreaEnable(true);
        AppScene<AppSceneOutingMain>.Instance.TapAreaDel = tapAreaNonActive;
    }
}
