/*
 * Runs the short two-character chat that can happen during an outing. ConversationDecision filters
 * the talk entries by the party's bloom groups, draws one by chance and loads its lines and
 * team-coloured shadows. GetConversationCardList then moves the two talking cards to the front of
 * the seat list. SetCharactorSdScript captures the two SD characters and their default animators.
 * StartConversation plays the left balloon, then the right one, then waits for a screen touch.
 * Each balloon can be skipped by tapping, and the skip is routed through the shared tap-area
 * delegate of the outing scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MEventSdTalk;
using static Sys;

public class OutingCtrlBalloon : MonoBehaviour
{
    [Header("BalloonLアニメーション")]
    [SerializeField]
    CommonAnimatorObject m_ctrlBalloonL;

    [Header("BalloonLラベル")]
    [SerializeField]
    CommonLabelObject m_labelBalloonL;

    [Header("BalloonL影")]
    [SerializeField]
    PrideRia.WidgetColorContainer m_balloonLContainer;

    [Header("BalloonRアニメーション")]
    [SerializeField]
    CommonAnimatorObject m_ctrlBalloonR;

    [Header("BalloonRラベル")]
    [SerializeField]
    CommonLabelObject m_labelBalloonR;

    [Header("BalloonR影")]
    [SerializeField]
    PrideRia.WidgetColorContainer m_balloonRContainer;

    /// <summary>
    /// Number of characters in a conversation; talkSdScript slot 0 is the left speaker and slot 1
    /// is the right.
    /// </summary>
    const int TalkCharaLength = 2;

    /// <summary>
    /// Chosen line set (text, motion and face for each side), filled by createConversationData and
    /// read by every animation step.
    /// </summary>
    TalkData m_talkData = null;
    /// <summary>
    /// Entry won by the draw in ConversationDecision; GetConversationCardList needs it, so
    /// ConversationDecision must run first.
    /// </summary>
    MEventSdTalkObject m_mEventSdTalkObj = null;
    CharactorSdScript[] talkSdScript = new CharactorSdScript[TalkCharaLength];

    /// <summary>
    /// Controllers restored by setSpeak at the start of each conversation, so earlier animator
    /// changes do not carry over.
    /// </summary>
    RuntimeAnimatorController m_leftDefAct = null;
    RuntimeAnimatorController m_leftDefFace = null;
    RuntimeAnimatorController m_rightDefAct = null;
    RuntimeAnimatorController m_rightDefFace = null;

    /// <summary>
    /// The speak motion number is formatted to three digits, so a numeric motion of 7 gives
    /// "Act_601_Arbeit_Speak_007".
    /// </summary>
    readonly string MotionClip = "Act_601_Arbeit_Speak_{0:000}";
    /// <summary>
    /// Has no placeholder, so formatting it with a motion value always yields this same wait clip.
    /// </summary>
    readonly string MotionWaitClip = "Act_001_Wait_001";

    /// <summary>
    /// Set by the touch handler installed in end(); StartConversation's final wait loop ends on it.
    /// </summary>
    bool m_isTouchScreen = false;

    IEnumerator m_balloonLCoroutine = null;
    IEnumerator m_ballonnRCoroutine = null;

    /// <summary>
    /// End flags set either by the balloon In callback or by a skip; StartConversation polls them
    /// to sequence the two sides.
    /// </summary>
    bool m_isBalloonLEnd = false;
    bool m_isBalloonREnd = false;

    /// <summary>
    /// Marks that speak has started for that side; a skip before this point applies the face
    /// directly because speak never ran.
    /// </summary>
    bool m_isLeftSpeak = false;
    bool m_isRightSpeak = false;

    private enum TalkChara
    {
        Left,
        Right

    }

    private enum FaceType
    {
        Face_Base = 1,
        Face_Base2 = 2,
        Face_Close = 3,
        Face_Smile = 4,
        Face_Smile2 = 5,
        Face_Surprise = 6,
        Face_Confusion = 7,
        Face_Pain = 8,
        Face_Anger = 9,
        Face_Cry = 10,
        Face_Close2 = 14,
        Face_Surprise2 = 15,
        Face_Confusion2 = 16,
        Face_Pain2 = 17,
        Face_Anger2 = 18,
        Face_Cry2 = 19,
        Face_HappyCry = 20,
        Face_HappyCry2 = 21,
        Face_AngerSmile1 = 35,
        Face_AngerSmile2 = 36,
    }

    /// <summary>
    /// True only after ConversationDecision found and drew an entry and loaded its data.
    /// </summary>
    public bool IsConversation { private set; get; }

    /// <summary>
    /// Returns early with IsConversation false when no entry fits the cards or when the draw picks
    /// nothing. Otherwise it loads the lines for the event's outing map and sets the shadows.
    /// </summary>
    public void ConversationDecision(int eventId_, List<int> cardIdList_)
    {
        var outingMapId = SysMaster.GetEventObjectPassEventId(eventId_).outing_map_id.Value;
        var sdTalkObjList = SysMaster.GetOutingSdTalkList(eventId_);

        sdTalkObjList = matchSdTalkData(sdTalkObjList, cardIdList_);

        //カードが条件にが全く当てはまらない場合セリフイベントはおこらない
        if (sdTalkObjList.Count == 0)
        {
            IsConversation = false;
            return;
        }

        //MEventSdTalkObjectの確率抽選
        m_mEventSdTalkObj = probabilitySdTalkData(sdTalkObjList);

        //確立抽選でMEventSdTalkObjectがnullはイベント発生しない
        if (m_mEventSdTalkObj == null)
        {
            IsConversation = false;
            return;
        }

        //セリフイベントが発生
        IsConversation = true;
        createConversationData(m_mEventSdTalkObj, outingMapId, cardIdList_);
    }

    // MBonusCard同士のbloom_group_idでマッチングする
    private List<MEventSdTalkObject> matchSdTalkData(List<MEventSdTalkObject> sdTalkObjList_, List<int> cardIdList_)
    {
        List<MEventSdTalkObject> talkObjList = new List<MEventSdTalkObject>();
        List<int> cardIdLists = new List<int>(cardIdList_);
        //泊まりと補欠を削除
        cardIdLists.RemoveAt(cardIdLists.Count - 1);
        List<int> bloomGroupIdList = new List<int>();

        int cardIdListCount = cardIdLists.Count;
        for (int i = 0; i < cardIdListCount; ++i)
        {
            var mcard = SysMaster.GetCardObject(cardIdLists[i]);
            bloomGroupIdList.Add(mcard.bloom_group_id);
        }

        bool isLeft = false;
        bool isRight = false;

        int sdTalkObjCount = sdTalkObjList_.Count;
        for (int i = 0; i < sdTalkObjCount; ++i)
        {
            for (int j = 0; j < bloomGroupIdList.Count; ++j)
            {
                if (sdTalkObjList_[i].bloom_group_id1 == bloomGroupIdList[j])
                {
                    isLeft = true;
                }

                if (sdTalkObjList_[i].bloom_group_id2 == bloomGroupIdList[j])
                {
                    isRight = true;
                }
            }

            if (isLeft && isRight)
            {
                talkObjList.Add(sdTalkObjList_[i]);
            }

            // Both flags are reset so that each entry is judged on its own.
            isLeft = isRight = false;
        }

        return talkObjList;
    }

    // talk_rateを確率にして抽選
    private MEventSdTalkObject probabilitySdTalkData(List<MEventSdTalkObject> sdTalkObjList_)
    {
        List<MEventSdTalkObject> talkObjList = new List<MEventSdTalkObject>();

        int sdTalkObjCount = sdTalkObjList_.Count;
        for (int i = 0; i < sdTalkObjCount; ++i)
        {
            int rate = Random.Range(0, 1000);
            if (rate < sdTalkObjList_[i].talk_rate)
            {
                talkObjList.Add(sdTalkObjList_[i]);
            }
        }

        if (talkObjList.Count == 0)
        {
            return null;
        }

        if (talkObjList.Count == 1)
        {
            return talkObjList[0];
        }
        else
        {
            int num = Random.Range(0, talkObjList.Count);
            return talkObjList[num];
        }
    }

    //ScriptableObjectから条件が揃ったMEventSdTalkObjのセリフデータをstructに入れる
    private void createConversationData(MEventSdTalkObject mEventSdTalkObj_, int outingMapId_, List<int> cardIdList_)
    {
        string sdTalkPath = "ScriptableObject/OutingMain/Talk/talk.asset";
        OutingTalkScriptableObject outingTalkData = AppResourceManager.Load<OutingTalkScriptableObject>(sdTalkPath, Constant.AppScene.OutingMain);

        int allOutingTalkCount = outingTalkData.allOutingTalkDataList.Count;
        OutingTalkData outingTalk = null;
        for (int i = 0; i < allOutingTalkCount; ++i)
        {
            if (outingTalkData.allOutingTalkDataList[i].outingMadId == outingMapId_)
            {
                outingTalk = outingTalkData.allOutingTalkDataList[i];
                break;
            }
        }

        int talkDataCount = outingTalk.talkDataList.Count;
        for (int i = 0; i < talkDataCount; ++i)
        {
            if (mEventSdTalkObj_.talk_id == outingTalk.talkDataList[i].talkId)
            {
                m_talkData = outingTalk.talkDataList[i];
                break;
            }
        }

        m_labelBalloonL.SetLabel(m_talkData.leftTalk);
        m_labelBalloonR.SetLabel(m_talkData.rightTalk);

        int cardIdListCount = cardIdList_.Count;
        for (int i = 0; i < cardIdListCount; ++i)
        {
            var cardData = SysMaster.GetCardObject(cardIdList_[i]);

            if (mEventSdTalkObj_.bloom_group_id1 == cardData.bloom_group_id)
            {
                shadowSet((TeamType)SysMaster.GetCharaObject(cardData.chara_id).team_type, TalkChara.Left);
            }

            if (mEventSdTalkObj_.bloom_group_id2 == cardData.bloom_group_id)
            {
                shadowSet((TeamType)SysMaster.GetCharaObject(cardData.chara_id).team_type, TalkChara.Right);
            }
        }
    }

    // 影のチーム色を決める
    private void shadowSet(TeamType teamType_, TalkChara talkChara_)
    {
        int number = 0;

        switch (teamType_)
        {
            case TeamType.Spring:
            case TeamType.SpringEnsemble:
                number = 1;
                break;
            case TeamType.Summer:
            case TeamType.SummerEnsemble:
                number = 2;
                break;
            case TeamType.Autumn:
            case TeamType.AutumnEnsemble:
                number = 3;
                break;
            case TeamType.Winter:
            case TeamType.WinterEnsemble:
                number = 4;
                break;
            default:
                break;
        }

        switch (talkChara_)
        {
            case TalkChara.Left:
                m_balloonLContainer.ApplyColorIndex = number;
                break;
            case TalkChara.Right:
                m_balloonRContainer.ApplyColorIndex = number;
                break;
        }
    }

    //リストの一番奥と右の席にセリフ会話をするカードを入れる
    //一番奥が左利き、右の席が右利きカードになる
    public List<int> GetConversationCardList(List<int> cardIdList_)
    {
        int cardNum = cardIdList_.Count;

        int leftHandCard = 0;
        int rightHandCard = 0;

        bool isLeftHand = false;
        bool isRightHand = false;
        for (int i = 0; i < cardNum; ++i)
        {
            var mcard = SysMaster.GetCardObject(cardIdList_[i]);

            // 目的のCardを見つける
            if (!isLeftHand && m_mEventSdTalkObj.bloom_group_id1 == mcard.bloom_group_id)
            {
                isLeftHand = true;
                leftHandCard = cardIdList_[i];
            }

            if (!isRightHand && m_mEventSdTalkObj.bloom_group_id2 == mcard.bloom_group_id)
            {
                isRightHand = true;
                rightHandCard = cardIdList_[i];
            }
        }

        // Both cards are removed before inserting. Inserting right and then left at index 0 leaves
        // left first.
        cardIdList_.Remove(leftHandCard);
        cardIdList_.Remove(rightHandCard);
        cardIdList_.Insert(0, rightHandCard);
        cardIdList_.Insert(0, leftHandCard);

        return cardIdList_;
    }

    //SD取得
    public void SetCharactorSdScript(List<GameObject> sdCharaObjList_)
    {
        string path = "Prefab/3D/ArbeitMain/Obj/Arbeit_SdChr01.prefab"; ;
        var prefab = AppUIManager.CreateInstance(path, App.UI.Main, Constant.AppScene.OutingMain);
        //戻す際に情報を取得するのに、動的プレハブ取得しました
        var defAct = prefab.GetComponent<Animator>().runtimeAnimatorController;
        Object.Destroy(prefab);

        talkSdScript[0] = sdCharaObjList_[0].GetComponent<CharactorSdScript>();
        m_leftDefAct = defAct;
        m_leftDefFace = talkSdScript[0].ctrlFaceAnimator.runtimeAnimatorController;
        talkSdScript[1] = sdCharaObjList_[1].GetComponent<CharactorSdScript>();
        m_rightDefAct = defAct;
        m_rightDefFace = talkSdScript[1].ctrlFaceAnimator.runtimeAnimatorController;
    }

    //会話スタートの処理
    public IEnumerator StartConversation()
    {
        setSpeak();

        // The iterators are kept in fields so the skip methods can pass the same instances to
        // StopCoroutine.
        m_balloonLCoroutine = balloonL();
        m_ballonnRCoroutine = balloonR();

        AppScene<AppSceneOutingMain>.Instance.appCueSheetBGM.playBgm("1");

        StartCoroutine(m_balloonLCoroutine);
        //左のもののフキダシのアニメが終るまで待機
        while (!m_isBalloonLEnd)
        {
            yield return null;
        }
        //右のもののフキダシコルーチン開始
        StartCoroutine(m_ballonnRCoroutine);
        //右のもののフキダシのアニメが終るまで待機
        while (!m_isBalloonREnd)
        {
            yield return null;
        }

        //画面をタッチ可能にするフラグを立てる
        end();

        //タッチ可能になるのを待機
        while (!m_isTouchScreen)
        {
            yield return null;
        }
    }

    // 左側の会話処理
    private IEnumerator balloonL()
    {
        AppScene<AppSceneOutingMain>.Instance.TapAreaDel = null;
        AppScene<AppSceneOutingMain>.Instance.TapAreaEnable(false);

        AppScene<AppSceneOutingMain>.Instance.TapAreaDel = () =>
        {
            skipBalloonL();
            AppScene<AppSceneOutingMain>.Instance.TapAreaDel = null;
            AppScene<AppSceneOutingMain>.Instance.TapAreaEnable(false);
        };

        AppScene<AppSceneOutingMain>.Instance.TapAreaEnable(true);

        yield return null;

        m_isLeftSpeak = true;

        //アニメースピックするメソッドを呼び出している
        speak(TalkChara.Left, () =>
        {
            wait(TalkChara.Left);
        });
        //m_isBalloonLEndフラグをtrueにする
        //バルーンコントローラーの初期化
        m_ctrlBalloonL.In(() =>
        {
            m_isBalloonLEnd = true;
        });
    }

    //左会話スキップ
    private void skipBalloonL()
    {
        if (!m_isLeftSpeak)
        {
            animHelper(talkSdScript[0].ctrlFaceAnimator, getFaceMotion(m_talkData.leftFace));
        }

        StopCoroutine(m_balloonLCoroutine);
        stop(TalkChara.Left);

        m_isBalloonLEnd = true;
        //バルーンコントローラーの初期化
        m_ctrlBalloonL.On();
    }

    //右側の会話処理
    private IEnumerator balloonR()
    {
        AppScene<AppSceneOutingMain>.Instance.TapAreaDel = null;
        AppScene<AppSceneOutingMain>.Instance.TapAreaEnable(false);

        AppScene<AppSceneOutingMain>.Instance.TapAreaDel = () =>
        {
            skipBalloonR();
            AppScene<AppSceneOutingMain>.Instance.TapAreaDel = null;
            AppScene<AppSceneOutingMain>.Instance.TapAreaEnable(false);
        };

        AppScene<AppSceneOutingMain>.Instance.TapAreaEnable(true);

        // The tap handler is already live during this wait, so skipBalloonR can stop the coroutine
        // here.
        yield return new WaitForSeconds(3.0f);

        m_isRightSpeak = true;

        //アニメースピックするメソッドを呼び出している
        speak(TalkChara.Right, () =>
        {
            wait(TalkChara.Right);
        }
            );
        //m_isBalloonREndフラグをtrueにする
        //バルーンコントローラーの初期化
        m_ctrlBalloonR.In(() =>
        {
            m_isBalloonREnd = true;
        });
    }

    //右会話スキップ
    private void skipBalloonR()
    {
        if (!m_isRightSpeak)
        {
            animHelper(talkSdScript[1].ctrlFaceAnimator, getFaceMotion(m_talkData.rightFace));
        }

        StopCoroutine(m_ballonnRCoroutine);
        stop(TalkChara.Right);

        m_isBalloonREnd = true;
        //バルーンコントローラーの初期化
        m_ctrlBalloonR.On();
    }

    //タッチ可能に及ぼす代入と遷移の移動は外から操作する
    private void end()
    {
        AppScene<AppSceneOutingMain>.Instance.TapAreaDel = null;
        AppScene<AppSceneOutingMain>.Instance.TapAreaEnable(false);

        AppScene<AppSceneOutingMain>.Instance.TouchScreenDel = () =>
        {
            m_isTouchScreen = true;
            AppScene<AppSceneOutingMain>.Instance.TouchScreenDel = null;
            AppScene<AppSceneOutingMain>.Instance.TouchScreenEnable(false);
            AppScene<AppSceneOutingMain>.Instance.appCueSheetBGM.setFadeOutTime(2.0f);
            AppScene<AppSceneOutingMain>.Instance.appCueSheetBGM.stop("1", false);
        };

        AppScene<AppSceneOutingMain>.Instance.TouchScreenEnable(true);
    }

    //アニメスピックのメソッド
    //そのキャラのアニメが終わったら
    //外部で用意したコルーチンみたいな処理の終了を呼ぶ
    private void speak(TalkChara talkChara_, System.Action finishDel_)
    {
        switch (talkChara_)
        {
            case TalkChara.Left:
                animHelper(talkSdScript[0].ctrlActAnimator, string.Format(MotionClip, m_talkData.leftMotion), 0.0f, (value) =>
                {
                    finishDel_();
                });
                animHelper(talkSdScript[0].ctrlFaceAnimator, getFaceMotion(m_talkData.leftFace));
                break;
            case TalkChara.Right:
                animHelper(talkSdScript[1].ctrlActAnimator, string.Format(MotionClip, m_talkData.rightMotion), 0.0f, (value) =>
                {
                    finishDel_();
                });
                animHelper(talkSdScript[1].ctrlFaceAnimator, getFaceMotion(m_talkData.rightFace));
                break;
        }
    }

    //戻ってきたら戻す
    private void setSpeak()
    {
        talkSdScript[0].ctrlActAnimator.runtimeAnimatorController = m_leftDefAct;
        talkSdScript[0].ctrlFaceAnimator.runtimeAnimatorController = m_leftDefFace;
        talkSdScript[1].ctrlActAnimator.runtimeAnimatorController = m_rightDefAct;
        talkSdScript[1].ctrlFaceAnimator.runtimeAnimatorController = m_rightDefFace;
    }

    //表情固定
    private void wait(TalkChara talkChara_)
    {
        switch (talkChara_)
        {
            case TalkChara.Left:
                animHelper(talkSdScript[0].ctrlActAnimator, string.Format(MotionWaitClip, m_talkData.leftMotion));
                break;
            case TalkChara.Right:
                animHelper(talkSdScript[1].ctrlActAnimator, string.Format(MotionWaitClip, m_talkData.rightMotion));
                break;
        }
    }

    //停止
    private void stop(TalkChara talkChara_)
    {
        switch (talkChara_)
        {
            case TalkChara.Left:
                AnimatorHelper.Get(talkSdScript[0].ctrlActAnimator).Stop();
                AnimatorHelper.Get(talkSdScript[0].ctrlFaceAnimator).Stop();
                break;
            case TalkChara.Right:
                AnimatorHelper.Get(talkSdScript[1].ctrlActAnimator).Stop();
                AnimatorHelper.Get(talkSdScript[1].ctrlFaceAnimator).Stop();
                break;
        }
    }

    //バラバラになってたのを分かりやすくした
    private void animHelper(Animator animator_, string clip_, float normalizedTime_ = 0.0f, GameObjectDelegate result_ = null)
    {
        if (normalizedTime_ >= 1.0f)
        {
            AnimatorHelper.Get(animator_).Stop();
        }

        AnimatorHelper.Get(animator_).Play(clip_, normalizedTime_, result_);
    }

    //数字を入れたらモーション名が返ってくる
    private string getFaceMotion(string motionNo_)
    {
        int motionNumber;

        FaceType faceType;
        //数字を貰ってきたら
        if (int.TryParse(motionNo_, out motionNumber))
        {
            faceType = (FaceType)System.Enum.ToObject(typeof(FaceType), motionNumber);
        }
        //そうじゃなかったら
        else
        {
            faceType = FaceType.Face_Base;
        }

        //列挙体の名前
        return System.Enum.GetName(typeof(FaceType), faceType);
    }
}
