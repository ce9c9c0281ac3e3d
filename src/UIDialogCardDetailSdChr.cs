/*
 * Shows a card's animated character model in a detail dialog and lets the player tap it. Init
 * looks up the card's character type in master data, picks one of three character variants
 * (created on first need or beforehand by CreateSd), puts the card texture on it and routes clicks
 * on the collider to its touch reaction. Enable shows or hides the component; when the active
 * state changes, it either starts the wait animation and hands the variant's TimeUpdate to a
 * Procedure that Update runs each frame, or stops the animation. Init must run before
 * Enable(true), which reads the chosen variant. Each variant builds on AnimeBase's play and stop
 * helpers, and SdChr chains configured action sequences through AnimeAct and EmoIconClass.
 */
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MCard;

public class UIDialogCardDetailSdChr : MonoBehaviour
{
    [UnityEngine.SerializeField] GameObject m_linkSd;

    [UnityEngine.SerializeField] BoxCollider m_col;
    [UnityEngine.SerializeField] UITexture m_texture;

    /// <summary>
    /// Variant instances are cached and reused across Init calls, so switching cards of the same
    /// type does not instantiate the prefab again.
    /// </summary>
    SdChr m_sdChr;
    SdSankaku m_sdSankaku;
    SdKamekichi m_sdKamekichi;

    /// <summary>
    /// The variant currently on screen; Init hides it before choosing the next one, so only one
    /// model is visible at a time.
    /// </summary>
    SdChrBase m_sdChrBase;

    /// <summary>
    /// Created once in Init; its Func is the per-frame callback that Enable sets or clears.
    /// </summary>
    Procedure m_proc;

    void Update()
    {
        // Until Init has run there is no procedure, so Update does nothing.
        if(m_proc != null)
        {
            m_proc.Update();
        }
    }

    public void Init(int cardId, string tagName)
    {
        if(m_proc == null)
        {
            m_proc = new Procedure();
        }

        // Hides the previous card's variant, which may differ in type from the one chosen next.
        if(m_sdChrBase != null)
        {
            m_sdChrBase.SetActive(false);
        }

        m_sdChrBase = getSdChrBase(cardId, tagName);

        // onClick is assigned rather than added to, so repeated Init calls replace the handler
        // instead of stacking it, and the lambda reads the field when clicked, so it always
        // targets the latest variant.
        UIEventListener.Get(m_col.gameObject).onClick = (o) =>
        {
            m_sdChrBase.TouchAction();
        };
    }

    public void Enable(bool enable)
    {
        // e is the per-frame callback handed to the procedure and a is the one-time animation call
        // made on a state change.
        System.Action e;
        System.Action a;
        if(enable)
        {
            // Enabling reads the variant with no null check, so Init must have run first.
            e = m_sdChrBase.TimeUpdate;
            a = m_sdChrBase.AnimeWait;
        }
        else
        {
            e = null;
            a = null;
            if (m_sdChrBase != null)
            {
                a = m_sdChrBase.AnimeStop;
            }
        }
        // When the object is already in the requested state nothing runs, so calling Enable(true)
        // twice does not restart the wait animation or reroll the sleep count.
        if (gameObject.activeSelf != enable)
        {
            gameObject.SetActive(enable);
            m_proc.Func = e;
            // Runs after SetActive, so the wait animation starts on an object that is already
            // active.
            a();
        }
    }

    /// <summary>
    /// Builds all three variants on the layer above this UI and hides them, so later Init calls
    /// only reuse them.
    /// </summary>
    public void CreateSd(string tagName)
    {
        var ui = AppUIManager.GetUI(gameObject);
        var upperLayer = AppUIManager.GetUpperLayer(ui);
        m_sdChr = new SdChr(m_linkSd, upperLayer, tagName);
        m_sdSankaku = new SdSankaku(m_linkSd, upperLayer, tagName);
        m_sdKamekichi = new SdKamekichi(m_linkSd, upperLayer, tagName);

        m_sdChr.SetActive(false);
        m_sdSankaku.SetActive(false);
        m_sdKamekichi.SetActive(false);
    }

