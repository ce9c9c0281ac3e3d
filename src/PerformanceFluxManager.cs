/*
 * Drives flow playback for a performance scene through two kinds of Flux.FSequence: one overall
 * sequence and an ordered list of show sequences that play one after another. Sequences are
 * registered first with SetFluxSeqAll and AddFluxSeqList, which switch off their auto-play. Play
 * then wires the chaining listeners and starts the overall sequence and the first show sequence
 * together. Pause, Resume, Stop and speed changes apply to both, with FluxSpeedControl toggling
 * between normal and triple speed. SetPerformanceTimeEvent hooks FluxManager callbacks for show
 * length and elapsed time, which set IsShowPlaying and IsShowFinished.
 */
using UnityEngine;
using System.IO;

using System;
using System.Collections.Generic;

/// <summary>
/// 演出表示管理クラス.
/// </summary>
public class PerformanceFluxManager : BaseFluxManager<PerformanceFluxManager> {

	#region 定数のリスト.
	public float speedUp = 4f;
	#endregion

	#region パブリック変数のリスト.
	public GameObject fluxSeqAll;			// Fluxで使用する各種ファイルの情報を持つ親オブジェクト.
	public GameObject[] fluxSeqList;		// Fluxで演出表示の際に使用する各種ファイルの情報を持つ親オブジェクト.

	/* アセットの置き場用 */
	public ScriptableObject	testSoundFile;			// SE
	public ScriptableObject testVoiceFile;			// 音声
	public ScriptableObject testMessageInfoFile;	// 吹き出し情報
	public ScriptableObject testMessageDataFile;	// 吹き出し情報に使用する台詞
	public ScriptableObject testEmoIconFile;		// エモアイコン
	public ScriptableObject testNarrationFile;		// ナレーション情報
	public ScriptableObject testShowLabelInfoFile;	// ラベル情報
	public ScriptableObject testShowLabelDataFile;	// ラベル情報に使用する台詞

	public PerformanceDownloadScriptableObject checkMasterFile;
	public int[]		charactorIds;	// 登場キャラクタID
	public GameObject[] testCharactorObjs;
	public Texture[]	testCharactorTexture;
	public GameObject	testLinkBalloonObj;	// 吹き出しの親プレファブ。コクピット、会話シーンで使用。
	public GameObject testNarrationObj;		// ナレーションの親プレファブ。移動シーン、会話シーンで使用。
	#endregion

	#region privateメンバー変数のリスト.
	/// <summary>
	/// Keyed by the link object; the value holds its children and is passed to SetParentObjs.
	/// </summary>
	private Dictionary<GameObject, List<GameObject>> m_itemList;
	private GameObject[] m_charactorObjs;
	private CharactorSdScript[] m_charactorScripts;
	private GameObject m_linkBalloonObj;

	private Flux.FSequence	m_fluxSeqAll;			// Fluxで使用する各種ファイルの情報を持たせたオブジェクトの親にあるコンポーネントFSequence.
	private FluxSeqControlShow m_fluxShowContrl;	// Fluxで演出表示してる際に使用する各種ファイルの情報を持つ親オブジェクトをコントロールするクラス
	private FluxSpeedControl m_fluxSpeedContrl;		// Fluxで演出表示してる際のスピードをコントロールする.

	/// <summary>
	/// Show length from the latest OnShowTimeSetAction, truncated to int; compared with CurrentTime
	/// to mark the show finished.
	/// </summary>
	private int m_showLengthTime;
	#endregion

	#region プロパティのリスト.

	/// <summary>
	/// フロー再生中にイベントから飛ばしたタイミングを取得する.
	/// この処理はm_showTimeで演出表示中時間を取得している.
	/// </summary>
	public float CurrentTime { get; private set;}

	/// <summary>
	/// フローが止まるまでにかかった時間の情報を取る.
	/// </summary>
	public float CurrentAllTime
	{
		get
		{
			// Returns 0 until an overall sequence is registered.
			if (this.m_fluxSeqAll != null)
			{	return this.m_fluxSeqAll.CurrentTime;	}

			return 0;
		}
	}

