/*
 * Plays a main Flux sequence and its sub sequences as one group. Set must run first to build the
 * list, because every other method reads it. A listener on the main sequence's finish callback
 * clears IsPlaying. Play starts all of them, Skip jumps them to their end, and Stop, Pause and
 * Resume apply the same call to each sequence.
 */
namespace OutingMain
{
	using System.Collections.Generic;
	using UnityEngine;
	
	/// <summary>
	/// Plain class, not a component, so the owner must call Set itself.
	/// </summary>
	public class SequenceControl
	{
		public Flux.FSequence m_mainSequence;					//	メインシーケンス
		public Flux.FSequence[] m_subSequenceList;				//	サブシーケンスリスト　エフェクトなどの自動再生UPします
		public System.Action m_startAction;						//	開始時にやらせたいこと
		public System.Action m_finishAction;					//	終了時にやらせたいこと

		/// <summary>
		/// Stays null if Set has not run or m_mainSequence was null, and the other methods then
		/// throw on Count.
		/// </summary>
		private List<Flux.FSequence> m_seqList = null;			//	シーケンスリスト
		private bool m_playFlag = false;						//	再生始まったらフラグTrueにさせます

		//	シーケンス再生中かどうかの確認
		public bool IsPlaying { get { return m_playFlag; } }		//	プレイ中かどうかの取得

		/// <summary>
		///	全てのシーケンスの登録
		/// </summary>
		public void Set()
		{
			if ( null == m_mainSequence ) return;									//	メインシーケンスが無かったので処理を抜けます

			// 再生が終わったらフラグを殺す
			m_mainSequence.OnFinishedCallback.AddListener((seq) => { m_playFlag = false; });	//	再生の終了でフラグを殺します

			// Each call to Set builds a new list, but every call also adds another finish
			// listener.
			m_seqList = new List<Flux.FSequence>();									//	シーケンスを一括管理する
			// リストに積む
			m_seqList.Add(m_mainSequence);											//	メインシーケンスをいれます無いと再生できません
			// The main sequence is always at index 0, followed by any sub sequences. Null entries
			// are kept and skipped later.
			if (null != m_subSequenceList)											//	サブシーケンスが存在したらなんか入れます
			{
				int count = m_subSequenceList.Length;								//	サブシーケンスの数を取得します
				for (int i = 0; i < count; ++i)										//	数分だけループさせます
				{
					m_seqList.Add(m_subSequenceList[i]);							//	サブシーケンスを一括登録させてる
				}
			}
		}

		//	シーケンス再生
		public void Play()
		{
			// 再生フラグ、ON
			m_playFlag = true;														//	各シーケンスを再生します

			// とりあえず全部再生して一時停止させないと撮影モードからシーケンスをすすめないので各モデルでシーケンス再生が起こっていない
			int count = m_seqList.Count;											//	リストの数を最初に取得
			for (int i = 0; i < count; ++i)											//	リスト分ループさせる
			{
				if ( null != m_seqList[i] )											//	Nullcheck
				{
					m_seqList[i].Play();											//	シーケンスを再生
					// Every sequence is started and paused in the first loop before any is resumed
					// in the second, so none runs ahead while the others are still starting.
					m_seqList[i].Pause();											//	シーケンスを停止
				}
			}
			// 再生し直して
			for (int i = 0; i < count; ++i)											//	リスト分ループさせる
			{
				if (null != m_seqList[i])											//	Nullcheck
				{
					m_seqList[i].Resume();											//	シーケンスを再開
				}
			}
		}

		//	シーケンス早送り
		public void Skip()
		{
			// 停止状態で全体が始まるケースがあるので恐らく同時に走ってスライドすることは出来ない
			int count = m_seqList.Count;											//	シーケンスの数を取得
			for (int i = 0; i < count; ++i)											//	シーケンス分だけ走らせます
			{
				if (null != m_seqList[i])											//	ぬるちぇっく
				{
					// The high speed together with playing from Length sends each sequence
					// straight to its end.
					m_seqList[i].Speed = 999.0f;									//	シーケンスとっても早くするよ
					m_seqList[i].Play(m_seqList[i].Length);							//	シーケンスの最後から再生
				}
			}
		}

		//	シーケンス停止
		public void Stop()
		{
			int count = m_seqList.Count;											//	シーケンスの数
			for (int i = 0; i < count; ++i)											//	数分だけループさせる
			{
				if (null != m_seqList[i])											//	ぬるちぇっく
				{
					m_seqList[i].Stop();											//	シーケンス止めるよ
					// The callback is invoked by hand after stopping. For the main sequence this
					// clears m_playFlag through the listener added in Set.
					m_seqList[i].OnFinishedCallback.Invoke(m_seqList[i]);			//　終了コールバックを呼ぶ
				}
			}
		}

		/// <summary>
		/// Pauses each sequence but leaves m_playFlag true, so IsPlaying still reports playing.
		/// </summary>
		public void Pause()
		{
			int count = m_seqList.Count;											//	カウント取得
			for (int i = 0; i < count; ++i)											//	カウント分だけループ
			{
				if (null != m_seqList[i])											//	ぬるちぇっく
				{
					m_seqList[i].Pause();											//	Pause
				}
			}
		}

		//	シーケンスを再開
		public void Resume()
		{
			int count = m_seqList.Count;											//　カウント
			for (int i = 0; i < count; ++i)											//　カウント分ループ
			{
				if (null != m_seqList[i])											//　ぬるちぇっく
				{
					m_seqList[i].Resume();											//　Resume させます
				}
			}
		}
	}
}