    /// <summary>
    /// Card id leads to a character id and then to the character type: Main, Sub, Mob and ExpOthers
    /// share SdChr, SkillOthers uses SdSankaku and SellOthers uses SdKamekichi.
    /// </summary>
    SdChrBase getSdChrBase(int cardId, string tagName)
    {
        SdChrBase o = null;
        var cardObj = SysMaster.GetCardObject(cardId);
        var charaId = cardObj.chara_id;
        var charaObj = SysMaster.GetCharaObject(charaId);
        var charaType = (Sys.CharaType)charaObj.chara_type;
        var ui = AppUIManager.GetUI(gameObject);
        var upperLayer = AppUIManager.GetUpperLayer(ui);

        switch (charaType)
        {
            case Sys.CharaType.Main:
            case Sys.CharaType.Sub:
            case Sys.CharaType.Mob:
            case Sys.CharaType.ExpOthers:
                if (m_sdChr == null)
                {
                    m_sdChr = new SdChr(m_linkSd, upperLayer, tagName);
                }
                o = m_sdChr;
                break;
            case Sys.CharaType.SkillOthers:
                if (m_sdSankaku == null)
                {
                    m_sdSankaku = new SdSankaku(m_linkSd, upperLayer, tagName);
                }
                o = m_sdSankaku;
                break;
            case Sys.CharaType.SellOthers:
                if (m_sdKamekichi == null)
                {
                    m_sdKamekichi = new SdKamekichi(m_linkSd, upperLayer, tagName);
                }
                o = m_sdKamekichi;
                break;
            // Any other character type is logged as fatal.
            default:
                App.LogFatal("chrType is error:[" + charaType + "]");
                break;
        }

        // The texture is loaded under the fixed tag "CardTexture", not the caller's tagName.
        var tex = loadTexture(cardId, "CardTexture");
        o.SetTexture(tex);
        // Only SdKamekichi overrides SetEffect; the other variants keep the empty base method.
        o.SetEffect(cardObj);
        // SetEffect runs before SetActive, so an effect chosen there is shown together with the
        // model.
        o.SetActive(true);
        return o;
    }

    Texture loadTexture(int cardId, string tagName)
    {
        // The resource path is derived from the card id alone.
        var path = SysPath.GetSdChr(cardId);
        var t = AppResourceManager.Load<Texture>(path, tagName);
        return t;
    }

    //Emo
    public class SdChr : SdChrBase
    {
        /// <summary>
        /// Compared in TimeUpdate with the wait clip's normalized time, whose integer part counts
        /// completed loops, so it acts as a number of wait loops before sleeping.
        /// </summary>
        int m_countToSleep;

        /// <summary>
        /// Gives access to the model's action and face animators and its effect anchor.
        /// </summary>
        CharactorSdScript m_sdScript;

        /// <summary>
        /// Only the Wait bit is used by this class: set while idling and cleared during a reaction
        /// or sleep.
        /// </summary>
        AnimeActFlag m_animeActFlag;
        /// <summary>
        /// Each AnimeAct plays one list of sequences from the settings asset, and each returns to
        /// AnimeWait when a sequence ends.
        /// </summary>
        AnimeAct m_actWait;
        AnimeAct m_actSleep;
        AnimeAct m_actEmotion;
        /// <summary>
        /// One icon player shared by all three acts, so stopping the icon in any act also hides an
        /// icon started by another.
        /// </summary>
        EmoIconClass m_emoIconClass;

        /// <summary>
        /// Random.Range with int arguments excludes the max, so min 3 and max 6 give a sleep count
        /// of 3, 4 or 5.
        /// </summary>
        int m_waitCountMin;
        int m_waitCountMax;