	/// <summary>
	/// 全体的のフローの情報から何フレーム目かを取得する.
	/// </summary>
	public int CurrentAllFrame
	{
		get
		{
			if(this.m_fluxSeqAll != null)
			{	return this.m_fluxSeqAll.CurrentFrame;	}

			return 0;
		}
	}

	/// <summary>
	/// 演出表示のフローの情報から何フレーム目かを取得する.
	/// </summary>
	public int CurrentSeqFrame
	{
		get
		{
			// Reads the show sequence currently playing, which changes as each one finishes;
			// returns 0 before Play picks one.
			if (m_fluxShowContrl != null && m_fluxShowContrl.Seq != null)
			{	return this.m_fluxShowContrl.Seq.CurrentFrame;	}

			return 0;
		}
	}

	/// <summary>
	/// 演出表示が再生中かどうか.
	/// </summary>
	public bool IsShowPlaying { get; private set; }

	/// <summary>
	/// 演出表示が終了したかどうか.
	/// </summary>
	public bool IsShowFinished { get; private set; }

	/// <summary>
	/// 全体のフロー再生が止まったら判定が取れる.
	/// </summary>
	public bool IsAllFinished { get { return (this.m_fluxSeqAll) ? this.m_fluxSeqAll.IsFinished : false; } }

	/// <summary>
	/// フローが一時停止しているかどうか.
	/// </summary>
	public bool IsPaused { get { return (this.m_fluxSeqAll) ? this.m_fluxSeqAll.IsPaused : false;} }
	#endregion


	/// <summary>
	/// 初期化
	/// </summary>
	protected override void onAwake()
	{
		base.onAwake();

		// Created here so that AddFluxSeqList and the speed calls can run at any time after Awake.
		this.m_fluxShowContrl = new FluxSeqControlShow();
		this.m_fluxSpeedContrl = new FluxSpeedControl();
		this.m_showLengthTime = 0;

		this.CurrentTime = 0f;
		this.IsShowFinished = false;
		this.IsShowPlaying = false;
	}

	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start () {
	}


	/// <summary>
	/// テスト用:FSequenceを格納.
	/// </summary>
	/// <param name="targetObj_">対象のゲームオブジェクト.</param>
	/// <param name="parentObj_">親にしたいゲームオブジェクト.</param>
	public Flux.FSequence TestRegistFSequenceAll(GameObject targetObj_, GameObject parentObj_ = null)
	{
		if (parentObj_ != null)
		{
			targetObj_.transform.parent = parentObj_.transform;
		}

		Flux.FSequence seq = targetObj_.GetComponent<Flux.FSequence>();
		this.SetFluxSeqAll(seq);
		return seq;
	}

	/// <summary>
	/// テスト用:FSequenceを格納
	/// </summary>
	/// <param name="targetObjList_">対象のゲームオブジェクト.</param>
	/// <param name="parentObj_">親にしたいゲームオブジェクト.</param>
	/// <param name="finish_">演出表示のフロー毎再生終了したらか実行するデリゲート.</param>
	/// <param name="idx">スタート インデックス.</param>
	public Flux.FSequence TestRegistFSequenceList(GameObject[] targetObjList_, GameObject parentObj_ = null, Action<Flux.FSequence> finish_ = null, int idx = 0)
	{
		// Returns null when idx is at or past the end. Otherwise every element, starting from the
		// first, is registered, and the last one's sequence is returned.
		if (targetObjList_.Length <= idx)
		{ return null; }

		Flux.FSequence seq = null;

		int len = targetObjList_.Length;
		for (int i = 0; i < len; i++)
		{
			Flux.FSequence subSeq = targetObjList_[i].GetComponent<Flux.FSequence>();
			this.AddFluxSeqList(subSeq);
			seq = subSeq;
		}

		return seq;
	}

