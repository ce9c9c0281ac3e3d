/*
 * Plays a list of Flux sequences set up in the inspector. On awake it registers emoji, sound and
 * voice data and the SD character objects, one frame apart. It then plays the SequenceInfo entries
 * in array order, and each entry waits for its main sequence to finish before the next one starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Flux;


public class OutingMainFluxManager : BaseFluxManager <OutingMainFluxManager>
{
	//---------- パブリック変数 ---------//

	/// <summary>
	/// 再生シーケンス設定クラス
	/// </summary>
	[System.Serializable]
	public class SequenceInfo
	{
		//シーケンスの管理情報
		public string m_comment;
		/// <summary>
		/// coStage skips any entry whose m_play is false.
		/// </summary>
		public bool m_play;
		public FSequence m_mainSequence;
		/// <summary>
		/// Must not be null, because SequenceControl reads its Length; null elements are allowed
		/// and are skipped when playing.
		/// </summary>
		public FSequence[] m_subSequenceList;
	};
	
	//絵文字を表示するためのScriptableObject
	[SerializeField]
	private ScriptableObject m_emoIconFile;

	//効果音を表示するためのScriptableObject
	[SerializeField]
	private ScriptableObject m_soundFile;

	//ボイスを表示するためのScriptableObject
	[SerializeField]
	private ScriptableObject m_voiceFile;

	[SerializeField]
	private GameObject[] m_charactorObjs;

	[SerializeField]
	[Header("再生シーケンス設定")]
	private SequenceInfo[] m_sequenceList;
	
	//再生中の該当シーケンスの情報を管理しているクラス
	private SequenceControl m_sequenceControl;

	//---------- 関数 ---------//

	/// <summary>
	/// 初期化
	/// </summary>
	/// <returns></returns>
	private IEnumerator coInit()
	{
		// Voice data is registered for the fixed ids 1 to 6.
		int[] m_charactorIds = {1,2,3,4,5,6};

		//絵文字データ登録
		if(m_emoIconFile!=null)
		{
			AddEmoIconData<FluxEmoIconScriptableObject>(m_emoIconFile);

            yield return false;
        }

		//SEデータ登録
		if(m_soundFile!=null)
		{
			AddSoundData<FluxSoundScriptableObject>(m_soundFile, new PerformanceFluxCriSound());

            yield return false;
        }

        //ボイスデータ登録
		if(m_voiceFile!=null)
		{
			AddVoiceData<FluxVoiceScriptableObject>(m_charactorIds, m_voiceFile, new PerformanceFluxCriVoice());

            yield return false;
        }
		
		//char
		if( m_charactorObjs != null )
		{
			SetSdChrObject( m_charactorObjs );

            yield return false;
        }

		//再生
		StartCoroutine(coPlay());

        yield return false;
	}

	/// <summary>
	/// duration指定のシーケンスの再生
	/// </summary>
	/// <returns></returns>
	private IEnumerator coPlay()
	{
		int m_count = m_sequenceList.Length;

		//シーケンスの再生
		for( int i=0; i<m_count; ++i)
		{
			// Each stage is awaited, so the sequences play strictly one after another.
			yield return StartCoroutine(coStage( m_sequenceList[i] ));
        }

        yield return false;
	}

	/// <summary>
	///各ステージの再生
	/// </summary>
	private IEnumerator coStage(SequenceInfo sequence)
	{
		//シーケンスが存在しない場合は何もしない
		if( sequence.m_mainSequence == null )
		{
			yield break;
        }

        //プレイフラグがONでない場合は、何もしない
        if ( !sequence.m_play )
        {
            yield break;
        }

        //シーケンスの再生を開始
        m_sequenceControl = new SequenceControl(sequence);
		m_sequenceControl.Play();

		//再生が終わるまで待機
		while(m_sequenceControl.IsPlaying)
		{
			yield return false;
        }

        yield return true;
	}

	protected override void onAwake()
	{
		base.onAwake();
		
		StartCoroutine(coInit());
	}

	//---------- プライベート・インナークラス  -----------//
	/// <summary>
	/// 再生中の該当シーケンスの情報を管理しているプライベートクラス
	/// </summary>
	private class SequenceControl
	{
		//パブリック変数
		public FSequence MainSequence { get; private set; }
		public bool IsPlaying { get { return m_playFlag; }}

		//プライベート変数

		//メイン、サブのシーケンスの情報
		private List<FSequence> m_seqList;

		//完了フラグ
		private bool m_playFlag;

		/// <summary>
		///コンストラクタ
		/// </summary>
		/// <param name="sequenceInfo"></param>
		public SequenceControl(SequenceInfo sequenceInfo)
		{
			m_playFlag = false;

			MainSequence = sequenceInfo.m_mainSequence;
			// The flag is cleared only by the main sequence's finish event, so sub sequences that
			// run longer are not waited for.
			sequenceInfo.m_mainSequence.OnFinishedCallback.AddListener((seq) => { m_playFlag = false; });

			m_seqList = new List<FSequence>();
			m_seqList.Add( sequenceInfo.m_mainSequence );
			
			int m_subMax = sequenceInfo.m_subSequenceList.Length;
			for(int i=0; i<m_subMax; ++i)
			{
				m_seqList.Add( sequenceInfo.m_subSequenceList[i] );
			}
		}

		/// <summary>
		///再生開始
		/// </summary>
		public void Play()
		{
			// Set before anything starts, so coStage's loop sees a playing sequence on its first
			// check.
			m_playFlag = true;

			int m_ssCount = m_seqList.Count;
			for(int i=0; i<m_ssCount; ++i)
			{
				if(m_seqList[i]!=null)
				{
					// Every sequence is started and paused in this first pass and resumed in the
					// second pass, so all of them begin from a paused state before any of them
					// runs on.
					m_seqList[i].Play();
					m_seqList[i].Pause();
				}
			}
			for(int i=0; i<m_ssCount; ++i)
			{
				if(m_seqList[i]!=null)
				{
					m_seqList[i].Resume();
				}
			}
		}
	}
}