        /// <summary>
        /// Instantiates the model under parent, moves it and its children onto the layer of the
        /// given UI and loads the act settings.
        /// </summary>
        public SdChr(GameObject parent, App.UI layer, string tagName)
        {
            var obj = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr01.prefab", parent, tagName);
            obj.name = "SdChr";
            obj.SetLayerChildren(AppUIManager.GetLayer(layer));

            m_sdScript = obj.GetComponent<CharactorSdScript>();

            // This second prefab is instantiated only to take its Animator controller for the
            // model's action animator.
            var animationContObj = AppUIManager.CreateInstance("Prefab/3D/Dialog/Dialog_Profile_SdChr01.prefab", layer, tagName);

            var AnimationCont = animationContObj.GetComponent<Animator>().runtimeAnimatorController;

            m_sdScript.ctrlActAnimator.runtimeAnimatorController = AnimationCont;

            var cardSdCharSetting = AppResourceManager.Load<CardDetailSdChrDataSet>("ScriptableObject/Dialog/CardDetailSdChr.asset", tagName);
            m_animeActFlag = new AnimeActFlag();
            m_emoIconClass = new EmoIconClass(m_sdScript.linkEff01Obj, tagName);
            // Passing AnimeWait as the finish callback sends every finished sequence, including
            // emotion and sleep, back to idling with a new sleep count.
            m_actWait = new AnimeAct(m_sdScript, cardSdCharSetting.actWait, AnimeWait, m_emoIconClass);
            m_actEmotion = new AnimeAct(m_sdScript, cardSdCharSetting.actEmotion, AnimeWait, m_emoIconClass);
            m_actSleep = new AnimeAct(m_sdScript, cardSdCharSetting.actSleep, AnimeWait, m_emoIconClass);

            m_waitCountMin = cardSdCharSetting.waitCountMin;
            m_waitCountMax = cardSdCharSetting.waitCountMax;
        }

        /// <summary>
        /// 演出を待機状態へセットする
        /// </summary>
        public override void AnimeWait()
        {
            //ランダムでスリープへ遷移するまでのカウント数決める
            m_countToSleep = Random.Range(m_waitCountMin, m_waitCountMax);

            //リアクションをオフへ
            m_animeActFlag.On(AnimeActFlag.Motion.Wait);

            //待機演出開始
            m_actWait.AnimeEmotion();
        }

        /// <summary>
        /// 現在の演出を停止させる
        /// </summary>
        public override void AnimeStop()
        {
            //Act_EmotionとAct_Sleepのリセットは行われないので強制的に停止する
            m_animeActFlag.Off(AnimeActFlag.Motion.Wait);

            // Both acts drive the same action animator, and each call also resets its act's
            // sequence index to the not-started value.
            m_actEmotion.AnimeStop();
            m_actSleep.AnimeStop();
        }

        /// <summary>
        /// Each touch clears the wait flag so TimeUpdate cannot switch to sleep mid-reaction, then
        /// plays the next emotion sequence in cyclic order, restarting it even if one is already
        /// playing.
        /// </summary>
        public override void TouchAction()
        {
            //演出を待機の演出から外す
            m_animeActFlag.Off(AnimeActFlag.Motion.Wait);

            //タッチによる反応モーションを流す
            m_actEmotion.AnimeEmotion();
        }

        /// <summary>
        /// Called each frame through the Procedure; with a sleep count of 4, sleep starts once the
        /// wait clip's normalized time reaches 4.0, and a time of 0 is read while the animator is
        /// in another state.
        /// </summary>
        public override void TimeUpdate()
        {
            // Only idling counts toward sleep; during a reaction or sleep this returns at once.
            if (!m_animeActFlag.IsWait)
            {
                return;
            }

            //指定時間以上反応がない場合
            if (m_actWait.GetNormalizedTime() >= m_countToSleep)
            {
                //演出を待機の演出から外す
                m_animeActFlag.Off(AnimeActFlag.Motion.Wait);

                //SDちゃんがスリープモーションを流す
                m_actSleep.AnimeEmotion();
            }
        }

        public override void SetTexture(Texture texture)
        {
            m_sdScript.SetTexture(texture);
        }

        public override void SetActive(bool enable)
        {
            m_sdScript.gameObject.SetActive(enable);
        }