	/// <summary>
	/// FlowChart_Screen内オブジェクトにアタッチされているコンポーネントクラス.
	/// </summary>
	/// <param name="targetObj_">対象のゲームオブジェクト.</param>
	/// <param name="parentObj_">親にしたいゲームオブジェクト.</param>
	/// <returns>成功した場合：コンポーネントクラスが入っている.</returns>
	/// <returns>失敗した場合：nullが入っている.</returns>
	public Flux.FSequence GetFSequence(GameObject targetObj_, GameObject parentObj_ = null)
	{
		if (parentObj_ != null)
		{
			targetObj_.transform.parent = parentObj_.transform;
		}

		Flux.FSequence component = targetObj_.GetComponent<Flux.FSequence>();
		// A missing component is logged and null is returned, so callers must check the result.
		if (component == null)
		{
			App.LogError(targetObj_.name + " not have FSequence.");
		}

		return component;
	}

	/// <summary>
	/// 演出表示で使用するFSequenceの情報.
	/// </summary>
	/// <param name="seq_">演出表示に必要な情報を持つプレファブにアタッチされているコンポーネント</param>
	public void SetFluxSeqAll(Flux.FSequence seq_)
	{
		this.m_fluxSeqAll = seq_;
		// Auto-play is switched off so the sequence starts only through Play.
		seq_.PlayOnStart = false;
	}

	/// <summary>
	/// 演出表示(フロー毎)で使用するFSequenceの情報をリストに追加
	/// </summary>
	/// <param name="seq_">>演出表示に必要な情報を持つプレファブにアタッチされているコンポーネント</param>
	public void AddFluxSeqList(Flux.FSequence seq_)
	{
		m_fluxShowContrl.Add(seq_);
		seq_.PlayOnStart = false;
	}

	/// <summary>
	/// 呼び出される順番.
	/// </summary>
	/// <param name="setCall_">演出時間をセットする時に呼ぶデリゲート</param>
	public void SetPerformanceTimeEvent(Action<int> setCall_)
	{
		// FlowShowクラスから演出表示の演出時間をもらう.
		MonoSingleton<FluxManager>.Instance.OnShowTimeSetAction
			= (Flux.FPerformanceTimeData data_) =>
			{
				// Example: a LengthTime of 12.7 is stored as 12, so IsShowFinished turns true once
				// the reported time reaches 12.
				this.m_showLengthTime = (int)data_.LengthTime;
				setCall_(this.m_showLengthTime);
				this.IsShowPlaying = true;
			};

		// FlowShowクラスから演出表示中の時間をもらう.
		MonoSingleton<FluxManager>.Instance.OnShowTimeAction
			= (float sec_) =>
			{
				this.CurrentTime = sec_;
				if (this.m_showLengthTime <= this.CurrentTime)
				{
					this.IsShowFinished = true;
				}
			};
	}


	#region カスタム演出表示関係の処理.
	/// <summary>
	/// フロー再生をする.
	/// </summary>
	/// <param name="once_">演出表示のフロー1つの再生が終了したら実行するデリゲート.</param>
	public void Play(Action once_)
	{
		// Each time a show sequence hands over to the next, ResetParent runs before once_. The
		// final sequence's finish callback does nothing here.
		this.m_fluxShowContrl.SetListener(
			() => 
			{
				this.ResetParent();
				once_();
			},
			() => 
			{}
		);

		// Both kinds of sequence must be registered first. SetListener sets Seq only when at least
		// one show sequence was added, and Play, Stop and speedChange use Seq without a null
		// check.
		this.m_fluxSeqAll.Play();
		this.m_fluxShowContrl.Seq.Play();
	}

	/// <summary>
	/// フロー再生を停止する.
	/// </summary>
	public void Stop()
	{
		this.m_fluxSeqAll.Stop();
		this.m_fluxShowContrl.Seq.Stop();
	}

	/// <summary>
	/// フロー再生を一時停止をする.
	/// </summary>
	public void Pause()
	{
		// Pause and Resume check for null, unlike Stop and speedChange, so they do nothing when
		// called before registration or Play.
		if ( this.m_fluxSeqAll != null )
		{
			this.m_fluxSeqAll.Pause();
		}

		if ( this.m_fluxShowContrl != null && this.m_fluxShowContrl.Seq != null)
		{
			this.m_fluxShowContrl.Seq.Pause();
		}
	}

