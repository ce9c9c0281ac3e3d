/*
 * Builds and drives a row of SD characters on the map. Setting takes card ids and, for each one,
 * creates an SdChr under the matching linkChr slot, running each character's creation coroutine to
 * the end before starting the next. SdChr instantiates the character prefab, swaps in an Act
 * animator controller, loads a texture and attaches two emo icons, and it records the default
 * controllers so the Reset methods can restore them. The outer class sends most calls to every
 * character through getSdChr, while the Left/Right methods address index 0 and 1 directly.
 * SetInGamePrevMove or SetSelectPrevMove only prepares a transition; InGamePrevUpdate or
 * SelectPrevUpdate must then be called each frame to slide slot 0 for one second and fire the
 * stored end action once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ArbeitMapMainCharactor
{
    /// <summary>
    /// One parent slot per character, indexed the same as the card ids, so it needs at least as
    /// many entries as there are ids; the transition methods read slots 0 and 1.
    /// </summary>
    [SerializeField]
    public GameObject[] linkChr;

    // インゲームリザルト移動時間.
    const float InGamePrevMoveTime = 1f;
    /// <summary>移動終了時.</summary>
    private Action m_inGamePrevEnd;
    /// <summary>移動経過時間.</summary>
    private float m_inGamePrevCurrentTime = 0f;
    /// <summary>移動距離.</summary>
    private float m_inGamePrevLength;
    /// <summary>
    /// One character. Script and m_motion stay null until Create has finished, so nothing that
    /// touches them should run before it.
    /// </summary>
    public class SdChr
    {
        public ArbeitMapMainCharactorMotion m_motion;
        public RuntimeAnimatorController defAngle;
        public RuntimeAnimatorController defAct;
        public RuntimeAnimatorController defFace;
        private int m_cardId; // charID.
        private string m_path;
        private string m_tagName;
        private GameObject m_parent;
        private ArbeitMapMain m_map;

        public SdChr(ArbeitMapMain map_, int cardId_, string path_, GameObject parent_, string tagName_)
        {
            m_map = map_;
            m_cardId = cardId_;
            m_path = path_;
            m_parent = parent_;
            m_tagName = tagName_;
            // The parent's Y is recorded at construction, before any transition moves it;
            // InGamePrevUpdate uses index 0's value as the start height.
            DefPosY = m_parent.transform.localPosition.y;
        }

        public CharactorSdScript Script { get; private set; }
        public ArbeitMapMainCharactorMotion Motion { get { return m_motion; } }
        public Animator Angle { get { return Script.ctrlAngleAnimator; } }
        public Animator Act { get { return Script.ctrlActAnimator; } }
        public Animator Face { get { return Script.ctrlFaceAnimator; } }
        public float DefPosY { get; private set; } // 定位置Y.

        // SDキャラの作成.
        public IEnumerator Create()
        {
            // The inner coroutine is stepped by hand and each value is yielded again, so the outer
            // coroutine runner still sees the frame waits.
            IEnumerator sdchr = createSdChr();
            while (sdchr.MoveNext()) yield return sdchr.Current;
            yield break;
        }

        // SDキャラの効果音再生.
        public void MotionSE(bool on_)
        {
            m_motion.SE(on_);
        }

        // SDキャラのモーション再生停止.
        public void MotionStop()
        {
            m_motion.WaitStop();
            m_motion.Wait();
        }

        // SDキャラのモーションリセット.
        public void MotionReset()
        {
            m_motion.WaitReset();
        }

        /// <summary>
        /// SDキャラの作成.
        /// </summary>
        IEnumerator createSdChr()
        {
			// The yield nulls spread the work over frames. Script must be set before
			// createSdChrAnim reads its animators, and m_motion must exist before createSdChrEmo
			// calls InitWait on it.
			GameObject sdChrObj = AppUIManager.CreateInstance(m_path, m_parent, m_tagName);
            CharactorSdScript script = sdChrObj.GetComponent<CharactorSdScript>();
            Script = script;
            yield return null;
            createSdChrMotion();
            createSdChrAnim();
            yield return null;
            createSdChrImg();
            yield return null;
            createSdChrEmo();
            yield break;
        }

        /// <summary>
        /// SDモーションの作成.
        /// </summary>
        void createSdChrMotion()
        {
            m_motion = new ArbeitMapMainCharactorMotion(m_map, this, m_tagName);
        }

        /// <summary>
        /// Animatorの作成.
        /// </summary>
        void createSdChrAnim()
        {
            // AnimatorController (Act).
			GameObject ctrllerWork = AppUIManager.CreateInstance("Prefab/3D/ArbeitMain/Obj/Arbeit_SdChr01.prefab", App.UI.Main, m_tagName);
            // The prefab instance exists only to read its Animator's controller and is destroyed
            // right away; the controller reference is kept on the Act animator.
            RuntimeAnimatorController ctrller = ctrllerWork.GetComponent<Animator>().runtimeAnimatorController;
            UnityEngine.Object.Destroy(ctrllerWork);
            Script.ctrlActAnimator.runtimeAnimatorController = ctrller;
            // These defaults are read after the Act swap, so defAct holds the borrowed controller
            // and not the one the character prefab came with.
            defAngle = Script.ctrlAngleAnimator.runtimeAnimatorController;
            defAct = Script.ctrlActAnimator.runtimeAnimatorController;
            defFace = Script.ctrlFaceAnimator.runtimeAnimatorController;
        }

        /// <summary>
        /// SD画像の作成.
        /// </summary>
        void createSdChrImg()
        {
			Texture texture = AppResourceManager.Load<Texture>(SysPath.GetSdChr(m_cardId), m_tagName);
            Script.SetTexture(texture);
        }

        /// <summary>
        /// 放送中吹き出しの作成.
        /// </summary>
        void createSdChrEmo()
        {
            // Both icons are parented under linkEmoObj and handed to the motion under the fixed
            // keys Emo07 and Emo12.
            GameObject work0 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/EmoIcon/EmoIcon07.prefab", Script.linkEmoObj, m_tagName);
            GameObject work1 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/EmoIcon/EmoIcon12.prefab", Script.linkEmoObj, m_tagName);
            var dic = new Dictionary<string,EmoIconScript>();
            dic.Add("Emo07",work0.GetComponent<EmoIconScript>());
            dic.Add("Emo12",work1.GetComponent<EmoIconScript>());
            m_motion.InitWait(dic);
            // The icons are hidden only after InitWait has received them.
            work0.SetActive(false);
            work1.SetActive(false);
        }

        /// <summary>
        /// アニメーター初期化.
        /// </summary>
        public void ResetAllAnimator()
        {
            // Restores all three controllers and re-enables every animator, undoing any swap or
            // disable done during motions.
            Script.ctrlAngleAnimator.runtimeAnimatorController = defAngle;
            Script.ctrlActAnimator.runtimeAnimatorController = defAct;
            Script.ctrlFaceAnimator.runtimeAnimatorController = defFace;
            Script.ctrlActAnimator.enabled = true;
            Script.ctrlFaceAnimator.enabled = true;
            Script.ctrlAngleAnimator.enabled = true;
        }

        /// <summary>
        /// アニメーター初期化.
        /// </summary>
        public void ResetSpeakAnimator()
        {
            // Same as ResetAllAnimator except that the Angle animator is left as it is.
            Script.ctrlActAnimator.runtimeAnimatorController = defAct;
            Script.ctrlFaceAnimator.runtimeAnimatorController = defFace;
            Script.ctrlActAnimator.enabled = true;
            Script.ctrlFaceAnimator.enabled = true;
        }

        /// <summary>
        /// アニメーター初期化.
        /// </summary>
        public void ResetAngleAnimator()
        {
            // Touches only the Angle animator; Act and Face keep their current state.
            Script.ctrlAngleAnimator.runtimeAnimatorController = defAngle;
            Script.ctrlAngleAnimator.enabled = true;
        }
    }

    /// <summary>
    /// SD作成.
    /// </summary>
    int[] m_cardIds;
    string m_tagName;
    SdChr[] m_sdchr;
    ArbeitMapMain m_map;
    /// <summary>
    /// Stores the inputs and then runs creation. If cardId_ is null or empty, m_sdchr is never
    /// assigned and stays null; getSdChr, MotionStop and MotionReset return early in that case.
    /// </summary>
    public IEnumerator Setting(ArbeitMapMain map_, int[] cardId_, string tagName_)
    {
        m_map = map_;
        m_cardIds = cardId_;
        m_tagName = tagName_;
        IEnumerator load = create();
        while (load.MoveNext()) yield return load.Current;
        yield break;
    }

    /// <summary>
    /// 作成.
    /// </summary>
    IEnumerator create()
    {
        IEnumerator load = createSdChr();
        while (load.MoveNext()) yield return load.Current;
        yield break;
    }

    /// <summary>
    /// SDキャラ作成.
    /// </summary>
    IEnumerator createSdChr()
    {
        if (m_cardIds == null) yield break;
        if (m_cardIds.Length < 1) yield break; // 0個以下にはならないが.
        int len = m_cardIds.Length;
        m_sdchr = new SdChr[len];

        for (int i = 0; i < len; i++)
        {
            int cardId = m_cardIds[i];
            // The prefab path index is 1-based while card ids and linkChr are 0-based, so the
            // second character (i = 1) uses GetSdChr(2) and linkChr[1].
            SdChr sdchr = new SdChr(m_map, cardId, AppSceneArbeit.Path.GetSdChr(i + 1), linkChr[i], m_tagName);
            m_sdchr[i] = sdchr;
            // Each character is fully built before the next one starts.
            IEnumerator create = sdchr.Create();
            while (create.MoveNext()) yield return create.Current;
            // Sound effects stay on only for the first character; every later one is muted.
            if (i != 0) sdchr.MotionSE(false);
            // One Update right after creation, so the motion starts in step before the first
            // Control call.
            sdchr.Motion.Update();
        }
        yield break;
    }

	// Animatorリセット.
    public void ResetAllAnim()
    {
        int len = m_sdchr.Length;
        for (int i = 0; i < len; i++) m_sdchr[i].ResetAllAnimator();
    }
	public void ResetAngleAnim()
    {
        int len = m_sdchr.Length;
        for (int i = 0; i < len; i++) m_sdchr[i].ResetAngleAnimator();
    }
	public void ResetSpeakAnim()
    {
        int len = m_sdchr.Length;
        for (int i = 0; i < len; i++) m_sdchr[i].ResetSpeakAnimator();
    }

    // ジャンプ状態を取得.
    public bool JumpState { get { return m_sdchr[0].Motion.JumpState; } }

    // 方向反転.
    public bool DirRight {
        set {
            getSdChr( (SdChr sdChr_) => {
                sdChr_.Motion.DirRight = value;
            });
        }
    }

    // SDキャラのモーションを止める.
    public void MotionStop()
    {
        if (m_sdchr == null) return;
        int len = m_sdchr.Length;
        for(int i = 0; i < len; i++)
        {
            m_sdchr[i].MotionStop();
        }
    }
	
	// SDキャラのモーションをリセットする.
    public void MotionReset()
    {
        if (m_sdchr == null) return;
        int len = m_sdchr.Length;
        for(int i = 0; i < len; i++)
        {
            m_sdchr[i].MotionReset();
        }
    }
	
    // 全キャラループ＋最後キャラの処理.
    void getSdChr(Action<SdChr> loop_, Action<SdChr> last_) {
        if (m_sdchr == null) return;
        int len = m_sdchr.Length;
        for (int i = 0; i < len; i++)
        {
            if (i != len-1) loop_(m_sdchr[i]);
            else last_(m_sdchr[i]);
        }
    }

    // 全キャラループ.
    void getSdChr(Action<SdChr> loop_)
    {
        if (m_sdchr == null) return;
        int len = m_sdchr.Length;
        for (int i = 0; i < len; i++)
        {
            loop_(m_sdchr[i]);
        }
    }
    #region 動作.
    /// <summary>
    /// The actions in this region apply the same motion change to every character.
    /// </summary>
    public void Base()
    {
        getSdChr((SdChr sdChr_) => {
            sdChr_.Motion.ChangeBase();
        });
    }

    public void Jump(Action result_)
    {
        // Only the last character receives result_, so the callback fires once rather than once
        // per character.
        getSdChr((SdChr sdchr_) => {
            sdchr_.Motion.ChangeJump();
        }, (SdChr last_) => {
            last_.Motion.ChangeJump(result_);
        });
    }

    public void Walk()
    {
        getSdChr((SdChr sdChr_) => {
            sdChr_.Motion.ChangeWalk();
        });
    }

    public void Run()
    {
        getSdChr((SdChr sdChr_) => {
            sdChr_.Motion.ChangeRun();
        });
    }

    // 待機.
    public void WaitUpdate(float delta_)
    {
        // Every character advances by the same delta.
        getSdChr((SdChr sdChr_) => {
            sdChr_.Motion.WaitUpdate(delta_);
        });
    }

    // ジャンプして元の位置に戻る.
    public void SpotJump()
    {
        getSdChr((SdChr sdChr_) => {
            sdChr_.Motion.SpotJump();
        });
    }
    #endregion

    #region Left,Right
    // Leftキャラ発話、表情(0がMaster、1がSlave)
    public void LeftSpeak(string clipAct_, string clipFace_, Action result_)
    {
        // Index 0 is the left character and index 1 the right, so the Right methods need at least
        // two characters.
        m_sdchr[0].Motion.Speak(clipAct_, clipFace_, result_);
    }

    // Rightキャラ発話、表情(0がMaster、1がSlave)
    public void RightSpeak(string clipAct_, string clipFace_, Action result_) {
        m_sdchr[1].Motion.Speak(clipAct_, clipFace_, result_);
    }

    // Leftキャラ発話待ち(0がMaster、1がSlave)
    public void LeftSpeakWait() { m_sdchr[0].Motion.Wait(); }
    public void RightSpeakWait() { m_sdchr[1].Motion.Wait(); }
    public void LeftStop() { m_sdchr[0].Motion.SpeakStop(); }
    public void RightStop() { m_sdchr[1].Motion.SpeakStop(); }

    // Leftキャラ状態、表情、変更(0がMaster、1がSlave)
    public void LeftFace(string clipFace_, float normalizedTime_ = 0f, float blendTime_ = 0f, Action result_ = null)
    {
        m_sdchr[0].Motion.Face.Play(clipFace_, normalizedTime_, blendTime_, result_);
    }

    // Rightキャラ状態、表情、変更(0がMaster、1がSlave)
    public void RightFace(string clipFace_, float normalizedTime_ = 0f, float blendTime_ = 0f, Action result_ = null)
    {
        m_sdchr[1].Motion.Face.Play(clipFace_, normalizedTime_, blendTime_, result_);
    }
    #endregion

    /// <summary>
    /// インゲームからリザルトへ移動.
    /// </summary>
    public void SetInGamePrevMove(Action act_)
    {
        // The timer is reset and the travel distance is taken from the slot heights; for slot 0 at
        // y = -2 and slot 1 at y = 3 the length is 5.
        m_inGamePrevCurrentTime = 0f;
        m_inGamePrevLength
            = linkChr[1].transform.localPosition.y
            - linkChr[0].transform.localPosition.y;

        // 左 中央へ移動.
        m_sdchr[0].Motion.Angle.Reverse(0, 0, () => {
            m_sdchr[0].Motion.Walk.Walk();
        });
        m_sdchr[1].Motion.Angle.Base();
        // The end action is only stored here; InGamePrevUpdate runs it once the move time has
        // passed, and act_ runs after both characters have been set to wait.
        m_inGamePrevEnd = () => {
            getSdChr(
                (SdChr sdChr_) => {
                    sdChr_.Motion.Wait(0f, 0.2f);
                },
                (SdChr last_) => {
                    last_.Motion.Wait(0f, 0.2f);
                }
            );
            act_();
        };
    }

    /// <summary>
    /// リザルトから詳細へ移動.
    /// </summary>
    public void SetSelectPrevMove(Action act_)
    {
        // m_inGamePrevLength is not recomputed here; the value from the last SetInGamePrevMove is
        // reused, or 0 if that was never called.
        m_inGamePrevCurrentTime = 0f;

        // 左キャラ　Angleを変更して歩く.
        // 右キャラ　Angleの変更だけ.
        m_sdchr[0].Motion.Angle.Base(0, 0, () => {
            m_sdchr[0].Motion.Walk.Walk();
        });
        m_sdchr[1].Motion.Angle.Base();
        m_inGamePrevEnd = () => {
            getSdChr(
                (SdChr sdChr_) => {
                    // After its wait, each character switches angle through ChangeAngle.
                    sdChr_.Motion.Wait(0f, 0.2f, () =>
                    {
                        sdChr_.Motion.ChangeAngle();
                    });
                },
                (SdChr last_) => {
                    last_.Motion.Wait(0f, 0.2f, () =>
                    {
                        last_.Motion.ChangeAngle();
                    });
                }
            );
            act_();
        };
    }

    /// <summary>
    /// インゲームリザルト中アップデート.
    /// </summary>
    public void InGamePrevUpdate(float delta_)
    {
        // Slot 0 moves at m_inGamePrevLength per second from DefPosY. With length 5 and delta
        // 0.25, four calls give offsets 1.25, 2.5, 3.75 and 5. The time is not clamped, so 0.9
        // plus 0.25 gives an offset of 5 × 1.15 = 5.75.
        if (m_inGamePrevCurrentTime < InGamePrevMoveTime)
        {
            m_inGamePrevCurrentTime += delta_;
            linkChr[0].transform.localPosition = new Vector3(
                linkChr[0].transform.localPosition.x,
                m_sdchr[0].DefPosY + (m_inGamePrevLength / InGamePrevMoveTime) * m_inGamePrevCurrentTime,
                linkChr[0].transform.localPosition.z
            );
        }
        else
        {
            // The end action runs on the first call after the time is reached and is then cleared,
            // so later calls do nothing until a new Set method is called.
            if (m_inGamePrevEnd != null)
            {
                m_inGamePrevEnd();
                m_inGamePrevEnd = null;
            }
        }
    }
    /// <summary>
    /// リザルト詳細から中央へ移動.
    /// </summary>
    public void SelectPrevUpdate(float delta_)
    {
        // The move is reversed: slot 0 starts at slot 1's current Y and moves down by the same
        // rate toward it.
        if (m_inGamePrevCurrentTime < InGamePrevMoveTime)
        {
            m_inGamePrevCurrentTime += delta_;
            linkChr[0].transform.localPosition = new Vector3(
                linkChr[0].transform.localPosition.x,
                linkChr[1].transform.localPosition.y - (m_inGamePrevLength / InGamePrevMoveTime) * m_inGamePrevCurrentTime,
                linkChr[0].transform.localPosition.z
            );
        }
        else
        {
            if (m_inGamePrevEnd != null)
            {
                m_inGamePrevEnd();
                m_inGamePrevEnd = null;
            }
        }
    }

    // 更新.
    public void Control()
    {
        // Per-frame update of every character's motion.
        getSdChr((SdChr sdChr_) => {
            sdChr_.Motion.Update();
        });
    }
}