        //アニメーションがどの状況なのかを保持
        public class AnimeActFlag
        {
            /// <summary>
            /// Values are single bits, so several motions can be set at once.
            /// </summary>
            [System.FlagsAttribute]
            public enum Motion
            {
                Wait = 1,
                Emotion = 2,
                Sleep = 4,
            }

            /// <summary>
            /// Starts at 0, no motion set, so IsWait is false until AnimeWait first runs.
            /// </summary>
            Motion m_motion;

            public AnimeActFlag()
            {
            }

            public bool IsWait { get { return IsMotion(Motion.Wait); } }

            public bool IsSleep { get { return IsMotion(Motion.Sleep); } }

            public bool IsEmotion { get { return IsMotion(Motion.Emotion); } }

            public bool IsMotion(Motion motion)
            {
                // True only when every bit of motion is set, so a combined value needs all of its
                // bits.
                return (m_motion & motion) == motion;
            }

            public void On(Motion motion)
            {
                m_motion |= motion;
            }

            public void Off(Motion motion)
            {
                // Clears only the given bits and leaves the others as they are.
                m_motion &= ~motion;
            }
        }

        //演出で流すアニメーションと、表情アニメーションの情報を保持
        public class Act
        {
            /// <summary>
            /// Data for one step: action and face clip names, how many times to play it and an
            /// optional icon index.
            /// </summary>
            public string animeActName;
            public string animeFaceName;

            public int playCount;

            public int? emoIconIndex;

            public Act(string animeActName_, string animeFaceName_, int playCount_, int? emoIconIndex_)
            {
                animeActName = animeActName_;
                animeFaceName = animeFaceName_;

                playCount = playCount_;

                emoIconIndex = emoIconIndex_;
            }
        }

        //演出アニメーションを流す
        public class AnimeAct : AnimeBase
        {
            /// <summary>
            /// Index into actList of the sequence being played; actList.Count means no sequence has
            /// started.
            /// </summary>
            public byte emotionIndex;
            public byte actIndex;
            /// <summary>
            /// One-based count of plays of the current step.
            /// </summary>
            public byte actPlayIndex;

            /// <summary>
            /// Each entry is a sequence whose inner array holds its steps in order.
            /// </summary>
            public List<CardDetailSdChrDataSet.ActList> actList;

            public Animator animatorAct;
            public Animator animatorFace;

            /// <summary>
            /// Called when a sequence runs past its last step.
            /// </summary>
            System.Action m_animeNext;
            EmoIconClass m_emoIconClass;

            GameObject m_linkEff01Obj;

            public AnimeAct(CharactorSdScript charactorSdScript, List<CardDetailSdChrDataSet.ActList> actList_, System.Action animeNext_, EmoIconClass emoIconClass_)
            {
                animatorAct = charactorSdScript.ctrlActAnimator;
                animatorFace = charactorSdScript.ctrlFaceAnimator;

                m_linkEff01Obj = charactorSdScript.linkEff01Obj;

                actList = actList_;

                m_animeNext = animeNext_;

                m_emoIconClass = emoIconClass_;

                //初期値の時はAnimeEmotionが流れないようにwaitと同じ値を入れておく
                emotionIndex = (byte)actList.Count;
            }

            /// <summary>
            /// Advances to the next sequence and wraps to 0: from the not-started value Count, the
            /// increment gives Count+1 and wraps, so with 3 sequences successive calls play 0, 1,
            /// 2, 0.
            /// </summary>
            public void AnimeEmotion()
            {
                emotionIndex++;
                if (emotionIndex >= actList.Count)
                {
                    emotionIndex = 0;
                }

                // Every sequence restarts at its first step on its first play.
                actIndex = 0;
                actPlayIndex = 1;

                // Hides the effect anchor and any icon left from the previous sequence.
                m_linkEff01Obj.SetActive(false);
                m_emoIconClass.EmoIconStop();

                AnimePlay();
            }