	/// <summary>
	/// フロー再生を一時停止をしたのを再開する.
	/// </summary>
	public void Resume()
	{
		if ( this.m_fluxSeqAll != null )
		{
			this.m_fluxSeqAll.Resume();
		}

		if ( this.m_fluxShowContrl != null && this.m_fluxShowContrl.Seq != null)
		{
			this.m_fluxShowContrl.Seq.Resume();
		}
	}

	/// <summary>
	/// フロー再生中にスピードが通常速度だったら3倍にし、3倍だったら通常速度に戻す.
	/// </summary>
	public float SpeedChange()
	{
		// The controller picks the new value (1 to 3, or back to 1), and speedChange applies it to
		// both sequences.
		float speed = this.m_fluxSpeedContrl.SpeedChange();
		this.speedChange(speed);
		return speed;
	}

	/// <summary>
	/// フロー再生中にスピードを通常速度にする.
	/// </summary>
	public float SpeedDefault()
	{
		float speed = this.m_fluxSpeedContrl.SpeedDefault();
		this.speedChange(speed);
		return speed;
	}

	/// <summary>
	/// スピードを変更.
	/// </summary>
	/// <param name="speed_"></param>
	private void speedChange(float speed_)
	{
		this.m_fluxSeqAll.Speed = speed_;
		// Only the current show sequence gets the speed here; SetListener copies it onto each next
		// sequence as that one starts.
		this.m_fluxShowContrl.Seq.Speed = speed_;
	}

	/// <summary>
	/// フローのスピードが通常速度を判定する.
	/// </summary>
	/// <returns>True:通常速度(1)  False:3倍の速度</returns>
	public bool IsSpeedDefault()
	{
		return this.m_fluxSpeedContrl.IsDefault();
	}
	#endregion

	/// <summary>
	/// 親オブジェクトとして使用するオブジェクトをm_itemListに格納する
	/// </summary>
	private void setParentObj(PerformanceDownloadScriptableObject file)
	{
		// Without this object the method returns before m_itemList is built.
		GameObject allObj = GameObject.Find("App/UIRoot/UIPanel_3D/All");
		if (allObj == null) { return; }

		var script = allObj.GetComponent<PerformanceStageAllMain>();
		this.m_itemList = new Dictionary<GameObject, List<GameObject>>();
		// Every direct child of linkObj is recorded both as a parented item and by name for the
		// check below.
		this.m_itemList.Add(script.linkObj, new List<GameObject>());

		List<string> objList = new List<string>();
		int chrCnt = script.linkObj.transform.childCount;
		for ( int i = 0; i < chrCnt; i++ )
		{
			Transform chr = script.linkObj.transform.GetChild(i);
			this.m_itemList[script.linkObj].Add(chr.gameObject);

			objList.Add(chr.name);
		}
		this.SetParentObjs(this.m_itemList);

		// With no master file, only the parent objects are set and the name check is skipped.
		if (file == null) { return; }

		// データベースからも同じオブジェクト名
		int placeListLen = file.placeList.Length;
		List<string> sheetList = new List<string>();
		for (int i = 0; i < placeListLen; i++)
		{
			if (file.placeList[i] == null || file.placeList[i].type != PerformanceDownloadType.Link_Obj) { continue; }

			PerformanceDownloadScriptableData[] dataList = file.placeList[i].dataList;
			int dataLen = dataList.Length;
			for (int ii = 0; ii < dataLen; ii++)
			{
				if (dataList[ii] == null) { continue; }
				// objectName is used when it is longer than one character; otherwise the name
				// comes from resourcePath, so Prefab/door_a.prefab gives door_a.
				if (1 < dataList[ii].objectName.Length)
				{
					sheetList.Add(dataList[ii].objectName);
				}
				else
				{
					sheetList.Add(Path.GetFileNameWithoutExtension(dataList[ii].resourcePath));
				}
			}
		}

		// Each child name consumes the first matching master name, so two children with the same
		// name need two entries. When nothing is removed the count is unchanged, and the child is
		// logged as missing from the master.
		int objCnt = objList.Count;
		for (int i = 0; i < objCnt; i++)
		{
			int sheetCnt = sheetList.Count;
			for (int ii = 0; ii < sheetCnt; ii++ )
			{
				if (objList[i] == sheetList[ii])
				{
					sheetList.RemoveAt(ii);
					break;
				}
			}

			if (sheetCnt == sheetList.Count)
			{
				App.LogError("<<< " + objList[i] + " >>> master not found.");
			}
		}
	}

