/*
 * Drives a voice handle taken from the Voice part of FluxManager, in the same way as the sound
 * event but without cue sheet cleanup. The handle is looked up on the first trigger and cached.
 * Each trigger applies the configured play, stop or volume action. Per-frame speed tracking
 * replays a removed voice from the right offset when the speed returns to 1, and stops the voice
 * at any other speed.
 */
namespace Flux
{
	/// <summary>
	/// サウンドイベント
	/// </summary>
	[FEvent("Original/CRI/Voice")]
	public class FCRIVoiceEvent : FEvent
	{
		[UnityEngine.SerializeField]
		private FCRIVoiceData m_data = new FCRIVoiceData(); // データ
		/// <summary>
		/// Null until TriggerInit gets a handle. reset sets it back to null, which makes the next
		/// trigger look it up again.
		/// </summary>
		private FluxCriBaseManager.FluxSoundData m_voiceData = null;

		/// <summary>
		/// 初期化
		/// </summary>
		protected override void OnInit() { }

		/// <summary>
		/// Speed that OnUpdateEvent last reacted to. It is set to 1 on init, so the normal speed
		/// causes no action.
		/// </summary>
		private float m_currentSpeed;

		/// <summary>
		/// 初期化用
		/// </summary>
		protected void TriggerInit()
		{
			m_currentSpeed = 1;
			if ((FluxManager.Instance != null))
			{
				m_voiceData = FluxManager.Instance.Voice.GetData(m_data);
			}
		}

		/// <summary>
		/// リセット時のイベント
		/// </summary>
		protected void reset()
		{
			m_voiceData = null;
		}

		/// <summary>
		/// トリガーイベント
		/// </summary>
		protected override void OnTrigger(float timeSinceTrigger)
		{
			if (m_voiceData == null)
			{
				TriggerInit();
			}

			// If FluxManager is absent or GetData gives nothing, the trigger is skipped entirely.
			if (m_voiceData != null)
			{
				switch (m_data.m_action)
				{
					case FCRISoundAction.Play:
						//音再生
						m_voiceData.Play(FluxCriBaseManager.FluxSoundData.PlayType.NONE);
						break;

					case FCRISoundAction.Stop:
						//音停止
						m_voiceData.Stop(false);
						break;

					case FCRISoundAction.ChangeVolume:
						//音量調整
						m_voiceData.ChangeVolume(m_data.m_volume);
						break;
				}
				// Called after the chosen action, and also when the action matches none of the
				// cases.
				m_voiceData.InitStatus();
			}// m_voiceData != null
		}

		/// <summary>
		/// ポーズイベント
		/// </summary>
		protected override void OnPause()
		{
			m_voiceData.Pause();
		}

		/// <summary>
		/// レジュームイベント
		/// </summary>
		protected override void OnResume()
		{
			if (Sequence.IsPlaying)
			{
				//シーケンス再生中なら復帰させる
				m_voiceData.Resume();
			}
		}

		/// <summary>
		/// 終了イベント
		/// </summary>
		protected override void OnFinish()
		{
			// Volume-change events leave the voice alone at finish. Play and Stop events stop it
			// only if m_finish is set.
			if (m_voiceData != null && m_data.m_action != FCRISoundAction.ChangeVolume && m_data.m_finish)
			{
				m_voiceData.Stop(false);
			}
		}

		/// <summary>
		/// 停止イベント
		/// </summary>
		protected override void OnStop()
		{
			//停止時ストップ
			if (m_voiceData != null)
			{
				m_voiceData.Stop(false);
			}
		}

		/// <summary>
		/// 毎フレーム処理
		/// </summary>
		protected override void OnUpdateEvent(float timeSinceTrigger)
		{
			// Only a change in Sequence.Speed gets past this check, so the work below runs once
			// per change.
			if (m_voiceData == null || m_currentSpeed == Sequence.Speed)
			{
				return;
			}
			m_currentSpeed = Sequence.Speed;

			if (m_currentSpeed == 1)
			{
				if (m_voiceData.IsStateRemoved() == true)
				{
						// Example: a start time of 1.0 and 3.0 seconds since the trigger seek to
						// 4.0, so the voice lines up with the sequence.
						m_voiceData.SetSeek(m_data.m_startTime + timeSinceTrigger); // 開始時間立て直し
						m_voiceData.SetVolume(m_data.m_volume);                     // ボリューム設定
						m_voiceData.SetFadeOut(m_data.m_fadeOutTime);               // フェードアウトタイム設定
						m_voiceData.Play(FluxCriBaseManager.FluxSoundData.PlayType.NONE); // 再生
					}
			}
			else
			{
				// At any speed except 1, the voice is stopped with the true flag.
				m_voiceData.Stop(true);
			}// m_currentSpeed != 1
		}
	}
}