            /// <summary>
            /// Plays the current step's face and action clips, and only the action clip's finish
            /// callback advances, so the action clip alone sets the pacing.
            /// </summary>
            public void AnimePlay()
            {
                // The icon is started only on a step's first play, so repeats of the step do not
                // restart it.
                if (actPlayIndex == 1)
                {
                    // EmoIconPlay hides the current icon first, and an index with no loaded icon
                    // shows nothing.
                    m_emoIconClass.EmoIconPlay((int)actList[emotionIndex].actList[actIndex].emoIconIndex);
                }

                Play(animatorFace
                    , actList[emotionIndex].actList[actIndex].animeFaceName
                    , go =>
                    {
                    }
                );

                Play(animatorAct
                    , actList[emotionIndex].actList[actIndex].animeActName
                    , go =>
                    {
                        animeNext();
                    }
                );
            }

            void animeNext()
            {
                //アニメーションを再生した回数が設定値を超えたら次へ
                actPlayIndex++;
                // With playCount 2, the first finish gives 2, which is not above 2, so the step
                // replays; the second gives 3, so play moves to the next step.
                if (actPlayIndex > actList[emotionIndex].actList[actIndex].playCount)
                {
                    actIndex++;
                    actPlayIndex = 1;
                }

                //次アニメーションが存在するか
                if (actIndex >= actList[emotionIndex].actList.Length)
                {
                    //なければ終了
                    m_linkEff01Obj.SetActive(false);
                    // Hides the anchor and icon before the callback so the next sequence starts
                    // with nothing left over.
                    m_emoIconClass.EmoIconStop();

                    m_animeNext();
                }
                else
                {
                    //あれば再生
                    AnimePlay();
                }
            }

            /// <summary>
            /// Resetting to the not-started value makes the next AnimeEmotion start from sequence
            /// 0, and only the action animator is stopped.
            /// </summary>
            public void AnimeStop()
            {
                m_linkEff01Obj.SetActive(false);
                m_emoIconClass.EmoIconStop();

                emotionIndex = (byte)actList.Count;

                Stop(animatorAct);
            }

            /// <summary>
            /// Reads the action animator's time for the current step's clip of the current
            /// sequence.
            /// </summary>
            public float GetNormalizedTime()
            {
                return GetNormalizedTime(animatorAct, actList[emotionIndex].actList[actIndex].animeActName);
            }
        }

        //演出アニメーションに掛け合わせるアイコンアニメーションを流す
        public class EmoIconClass : AnimeBase
        {
            /// <summary>
            /// Icons keyed by icon number; only the five numbers loaded in the constructor are
            /// present.
            /// </summary>
            Dictionary<int, UIDialogCardDetailSdChrEmoIcon> emoIconList;

            /// <summary>
            /// The icon last selected; it stays set after a stop so that SetActive can hide it.
            /// </summary>
            UIDialogCardDetailSdChrEmoIcon m_sdEmoIconScript;

            int m_index;

            GameObject m_parent;

            string m_tagName;

            /// <summary>
            /// Each icon is instantiated hidden under parent and given a component that replays its
            /// entry clip whenever it is shown.
            /// </summary>
            public EmoIconClass(GameObject parent, string tagName)
            {
                emoIconList = new Dictionary<int, UIDialogCardDetailSdChrEmoIcon>();

                var loadEmoIcon = new System.Action<int, string>((index_, path_) =>
                {
                    var icon = AppUIManager.CreateInstance(path_, parent, tagName);
                    var emoIconScript = icon.GetComponent<EmoIconScript>();
                    icon.SetActive(false);

                    var emoIcon = icon.AddComponent<UIDialogCardDetailSdChrEmoIcon>();
                    emoIcon.SetAnimeInfo(emoIconScript.ctrlFukiBaseAnimator, index_);

                    // Dictionary.Add throws on a duplicate key, and the five numbers below are
                    // distinct.
                    emoIconList.Add(index_, emoIcon);
                });

                loadEmoIcon(4, "Prefab/3D/ShowMain/EmoIcon/EmoIcon04.prefab");
                loadEmoIcon(7, "Prefab/3D/ShowMain/EmoIcon/EmoIcon07.prefab");
                loadEmoIcon(10, "Prefab/3D/ShowMain/EmoIcon/EmoIcon10.prefab");
                loadEmoIcon(11, "Prefab/3D/ShowMain/EmoIcon/EmoIcon11.prefab");
                loadEmoIcon(12, "Prefab/3D/ShowMain/EmoIcon/EmoIcon12.prefab");
            }