	#region インナークラスのリスト


	/// <summary>
	/// フロー再生でスピードに関するクラス.
	/// </summary>
	public class FluxSpeedControl
	{
		private readonly float FluxDefaultSpeed = 1f;
		private readonly float FluxUpSpeed = 3f;

		public FluxSpeedControl()
		{
			this.Speed = FluxDefaultSpeed;
		}

		public float Speed { get; private set;}

		public float SpeedUp()
		{
			this.Speed = FluxUpSpeed;
			return this.Speed;
		}

		public float SpeedDefault()
		{
			this.Speed = FluxDefaultSpeed;
			return this.Speed;
		}

		public bool IsDefault()
		{
			bool issp = false;
			// An exact float comparison works because Speed is only ever set from these two
			// constants.
			if (this.Speed == FluxDefaultSpeed)
			{
				issp = true;
			}
			return issp;
		}

		public float SpeedChange()
		{
			// Toggles the speed: 1 goes to 3, and any other value goes back to 1.
			if (this.IsDefault())
			{
				return this.SpeedUp();
			}

			return this.SpeedDefault();
		}
	}

	/// <summary>
	/// Plays the registered show sequences in order, one after another, and tracks the one in
	/// progress as Seq.
	/// </summary>
	public class FluxSeqControlShow
	{
		private List<Flux.FSequence> m_seqList;
		/// <summary>
		/// Sum of the finished sequences' lengths in seconds: Length frames times InverseFrameRate,
		/// so 120 frames at 60 fps adds 2.
		/// </summary>
		private float m_endTotalTime;
		private Action m_once;
		private Action m_finish;
		private bool m_isListened;

		public FluxSeqControlShow()
		{
			this.m_seqList = new List<Flux.FSequence>();
		}

		public Flux.FSequence Seq { get; private set; }

		public void Add(Flux.FSequence seq_)
		{
			this.m_seqList.Add(seq_);
		}

		public void SetListener(Action once_, Action finish_)
		{
			// With no sequences, Seq is left unchanged and nothing is wired.
			if (null == this.m_seqList) { return; }
			if (this.m_seqList.Count < 1) { return; }

			int len = this.m_seqList.Count;
			this.Seq = this.m_seqList[0];
			this.m_once = once_;
			this.m_finish = finish_;
			// Callbacks are replaced on every call, but listeners are attached only once. The
			// listeners read m_once and m_finish when they fire, so later calls swap the
			// behaviour, and sequences added after the first call get no listener.
			if (this.m_isListened) { return; }
			this.m_isListened = true;
			for (int i = 0; i < len; i++)
			{
				// next is a fresh local on each iteration, so each closure starts the sequence
				// that follows its own.
				int next = i + 1;
				if (next < len)
				{
					this.m_seqList[i].OnFinishedCallback.AddListener(
						(Flux.FSequence seq_) =>
						{
							this.m_endTotalTime += (seq_.Length * seq_.InverseFrameRate);
							this.m_once();

							this.Seq = this.m_seqList[next];
							// The speed carries over, so a sped-up run stays sped up across the
							// whole chain.
							this.Seq.Speed = seq_.Speed;
							this.m_seqList[next].Play();
						}
					);
				}
				else
				{
					this.m_seqList[i].OnFinishedCallback.AddListener(
						(Flux.FSequence seq_) =>
						{
							// Only the last sequence reports the end of the whole chain.
							this.m_finish();
						}
					);
				}
			}
		}
	}
	#endregion
}
