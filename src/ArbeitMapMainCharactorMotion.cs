/*
 * Drives the Animator-based motion of one character on the part-time-job map through a small state
 * machine. Public Change calls pick a MotionType, and changeState stores the matching per-frame
 * function in m_func, which Update runs each frame. The nested Motion classes wrap single clips,
 * with the body, face and angle on separate Animators of the SdChr. MotionWait, created later by
 * InitWait, counts idle time and plays a randomly chosen idle sequence with emo icons. MotionSE
 * plays footstep sounds as walk or run clips cross fixed points in their cycle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ArbeitMapMainCharactorMotion
{
    private MotionNormal m_normal;
    private MotionWalk m_walk;
    private MotionRun m_run;
    private MotionJump m_jump;
    private MotionFace m_face;
    private MotionAngle m_angle;
    private MotionSpeak m_speak;
    private MotionWait m_wait;

    /// <summary>
    /// m_mono and m_map hold the same map object: m_mono starts coroutines, and m_map supplies
    /// MoveAngle, AddForce and IsFlick to the walk and run functions.
    /// </summary>
    private MonoBehaviour m_mono;
    private ArbeitMapMainCharactor.SdChr m_sdchr;
    private ArbeitMapMain m_map;
    private MotionSE m_se;
    public ArbeitMapMainCharactorMotion(ArbeitMapMain map_, ArbeitMapMainCharactor.SdChr sdChr_, string tagName_)
    {
        m_mono = map_;
        m_map = map_;
        m_sdchr = sdChr_;

        create();
        init();
    }

    public enum MotionType
    {
        None,
        Normal,
        Walk,
        Run,
        Jump,
        Bow1,
        Bow2
    }

    public MotionWalk Walk { get { return m_walk; } }
    public MotionFace Face { get { return m_face; } }
    public MotionAngle Angle { get { return m_angle; } }

    /// <summary>
    /// Maps each handled MotionType to its per-frame function; Bow1 and Bow2 have no entry, so
    /// changeState must never be given them.
    /// </summary>
    private Dictionary<MotionType, Action> m_funcDic;
    private Action m_func;

    private MotionType m_motionType;
    /// <summary>
    /// The setter copies the old value into m_motionTypePrev before overwriting, so funcBase can
    /// tell which motion it is blending out of.
    /// </summary>
    private MotionType Motion
    {
        get
        {
            return m_motionType;
        }
        set
        {
            m_motionTypePrev = m_motionType;
            m_motionType = value;
        }
    }
    private MotionType m_motionTypePrev;

    private float m_currentActTime;
    /// <summary>
    /// True only after SpotJump; funcJump does nothing, so the state stays Jump until another
    /// Change call replaces it.
    /// </summary>
    public bool JumpState { get { return m_motionType == MotionType.Jump ? true : false; } }
    public bool IsDirRight { get { return m_isDirRight; } }
    /// <summary>
    /// Keeps the old direction in m_isDirRightPrev; Update compares the two so the angle clip is
    /// re-applied once per change, not every frame.
    /// </summary>
    public bool DirRight { set { m_isDirRightPrev = m_isDirRight; m_isDirRight = value; } }
    private bool m_isDirRight;
    private bool m_isDirRightPrev;

    /// <summary>
    /// Until this is called m_wait is null, and every idle-related call below returns without doing
    /// anything.
    /// </summary>
    public void InitWait(Dictionary<string, EmoIconScript> dic_)
    {
        m_wait = new MotionWait(this, dic_);
    }

    public void SE(bool on_)
    {
        m_se.On = on_;
    }

    /// <summary>
    /// Each wrapper is bound to the Animator it drives: the body Act, Face or Angle, with
    /// MotionSpeak taking both Act and Face.
    /// </summary>
    private void create()
    {
        m_normal = new MotionNormal(m_mono, m_sdchr.Act);
        m_walk = new MotionWalk(m_mono, m_sdchr.Act);
        m_run = new MotionRun(m_mono, m_sdchr.Act);
        m_jump = new MotionJump(m_mono, m_sdchr.Act);
        m_face = new MotionFace(m_mono, m_sdchr.Face);
        m_angle = new MotionAngle(m_mono, m_sdchr.Angle);
        m_speak = new MotionSpeak(m_mono, m_sdchr.Act, m_sdchr.Face);
        m_se = new MotionSE();
    }

    /// <summary>
    /// The state starts as Normal with funcBase queued, so the first Update plays the idle clip and
    /// then drops to None.
    /// </summary>
    private void init()
    {
        m_motionType = MotionType.Normal;
        m_motionTypePrev = MotionType.Normal;
        m_func = funcBase;

        m_funcDic = new Dictionary<MotionType, Action>()
        {
            {MotionType.None, funcNone },
            {MotionType.Normal, funcBase },
            {MotionType.Walk, funcWalk },
            {MotionType.Run, funcRun },
            {MotionType.Jump, funcJump },
        };
    }

    public void ChangeBase()
    {
        changeState(MotionType.Normal);
    }

    /// <summary>
    /// Plays the jump clip straight away without changing the state, so m_func and JumpState are
    /// left as they were.
    /// </summary>
    public void ChangeJump(Action result_ = null)
    {
        m_jump.Jump(0, 0, result_);
    }

    /// <summary>
    /// Gives the walk 0.32 seconds of frames; funcWalk counts this down and then hands control back
    /// to funcBase unless another ChangeWalk refills it.
    /// </summary>
    public void ChangeWalk()
    {
        m_currentActTime = 0.32f;

        // Stopping the idle sequence first makes its coroutines exit, so they cannot restart the
        // idle clip over the walk.
        waitStop();
        m_face.Base();
        changeState(MotionType.Walk);
    }

    public void ChangeRun()
    {
        waitStop();
        m_face.Base();
        changeState(MotionType.Run);
    }

    /// <summary>
    /// Direction right plays the reversed angle clip, and direction left plays the base one.
    /// </summary>
    public void ChangeAngle()
    {
        if (IsDirRight)
        {
            m_angle.Reverse();
        }
        else
        {
            m_angle.Base();
        }
    }

    /// <summary>
    /// Advances the idle timer; the caller decides on which frames idle time should pass.
    /// </summary>
    public void WaitUpdate(float delta_)
    {
        if (m_wait != null)
        {
            m_wait.TimeUpdate(delta_);
        }
    }

    public void SpotJump()
    {
        waitStop();
        m_face.Base();
        changeState(MotionType.Jump);
        m_currentActTime = 0;
    }

    public void Speak(string clipAct_, string clipFace_, Action result_)
    {
        m_speak.Speak(clipAct_, clipFace_, result_);
    }

    public void SpeakStop()
    {
        m_speak.Stop();
    }

    public void Wait(float normalizedTime_ = 0, float blendTime_ = 0, Action result_ = null)
    {
        m_normal.Wait(normalizedTime_, blendTime_, result_);
    }

    public void AngleBase()
    {
        m_angle.Base();
    }

    public void AngleReverse()
    {
        m_angle.Reverse();
    }

    /// <summary>
    /// type_ must be a key of m_funcDic, or the dictionary indexer throws.
    /// </summary>
    private void changeState(MotionType type_)
    {
        Motion = type_;
        m_func = m_funcDic[type_];
    }

    public void WaitStop()
    {
        waitStop();
    }

    public void WaitReset()
    {
        waitReset();
    }

    private void waitReset()
    {
        if (m_wait == null) return;
        m_wait.Reset();
    }

    private void waitStop()
    {
        if (m_wait == null) return;
        m_wait.Stop();
    }

    /// <summary>
    /// Runs the current state function, then re-applies the angle only when DirRight has been set
    /// to a new value since the last sync.
    /// </summary>
    public void Update()
    {
        if (m_func != null) m_func();
        if (m_isDirRight == m_isDirRightPrev) return;

        m_isDirRightPrev = m_isDirRight;
        ChangeAngle();
    }

    private void funcNone()
    {
    }

    /// <summary>
    /// Runs for one frame only: it plays idle, restarts the idle timer, resets the face and then
    /// switches to funcNone. The blend depends on the previous motion, for example 0.2 seconds when
    /// funcRun ended while in Walk, 0.15 after Jump, otherwise an instant cut.
    /// </summary>
    private void funcBase()
    {
        float blendTime = 0;
        if (m_motionTypePrev == MotionType.Walk)
        {
            blendTime = 0.2f;
        }
        else if (m_motionTypePrev == MotionType.Jump)
        {
            blendTime = 0.15f;
        }

        m_normal.Wait(0, blendTime);
        waitReset();
        m_face.Base();
        changeState(MotionType.None);
    }

    /// <summary>
    /// Each frame replays the walk clip slightly ahead of its current position, so a larger
    /// MoveAngle makes the cycle run faster.
    /// </summary>
    public void funcWalk()
    {
        float blendTime = 0;
        float normalizedTime = 0;
        normalizedTime = m_sdchr.Act.GetCurrentAnimatorStateInfo(0).normalizedTime;
        // For example, a MoveAngle of -0.5 gives add 0.05, so a clip at 0.40 is restarted at 0.45.
        float add = Mathf.Abs(m_map.MoveAngle) * 0.1f;
        m_se.Walk(normalizedTime, add);
        normalizedTime += add;
        m_walk.Walk(normalizedTime, blendTime);

        // This sets m_func directly instead of calling changeState, so m_motionType stays Walk
        // while funcBase runs.
        m_currentActTime -= AppTime.deltaTime;
        if (m_currentActTime <= 0)
        {
            m_func = funcBase;
        }
    }

    /// <summary>
    /// Below a force of 0.1 the run clip is no longer advanced; the character drops to a walk once,
    /// and the state ends as soon as the map reports no flick.
    /// </summary>
    public void funcRun()
    {
        float blendTime = 0;
        float normalizedTime = 0;
        float force = Mathf.Abs(m_map.AddForce);

        if (force >= 0.1f)
        {
            normalizedTime = m_sdchr.Act.GetCurrentAnimatorStateInfo(0).normalizedTime;
            float add = force * 0.1f;
            m_se.Run(normalizedTime, add);
            normalizedTime += add;
            m_run.Run(normalizedTime, blendTime);
        }
        else if (m_motionType == MotionType.Run)
        {
            // This changes only the type and leaves m_func as funcRun, so on later frames this
            // branch is skipped and the walk clip is not restarted every frame.
            Motion = MotionType.Walk;
            m_walk.Walk(normalizedTime, 0.2f);
        }

        // changeState(Normal) swaps m_func to funcBase, which runs on the next Update.
        if (!m_map.IsFlick())
        {
            changeState(MotionType.Normal);
        }
    }

    public void funcJump()
    {
    }

    public class MotionNormal : MotionBase
    {
        public const string Motion = "Act_001_Wait_001";
        public MotionNormal(MonoBehaviour mono_, Animator anim_) : base(mono_, anim_) { }

        public void Wait(float normalizedTime_ = 0, float blendTime_ = 0, Action result_ = null)
        {
            anim(Motion, normalizedTime_, blendTime_, result_);
        }
    }

    public class MotionWalk : MotionBase
    {
        public const string Motion = "Act_002_Walk_001";
        public MotionWalk(MonoBehaviour mono_, Animator anim_) : base(mono_, anim_) { }

        public void Walk(float normalizedTime_ = 0, float blendTime_ = 0, Action result_ = null)
        {
            anim(Motion, normalizedTime_, blendTime_, result_);
        }
    }

    public class MotionRun : MotionBase
    {
        public const string Motion = "Act_003_Run_001";
        public MotionRun(MonoBehaviour mono_, Animator anim_) : base(mono_, anim_) { }

        public void Run(float normalizedTime_ = 0, float blendTime_ = 0, Action result_ = null)
        {
            anim(Motion, normalizedTime_, blendTime_, result_);
        }
    }

    public class MotionJump : MotionBase
    {
        public const string Motion = "Act_601_Arbeit_Jump";
        public MotionJump(MonoBehaviour mono_, Animator anim_) : base(mono_, anim_) { }

        public void Jump(float normalizedTime_ = 0, float blendTime_ = 0, Action result_ = null)
        {
            anim(Motion, normalizedTime_, blendTime_, result_);
        }
    }

    /// <summary>
    /// Has no play method of its own; its clip is played through the inherited Play.
    /// </summary>
    public class MotionBow : MotionBase
    {
        public const string Motion = "Act_601_Arbeit_Speak_001";
        public MotionBow(MonoBehaviour mono_, Animator anim_) : base(mono_, anim_) { }
    }

    public class MotionFace : MotionBase
    {
        public const string Motion = "Face_Base";
        public MotionFace(MonoBehaviour mono_, Animator anim_) : base(mono_, anim_) { }

        public void Base(float normalizedTime_ = 0, float blendTime_ = 0, Action result_ = null)
        {
            anim(Motion, normalizedTime_, blendTime_, result_);
        }
    }

    public class MotionAngle : MotionBase
    {
        public const string Motion = "Angle_Base";
        public const string Motion2 = "Angle_Reverse";
        public MotionAngle(MonoBehaviour mono_, Animator anim_) : base(mono_, anim_) { }

        public void Base(float normalizedTime_ = 0, float blendTime_ = 0, Action result_ = null)
        {
            anim(Motion, normalizedTime_, blendTime_, result_);
        }

        public void Reverse(float normalizedTime_ = 0, float blendTime_ = 0, Action result_ = null)
        {
            anim(Motion2, normalizedTime_, blendTime_, result_);
        }
    }

    ////ボディとフェイスの物を設定
    public class MotionSpeak : MotionBase
    {
        private Animator m_face;
        public MotionSpeak(MonoBehaviour mono_, Animator act_, Animator face_) : base(mono_, act_)
        {
            m_face = face_;
        }

        /// <summary>
        /// The face clip gets no callback, so result_ fires when the body clip's helper reports
        /// completion; result_ must not be null.
        /// </summary>
        public void Speak(string actClip_, string faceClip_, Action result_)
        {
            animHelper(m_face, faceClip_);
            animHelper(m_anim, actClip_, 0, go =>
            {
                result_.Invoke();
            });
        }

        public void Stop()
        {
            AnimatorHelper.Get(m_anim).Stop();
            AnimatorHelper.Get(m_face).Stop();
        }
    }

    /// <summary>
    /// Base class for all clip wrappers: it owns the Animator it plays on and the MonoBehaviour
    /// used to run completion coroutines.
    /// </summary>
    public class MotionBase
    {
        protected Animator m_anim;
        private MonoBehaviour m_mono;
        public MotionBase(MonoBehaviour mono_, Animator act_)
        {
            m_anim = act_;
            m_mono = mono_;
        }

        public void Play(string clipName_, float normalizedTime_ = 0, float blendTime_ = 0, Action result_ = null)
        {
            anim(clipName_, normalizedTime_, blendTime_, result_);
        }

        /// <summary>
        /// A normalized start of 1 or more first stops the helper, so the clip is started again
        /// from a stopped state.
        /// </summary>
        protected void animHelper(Animator animator_, string clip_, float normalizedTime_ = 0, GameObjectDelegate result_ = null)
        {
            if (normalizedTime_ >= 1) AnimatorHelper.Get(animator_).Stop();
            AnimatorHelper.Get(animator_).Play(clip_, normalizedTime_, result_);
        }

        /// <summary>
        /// A positive blendTime_ cross-fades on layer 0, while zero or a negative value cuts with
        /// Play. A completion watcher is started only when a callback is given.
        /// </summary>
        protected void anim(string clipName_, float normalizedTime_, float blendTime_, Action result_ = null)
        {
            if (blendTime_ > 0)
            {
                m_anim.CrossFade(clipName_, blendTime_, 0, normalizedTime_);
            }
            else
            {
                m_anim.Play(clipName_, 0, normalizedTime_);
            }

            if (result_ == null) return;
            m_mono.StartCoroutine(watchAnim(m_anim, result_));
        }

        protected void anim(Animator anim_, string clipName_, float normalizedTime_, float blendTime_, Action result_ = null)
        {
            if (blendTime_ > 0)
            {
                anim_.CrossFade(clipName_, blendTime_, 0, normalizedTime_);
            }
            else
            {
                anim_.Play(clipName_, 0, normalizedTime_);
            }

            if (result_ == null) return;
            m_mono.StartCoroutine(watchAnim(anim_, result_));
        }

        /// <summary>
        /// Waits one frame so the Play or CrossFade has taken effect, then polls layer 0 until
        /// normalizedTime reaches 1 or the Animator is destroyed, and then calls result_.
        /// </summary>
        private IEnumerator watchAnim(Animator anim_, Action result_)
        {
            yield return 0;
            while (anim_ != null && anim_.GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
            {
                yield return 0;
            }

            result_.Invoke();
        }
    }

    /// <summary>
    /// Idle timer and idle sequence player. The constructor draws a wait time, TimeUpdate counts up
    /// to it and then starts an act sequence, and finishing the sequence calls WaitReset to draw a
    /// new wait.
    /// </summary>
    public class MotionWait
    {
        public MotionWait(ArbeitMapMainCharactorMotion motion_, Dictionary<string, EmoIconScript> emoList_)
        {
            m_motion = motion_;
            m_act = motion_.m_sdchr.Act;
            m_face = motion_.m_sdchr.Face;
            // Two wait times of equal weight, 50 and 50, so each idle pause is 5 or 7 seconds.
            m_timeRateList = new MotionTimeRate[]
            {
                new MotionTimeRate(50, 5.0f),
                new MotionTimeRate(50, 7.0f)
            };
            // The one act group is a chain of three steps, each shown for its finishEmoTime in
            // seconds; emoList_ must contain both keys used here, or the constructor throws.
            m_timeActList = new MotionTimeAct[]
            {
                new MotionTimeAct(33,
                   new MotionAct[]
                   {
                       new MotionAct("Act_601_Arbeit_A_001", "Face_Arbeit_A_1", emoList_["Emo07"], "Emo07", 2.0f),
                       new MotionAct("Act_601_Arbeit_A_002", "Face_Arbeit_A_2", emoList_["Emo12"], "Emo12", 10.0f),
                       new MotionAct("Act_601_Arbeit_A_003", "Face_Arbeit_A_3", null, string.Empty, 2.34f),
                   }),
            };

            m_actChangeCall = waitAnim;
            m_forceOutFlg = false;
            // m_currentTime starts at its default of 0, so the timer is already running when the
            // constructor returns.
            lotteryTime();
        }

        private class MotionTimeRate
        {
            public int rate;
            public float waitTime;
            public MotionTimeRate(int rate_, float waitTime_)
            {
                rate = rate_;
                waitTime = waitTime_;
            }
        }

        public class MotionTimeAct
        {
            public int rate;
            public MotionAct[] act;
            public MotionTimeAct(int rate_, MotionAct[] act_)
            {
                rate = rate_;
                act = act_;
            }
        }

        public class MotionAct
        {
            public string animeBody;
            public string animeFace;
            public EmoIconScript emoScript;
            public string animeEmo;
            public float finishEmoTime;
            public MotionAct(string animeBody_, string animeFace_, EmoIconScript emoScript_, string animeEmo_, float finishEmoTime_)
            {
                animeBody = animeBody_;
                animeFace = animeFace_;
                emoScript = emoScript_;
                animeEmo = animeEmo_;
                finishEmoTime = finishEmoTime_;
            }
        }

        private Action<MotionTimeAct> m_actChangeCall;
        private float m_currentTime;
        private MotionTimeRate[] m_timeRateList;
        private MotionTimeAct[] m_timeActList;

        private MotionTimeRate m_currentMotionTime;
        private MotionTimeAct m_currentMotionAct;

        private bool m_forceOutFlg;

        private Animator m_act;
        private Animator m_face;
        private ArbeitMapMainCharactorMotion m_motion;

        /// <summary>
        /// A negative m_currentTime means the timer is paused: this happens after an act has been
        /// triggered or after Stop, and only Reset restarts counting.
        /// </summary>
        public void TimeUpdate(float deltaTime_)
        {
            if (0 <= m_currentTime)
            {
                if (m_currentMotionTime.waitTime <= m_currentTime)
                {
                    m_currentTime = -1;
                    lotteryAct();

                    if (m_actChangeCall != null)
                    {
                        m_actChangeCall(m_currentMotionAct);
                    }
                }
                else
                {
                    m_currentTime += deltaTime_;
                }
            }
        }

        /// <summary>
        /// Clears the stop flag, restarts the count from zero and draws a new wait time.
        /// </summary>
        public void Reset()
        {
            m_forceOutFlg = false;
            m_currentTime = 0.0f;
            lotteryTime();
        }

        /// <summary>
        /// The stop flag makes the running watch coroutines leave their loops on their next check.
        /// </summary>
        public void Stop()
        {
            m_currentTime = -1;
            m_forceOutFlg = true;
        }

        public bool IsStop()
        {
            return m_forceOutFlg;
        }

        /////待機モーションの処理全部
        private void waitAnim(MotionTimeAct actData_)
        {
            animePlay(actData_, 0.0f, 0.0f, waitAnimStart, waitAnimEnd, waitAnimFinish);
        }

        /// <summary>
        /// Only entry 0 gets its body and face clips played; the watch coroutine then steps through
        /// the later entries by calling start_ and end_ on them.
        /// </summary>
        private void animePlay(MotionTimeAct motionAct_, float normalizedTime_, float blendTime_, Action<MotionAct> start_, Action<MotionAct> end_, Action<MotionAct> finish_)
        {
            int animeIdx = 0;

            MotionAct act = motionAct_.act[animeIdx];
            if (blendTime_ > 0)
            {
                m_act.CrossFade(act.animeBody, blendTime_, 0, normalizedTime_);
                m_face.CrossFade(act.animeFace, blendTime_, 0, normalizedTime_);
                start_(act);
            }
            else
            {
                m_act.Play(act.animeBody, 0, normalizedTime_);
                m_face.Play(act.animeFace, 0, normalizedTime_);
                start_(act);
            }

            if (finish_ != null)
            {
                m_motion.m_mono.StartCoroutine(animePlayWatch(motionAct_, animeIdx, start_, end_, finish_));
            }
        }

        /// <summary>
        /// Advances one step each time timeCnt reaches the step's finishEmoTime, calling end_ on
        /// the old step and start_ on the new one. It exits when the steps run out or Stop is
        /// called, and then calls finish_.
        /// </summary>
        private IEnumerator animePlayWatch(MotionTimeAct motionAct_, int idx_, Action<MotionAct> start_, Action<MotionAct> end_, Action<MotionAct> finish_)
        {
            yield return 0;

            int animeIdx = idx_;
            float timeCnt = 0.0f;
            while (true)
            {
                if (IsStop())
                {
                    break;
                }

                timeCnt += AppTime.deltaTime;

                // For example, with steps of 2.0, 10.0 and 2.34 seconds, step changes happen at
                // about 2 and 12 seconds, and the chain ends at about 14.34 seconds.
                if (motionAct_.act[animeIdx].finishEmoTime <= timeCnt)
                {
                    timeCnt = 0.0f;
                    end_(motionAct_.act[animeIdx]);
                    animeIdx++;
                    if (motionAct_.act.Length <= animeIdx)
                    {
                        break;
                    }
                    start_(motionAct_.act[animeIdx]);
                }
                yield return new WaitForEndOfFrame();
            }

            // act is null when the chain ran to the end, because end_ has already closed the last
            // step; a stopped chain passes the step that is still open.
            MotionAct act = null;
            if (animeIdx < motionAct_.act.Length)
            {
                act = motionAct_.act[animeIdx];
            }
            finish_(act);
        }

        /// <summary>
        /// Steps with an empty emo name have no icon and are skipped here, so their null emoScript
        /// is never touched.
        /// </summary>
        private void waitAnimStart(MotionAct motion_)
        {
            if (0 < motion_.animeEmo.Length)
            {
                motion_.emoScript.gameObject.SetActive(true);
                motion_.emoScript.ctrlFukiBaseAnimator.Play(motion_.animeEmo + "_In");
                // Once the intro clip reaches its end, or the sequence is stopped, the icon
                // switches to its looping _On clip.
                m_motion.m_mono.StartCoroutine(waitAnimeWatch(motion_.emoScript.ctrlFukiBaseAnimator, delegate { motion_.emoScript.ctrlFukiBaseAnimator.Play(motion_.animeEmo + "_On"); }));
            }
        }

        private void waitAnimEnd(MotionAct motion_)
        {
            if (0 < motion_.animeEmo.Length)
            {
                motion_.emoScript.ctrlFukiBaseAnimator.Play(motion_.animeEmo + "_Off");
                motion_.emoScript.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// After a natural end it returns to the idle clip and restarts the timer; after a Stop it
        /// only resets the face, because the new motion owns the body.
        /// </summary>
        private void waitAnimFinish(MotionAct motion_)
        {
            if (motion_ != null && 0 < motion_.animeEmo.Length)
            {
                motion_.emoScript.ctrlFukiBaseAnimator.Play(motion_.animeEmo + "_Off");
                motion_.emoScript.gameObject.SetActive(false);
            }

            if (!IsStop())
            {
                m_motion.m_normal.Wait();
                m_motion.WaitReset();
            }
            m_motion.m_face.Base();
        }

        /// <summary>
        /// The call always runs, even when the loop ended because of a stop or a destroyed
        /// Animator.
        /// </summary>
        private IEnumerator waitAnimeWatch(Animator anime_, Action call_)
        {
            yield return 0;
            while (!IsStop() && anime_ != null && anime_.GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
            {
                yield return 0;
            }

            call_();
            yield return 0;
        }

        /// 乱数計算関係

        private void lotteryTime()
        {
            int motionLen = m_timeRateList.Length;
            int rateNum = 0;
            for (int i = 0; i < motionLen; i++)
            {
                rateNum += m_timeRateList[i].rate;
            }

            // UnityEngine.Random.Range with ints excludes the maximum, so for weights 50+50 it
            // returns 1 to 99; 1 to 50 picks the 5-second entry and 51 to 99 picks the 7-second
            // entry.
            int picknum = UnityEngine.Random.Range(1, rateNum);

            int keepNum = 0;
            for (int i = 0; i < motionLen; i++)
            {
                if (picknum <= m_timeRateList[i].rate + keepNum)
                {
                    m_currentMotionTime = m_timeRateList[i];
                    break;
                }
                keepNum += m_timeRateList[i].rate;
            }
        }

        private void lotteryAct()
        {
            int motionLen = m_timeActList.Length;
            int rateNum = 0;
            for (int i = 0; i < motionLen; i++)
            {
                rateNum += m_timeActList[i].rate;
            }

            // The act table holds a single group with weight 33, so the pick is between 1 and 32
            // and always selects that group.
            int picknum = UnityEngine.Random.Range(1, rateNum);

            int keepNum = 0;
            for (int i = 0; i < motionLen; i++)
            {
                if (picknum <= m_timeActList[i].rate + keepNum)
                {
                    m_currentMotionAct = m_timeActList[i];
                    break;
                }
                keepNum += m_timeActList[i].rate;
            }
        }
    }

    /// <summary>
    /// On is a public switch set through SE(); when it is false, both Walk and Run return without
    /// playing anything.
    /// </summary>
    private class MotionSE
    {
        private const float WalkSoundNormalizedTime = 0.33f;
        private const float RunSoundNormalizedTime = 0.25f;

        public bool On = true;

        public MotionSE()
        {

        }

        public void Walk(float now_, float add_)
        {
            if (On == false) return;

            walkSound(now_, add_, WalkSoundNormalizedTime);
        }

        public void Run(float now_, float add_)
        {
            if (On == false) return;

            walkSound(now_, add_, RunSoundNormalizedTime);
        }

        /// <summary>
        /// Takes the fractional cycle position modulo the step interval, adds this frame's advance,
        /// and plays a step when that crosses the interval. For example, with now 1.30, check 0.33
        /// and add 0.05, the remainder is 0.30, which becomes 0.35, so a step plays.
        /// </summary>
        private void walkSound(float now_, float add_, float checkTIme_)
        {
            float res = (now_ - (int)now_) % checkTIme_;
            res += add_;
            if (res >= checkTIme_)
            {
                MonoSingleton<ArbeitSoundManager>.Instance.SE.PlayWalk();
            }
        }
    }
}