            public void EmoIconPlay(int? index)
            {
                // Any visible icon is hidden first, so at most one icon from this player shows at
                // a time.
                EmoIconStop();

                // A null index only hides the current icon.
                if (!index.HasValue)
                {
                    return;
                }

                // On a miss TryGetValue sets the out field to null, so an unknown index clears the
                // selection and nothing is shown.
                if (emoIconList.TryGetValue(index.Value, out m_sdEmoIconScript))
                {
                    m_index = index.Value;
                    SetActive(true);
                }
            }

            public void EmoIconStop()
            {
                SetActive(false);
            }

            public void SetActive(bool enable)
            {
                // Before any icon has been selected this does nothing.
                if (m_sdEmoIconScript != null)
                {
                    m_sdEmoIconScript.gameObject.SetActive(enable);
                }
            }
        }
    }

    //モブ
    public class SdSankaku : SdChrBase
    {
        CharactorSdScript m_sdScript;

        /// <summary>
        /// True from the start of the touch reaction until the wait clip starts, and TouchAction
        /// ignores touches while it is true.
        /// </summary>
        bool m_animeEmotion;

        public SdSankaku(GameObject parent, App.UI layer, string tagName)
        {
            var obj = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr_Sankaku.prefab", parent, tagName);

            obj.name = "SdSankaku";
            obj.SetLayerChildren(AppUIManager.GetLayer(layer));

            m_sdScript = obj.GetComponent<CharactorSdScript>();
        }

        public override void SetTexture(Texture texture)
        {
            m_sdScript.SetTexture(texture);
        }

        /// <summary>
        /// Plays two reaction clips in a chain, Emotion_001 and then Emotion_002, and then the wait
        /// clip.
        /// </summary>
        public override void AnimeEmotion()
        {
            m_animeEmotion = true;

            Play(m_sdScript.ctrlActAnimator, "Act_Sanakaku_Emotion_001"
                , go =>
                {
                    AnimeReactConnection();
                }
            );
        }

        public void AnimeReactConnection()
        {
            m_animeEmotion = true;

            Play(m_sdScript.ctrlActAnimator, "Act_Sanakaku_Emotion_002"
                , go =>
                {
                    AnimeWait();
                }
            );
        }

        public override void AnimeWait()
        {
            m_animeEmotion = false;

            // No finish callback is given, so nothing follows the wait clip.
            Play(m_sdScript.ctrlActAnimator, "Act_Sanakaku_Wait_001");
        }

        public override void AnimeStop()
        {
            // Clearing the flag lets the next touch start a reaction again.
            m_animeEmotion = false;

            Stop(m_sdScript.ctrlActAnimator);
        }

        public override void TouchAction()
        {
            if (m_animeEmotion)
            {
                return;
            }

            AnimeEmotion();
        }

        public override void SetActive(bool enable)
        {
            m_sdScript.gameObject.SetActive(enable);
        }
    }

    //釣り
    public class SdKamekichi : SdChrBase
    {
        KamekichiSdScript m_sdScript;

        bool m_animeEmotion;

        /// <summary>
        /// Kept so the rarity effects created later load under the same tag.
        /// </summary>
        string m_tagName;

        /// <summary>
        /// Rarity effects are created on first need and cached, and m_effect points at the one for
        /// the current card.
        /// </summary>
        GameObject m_effectKamekichiSR;
        GameObject m_effectKamekichiR;
        GameObject m_effect;

        public SdKamekichi(GameObject parent, App.UI layer, string tagName)
        {
            m_tagName = tagName;

            var obj = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr_Kamekichi.prefab", parent, m_tagName);
            obj.name = "SdKamekichi";
            obj.SetLayerChildren(AppUIManager.GetLayer(layer));

            m_sdScript = obj.GetComponent<KamekichiSdScript>();
        }

