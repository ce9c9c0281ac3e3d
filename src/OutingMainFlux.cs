/*
 * Builds and plays the staged Flux sequences of one outing. OnInit takes the scene data, registers
 * emoji, sound and voice data, puts SD textures on the character objects, and instantiates five
 * sequence prefabs under the outing parent, one per frame. Each Play method runs one stored
 * sequence through coStage, which waits until it stops playing and records it in
 * m_sequenceControlPlaying so an app pause can pause and resume it. The Stop methods call Skip on
 * the matching sequence. OnInit has to finish before any Play or Stop call, because only OnInit
 * creates the sequence controls those methods read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static Sys;

public class OutingMainFlux : BaseFluxManager<OutingMainFlux>
{
    /// <summary>パーセット名</summary>
    private const string SpotSequence = "Prefab/3D/OutingMain/Sequence/{0:000}/Outing_{0:000}{1}.prefab";

    #region プロパティ

    /// <summary>
    /// インナークラス
    /// </summary>
    public class InnerOutingMainFlux
    {
        // シーケンス親GameObject
        public GameObject outingSequence;

        // 絵文字用ScriptableObject
        public ScriptableObject emoIconFile;

        // 効果音用ScriptableObject
        public ScriptableObject soundFile;

        // ボイス用ScriptableObject
        public ScriptableObject voiceFile;

        //n 外出編のID
        public int outindId;

        //n 外出先スポット
        public OutingSpot outingSpot;

        // メインシーケンスに登録する「カードSD」のGameObjectリスト
        public List<GameObject> mainCharactorObjList;

        // リザルトシーケンスに登録する「カードSD」のGameObjectリスト
        public List<GameObject> resultCharactorObjList;

        // リザルトキャストアイコンに設定する、会話した競演カードid
        public List<int> cardIdList;

        // キャラid
        public List<int> charaIdList;

        // メイン用SD画像リスト
        public List<Texture> mainTextureList;

        // リザルト用SD画像リスト
        public List<Texture> resultTextureList;

        public List<CharactorSdScript> resultSdScript;
    }

    //---------- ステージ ----------//

    /// <summary>
    /// 再生中のシーケンスの情報を管理しているクラス
    /// </summary>
    private OutingMain.SequenceControl m_sequenceControlPlaying;

    /// <summary>
    /// 表シーケンス
    /// </summary>
    private OutingMain.SequenceControl m_sequenceSpot;
    /// <summary>
    /// 登場シーケンス
    /// </summary>
    private OutingMain.SequenceControl m_sequenceAppearance;
    /// <summary>
    /// クリア1個目
    /// </summary>
    private OutingMain.SequenceControl m_sequenceResultClear;
    /// <summary>
    /// クリア2個目
    /// </summary>
    private OutingMain.SequenceControl m_sequenceResultConversation;
    /// <summary>
    /// 失敗シーケンス
    /// </summary>
    private OutingMain.SequenceControl m_sequenceResultFailure;

    /// <summary>
    /// Kept from OnInit and read later by the texture setters, createInstance and cloneFSequence
    /// for the character lists and the sequence parent, so those helpers must not run before
    /// OnInit.
    /// </summary>
    private InnerOutingMainFlux m_innerOutingMainFlux;

    #endregion

    /// <summary>
    /// スポット、リザルトで差し替えるシーケンス
    /// </summary>
    /// <param name="fSequence_"></param>
    private void sequenceReplaceOwner(Flux.FSequence fSequence_, string oldValue_, string newValue_)
    {
        // Every timeline of every container is visited, and its owner path gets oldValue_ swapped
        // for newValue_ by plain string replace; for example, a path Spot/Chara01 with Spot
        // replaced by Result is looked up as Result/Chara01.
        foreach (var _container in fSequence_.Containers)
        {
            foreach (var _timeline in _container.Timelines)
            {
                var _owner = _timeline.OwnerPath.Replace(oldValue_, newValue_);
                // GameObject.Find returns only active objects, and when the rewritten path matches
                // nothing the timeline keeps its old owner.
                var _go = GameObject.Find(_owner);
                if (_go != null)
                {
                    // The original OwnerPath is passed as the key, so the timeline is rebound to
                    // the transform found under the new path.
                    fSequence_.ReplaceOwnerByPath(_timeline.OwnerPath, _go.transform);
                }
            }
        }
    }

    /// <summary>
    /// 各ステージの再生・終了
    /// </summary>
    private IEnumerator coStage(OutingMain.SequenceControl sequenceControl)
    {
        //シーケンスが存在しない場合は何もしない
        if (sequenceControl.m_mainSequence == null)
        {
            // A null main sequence ends the coroutine at once without being recorded as playing,
            // so neither the start action nor the finish action runs.
            yield break;
        }

        // Recorded before the start action and Play, so an app pause at any point during this play
        // reaches this control through OnApplicationPause.
        m_sequenceControlPlaying = sequenceControl;

        //シーケンス再生前に実行するアクションを呼び出す
        if (sequenceControl.m_startAction != null)
        {
            sequenceControl.m_startAction();
        }

        //シーケンスの再生を開始
        sequenceControl.Play();

        //再生が終わるまで待機
        while (sequenceControl.IsPlaying)
        {
            // Yields once per frame, and IsPlaying is read again on each resume.
            yield return false;
        }

        //シーケンスの再生が終了した後に実行するアクションを呼び出す
        if (sequenceControl.m_finishAction != null)
        {
            // The finish action runs only after playback has ended and before the control is
            // released.
            sequenceControl.m_finishAction();
        }

        // Cleared so that a pause arriving between stages does not reach a finished sequence.
        m_sequenceControlPlaying = null;

        yield return true;
    }

    protected override void onAwake()
    {
        base.onAwake();
    }

    public void OnStart()
    {
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public IEnumerator OnInit(InnerOutingMainFlux innerOutingMainFlux_)
    {
        // Stored first, because setMainSdTexture, setResultSdTexture and createInstance all read
        // this field.
        m_innerOutingMainFlux = innerOutingMainFlux_;

		//メインシーケンスで使用するSD_Chr素材の割り当て先情報取得
		if( m_innerOutingMainFlux.mainCharactorObjList != null ){
			SetSdChrObject( m_innerOutingMainFlux.mainCharactorObjList.ToArray() );
		}

		// 絵文字データ登録
		if (m_innerOutingMainFlux.emoIconFile != null)
        {
            AddEmoIconData<FluxEmoIconScriptableObject>(m_innerOutingMainFlux.emoIconFile);
        }

        // SEデータ登録
        if (m_innerOutingMainFlux.soundFile != null)
        {
            AddSoundData<FluxSoundScriptableObject>(m_innerOutingMainFlux.soundFile, new PerformanceFluxCriSound());
        }

        // ボイスデータ登録
        if (m_innerOutingMainFlux.voiceFile != null)
        {
            // Voice data is keyed by the character id list, and that list is read here only when a
            // voice file is given.
            AddVoiceData<FluxVoiceScriptableObject>(m_innerOutingMainFlux.charaIdList.ToArray(), m_innerOutingMainFlux.voiceFile, new PerformanceFluxCriVoice());
        }

        // Textures are assigned before any sequence prefab is created.
        setMainSdTexture(innerOutingMainFlux_.mainTextureList);
        setResultSdTexture(innerOutingMainFlux_.resultTextureList);

        // 再生Spot名を決める
        string spotName = string.Empty;
        // Maps the spot to the letter used in the spot prefab name.
        switch (m_innerOutingMainFlux.outingSpot)
        {
            case OutingSpot.First:
                spotName = "A";
                break;
            case OutingSpot.Second:
                spotName = "B";
                break;
            case OutingSpot.Third:
                spotName = "C";
                break;
            case OutingSpot.Fourth:
                spotName = "D";
                break;
        }

        // Spotシーケンス作成
        string spotPath = string.Format(SpotSequence, m_innerOutingMainFlux.outindId, spotName);
        // Instantiated under outingSequence through createInstance, and this spot prefab is the
        // only one whose path depends on the outing id and the spot.
        Flux.FSequence m_seqSpot = createInstanceFSequence(spotPath);
        m_sequenceSpot = new OutingMain.SequenceControl();
        m_sequenceSpot.m_mainSequence = m_seqSpot;
        m_sequenceSpot.Set();
        // The spot sequence length is published on the scene singleton.
        AppScene<AppSceneOutingMain>.Instance.spotLength = m_seqSpot.Length;
		// Each of these yields spreads the prefab instantiations over separate frames.
		yield return false;

		// SpotResultAppearanceシーケンス作成
		Flux.FSequence m_seqSpotResultAppearance = createInstanceFSequence("Prefab/3D/OutingMain/Sequence/000/Outing_000_0.prefab");
        m_sequenceAppearance = new OutingMain.SequenceControl();
        m_sequenceAppearance.m_mainSequence = m_seqSpotResultAppearance;
        m_sequenceAppearance.Set();
		yield return false;

		// SpotResultClearシーケンス作成
		Flux.FSequence m_seqSpotResultClear = createInstanceFSequence("Prefab/3D/OutingMain/Sequence/000/Outing_000_1.prefab");
        m_sequenceResultClear = new OutingMain.SequenceControl();
        m_sequenceResultClear.m_mainSequence = m_seqSpotResultClear;
        m_sequenceResultClear.Set();
        yield return false;

        // SpotResultClear2シーケンス作成
        Flux.FSequence m_seqResultConversation = createInstanceFSequence("Prefab/3D/OutingMain/Sequence/000/Outing_000_3.prefab");
        m_sequenceResultConversation = new OutingMain.SequenceControl();
        m_sequenceResultConversation.m_mainSequence = m_seqResultConversation;
        m_sequenceResultConversation.Set();
        yield return false;

        // SpotResultFailureシーケンス作成
        Flux.FSequence m_seqSpotResultFailure = createInstanceFSequence("Prefab/3D/OutingMain/Sequence/000/Outing_000_2.prefab");
        m_sequenceResultFailure = new OutingMain.SequenceControl();
        m_sequenceResultFailure.m_mainSequence = m_seqSpotResultFailure;
        m_sequenceResultFailure.Set();
        yield return false;
    }

    /// <summary>
    /// メインSD画像DL完了
    /// </summary>
    /// <param name="textureList_"></param>
    private void setMainSdTexture(List<Texture> textureList_)
    {
        // Loops over the character count and indexes textureList_ by it, stopping early when the
        // texture list has fewer entries.
        int _charaCnt = m_innerOutingMainFlux.mainCharactorObjList.Count;   // シーケンス上の競演カードSD（CharactorSD）の数
        int _cnt = textureList_.Count;                                      // 会話成功した競演カードの数

        // シーケンス上の競演カードSDの数で回す
        for (int i = 0; i < _charaCnt && i < _cnt; ++i)
        {
            // Texture i goes to character object i, so both lists must be in the same order.
            var _sdObj = m_innerOutingMainFlux.mainCharactorObjList[i];
            _sdObj.GetComponent<CharactorSdScript>().SetTexture(textureList_[i]);
        }
    }

    /// <param name="textureList_"></param>
    private void setResultSdTexture(List<Texture> textureList_)
    {
        var _charaCnt = m_innerOutingMainFlux.resultCharactorObjList.Count;

        var _cnt = textureList_.Count;
        // The count comes from the texture list alone, so resultCharactorObjList must hold at
        // least as many entries as textureList_.
        for (int i = 0; i < _cnt; ++i)
        {
            var _scp = m_innerOutingMainFlux.resultCharactorObjList[i].GetComponent<CharactorSdScript>();
            _scp.SetTexture(textureList_[i]);
        }
    }


    #region 演出再生

    /// <summary>
    /// スポット再生開始
    /// </summary>
    public IEnumerator PlaySpot()
    {
        // Yielding on the started coroutine keeps the caller waiting until coStage has finished
        // this sequence.
        yield return StartCoroutine(coStage(m_sequenceSpot));
    }

    /// <summary>
    /// リザルト登場再生開始
    /// </summary>
    public IEnumerator PlayResultAppearance()
    {
        yield return StartCoroutine(coStage(m_sequenceAppearance));
    }
    /// <summary>
    /// リザルトクリア1個目再生開始
    /// </summary>
    public IEnumerator PlayResultClear()
    {
        yield return StartCoroutine(coStage(m_sequenceResultClear));
    }

    /// <summary>
    /// リザルトクリア2個目再生開始
    /// </summary>
    public IEnumerator PlayResultConversation()
    {
        yield return StartCoroutine(coStage(m_sequenceResultConversation));
    }

    /// <summary>
    /// リザルト失敗再生開始
    /// </summary>
    public IEnumerator PlayResultFailure()
    {
        yield return StartCoroutine(coStage(m_sequenceResultFailure));
    }

    #endregion

    #region 演出スキップ

    /// <summary>
    /// スポット終了
    /// </summary>
    public void StopSpot()
    {
        // Needs OnInit to have created m_sequenceSpot first, and the other Stop methods follow the
        // same rule for their own fields.
        m_sequenceSpot.Skip();
    }

    /// <summary>
    /// リザルト登場終了
    /// </summary>
    public void StopResultAppearance()
    {
        m_sequenceAppearance.Skip();
    }

    /// <summary>
    /// リザルトクリア1個目終了
    /// </summary>
    public void StopResultClear()
    {
        m_sequenceResultClear.Skip();
    }

    /// <summary>
    /// リザルトクリア2個目終了
    /// </summary>
    public void StopResultConversation()
    {
        m_sequenceResultConversation.Skip();
    }

    /// <summary>
    /// リザルト失敗終了
    /// </summary>
    public void StopResultFailure()
    {
        m_sequenceResultFailure.Skip();
    }

    #endregion

    #region それ以外

    /// <summary>
    /// インスタンス生成
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    private Flux.FSequence createInstanceFSequence(string path)
    {
        // GetComponent looks only at the root of the new instance, so the FSequence must sit on
        // the prefab's root object.
        return createInstance(path).GetComponent<Flux.FSequence>();
    }

    /// <summary>
    /// インスタンスしてアタッチ(デフォルトの親はスポットコンテナ)
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    private GameObject createInstance(string path)
    {
        // The default parent is the outingSequence object from the OnInit data.
        return createInstance(path, m_innerOutingMainFlux.outingSequence);
    }

    /// <summary>
    /// インスタンスしてアタッチ(親指定)
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    private GameObject createInstance(string path, GameObject parent)
    {
        // Creation is handed to AppUIManager together with the label OutingMain.
        return AppUIManager.CreateInstance(path, parent, "OutingMain");
    }

    /// <summary>
    /// PanelDepthを合わせるためのInstance
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public GameObject createInstancePanel(string path)
    {
        // Unlike createInstance, no parent is passed here; only the path and the OutingMain label
        // go to AppUIManager.CreateInstancePanel.
        return AppUIManager.CreateInstancePanel(path, "OutingMain");
    }


    /// <summary>
    /// シーケンスのコピー
    /// </summary>
    /// <param name="fSequence"></param>
    /// <returns></returns>
    private Flux.FSequence cloneFSequence(Flux.FSequence fSequence, string gameobjectName, string replaceOld, string replaceNew)
    {
        // Instantiate copies the whole sequence object, and the copy is renamed and parented under
        // outingSequence before its timeline owners are rebound, so the GameObject.Find calls in
        // sequenceReplaceOwner run after the copy is in the scene.
        Flux.FSequence _clone = UnityEngine.Object.Instantiate<Flux.FSequence>(fSequence);
        _clone.gameObject.name = gameobjectName;
        _clone.transform.parent = m_innerOutingMainFlux.outingSequence.transform;

        sequenceReplaceOwner(_clone, replaceOld, replaceNew);

        return _clone;
    }

    #endregion

    /// <summary>
    /// Unity passes true when the app is suspended and false when it resumes. Only the sequence
    /// recorded by coStage is paused or resumed, so nothing happens between stages.
    /// </summary>
    private void OnApplicationPause(bool state_)
    {
        if (state_)
        {
            //サスペンドされたらシーケンスを止める
            if (m_sequenceControlPlaying != null)
            {
                m_sequenceControlPlaying.Pause();
            }
        }
        else
        {
            //サスペンドが終了したらシーケンスを再開する
            if (m_sequenceControlPlaying != null)
            {
                m_sequenceControlPlaying.Resume();
            }
        }
    }
}