        public override void SetTexture(Texture texture)
        {
            m_sdScript.SetTexture(texture);
        }

        /// <summary>
        /// N and any unlisted rarity leave no effect, R uses the silver effect, and SR and SSR
        /// share the gold one, each placed at the script's effect anchor.
        /// </summary>
        public override void SetEffect(MCardObject cardObject)
        {
            m_effect = null;
            switch ((Sys.Rarity)cardObject.rarity)
            {
                case Sys.Rarity.N:
                    break;
                case Sys.Rarity.R:
                    if (m_effectKamekichiR == null)
                    {
                        m_effectKamekichiR = AppUIManager.CreateInstance("Prefab/3D/ScoutMain/Stage/Eff_KameSilver.prefab", m_sdScript.linkEff00Obj, m_tagName);
                    }
                    m_effect = m_effectKamekichiR;
                    break;
                case Sys.Rarity.SR:
                case Sys.Rarity.SSR:
                    if (m_effectKamekichiSR == null)
                    {
                        m_effectKamekichiSR = AppUIManager.CreateInstance("Prefab/3D/ScoutMain/Stage/Eff_KameGold.prefab", m_sdScript.linkEff00Obj, m_tagName);
                    }

                    m_effect = m_effectKamekichiSR;

                    break;
            }
        }

        public override void AnimeEmotion()
        {
            m_animeEmotion = true;

            // This variant plays clips through its own script instead of the AnimeBase helpers.
            m_sdScript.Play("Act_Kamekichi_Emotion_001"
                , go =>
                {
                    AnimeWait();
                }
            );
        }

        public override void AnimeWait()
        {
            m_animeEmotion = false;

            m_sdScript.Play("Act_Kamekichi_Wait_001");
        }

        public override void AnimeStop()
        {
            m_animeEmotion = false;

            m_sdScript.Stop();
        }

        public override void TouchAction()
        {
            if (m_animeEmotion)
            {
                return;
            }

            AnimeEmotion();
        }

        public override void SetActive(bool enable)
        {
            // The rarity effect is shown and hidden together with the model.
            if(m_effect != null)
            {
                m_effect.SetActive(enable);
            }

            m_sdScript.gameObject.SetActive(enable);
        }
    }

    /// <summary>
    /// Common interface that UIDialogCardDetailSdChr drives; subclasses must provide texture, stop,
    /// visibility, touch and wait behavior.
    /// </summary>
    public abstract class SdChrBase : AnimeBase
    {
        public abstract void SetTexture(Texture texture);
        public abstract void AnimeStop();
        public abstract void SetActive(bool enable);
        public abstract void TouchAction();
        public abstract void AnimeWait();

        /// <summary>
        /// AnimeEmotion, SetEffect and TimeUpdate are optional and do nothing unless overridden.
        /// </summary>
        public virtual void AnimeEmotion()
        {
        }

        public virtual void SetEffect(MCardObject cardObject)
        {
        }

        public virtual void TimeUpdate()
        {
        }
    }

    public class AnimeBase
    {
        public AnimeBase()
        {
        }

        /// <summary>
        /// Looks only at layer 0 and returns 0 when the current state is not the named clip.
        /// </summary>
        public float GetNormalizedTime(Animator animator, string animeName)
        {
            var state = animator.GetCurrentAnimatorStateInfo(0);

            if (state.IsName(animeName))
            {
                return state.normalizedTime;
            }

            return 0f;
        }

        /// <summary>
        /// Stops whatever the helper is playing on this animator before starting the named clip,
        /// and finishDel, when given, is passed to the helper.
        /// </summary>
        public void Play(Animator animator, string animeName, GameObjectDelegate finishDel = null)
        {
            AnimatorHelper.Get(animator).Stop();
            AnimatorHelper.Get(animator).Play(animeName, finishDel);
        }

        public void Stop(Animator animator)
        {
            AnimatorHelper.Get(animator).Stop();
        }
    }
}
