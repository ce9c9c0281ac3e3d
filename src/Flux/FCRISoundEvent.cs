/*
 * Drives one sound handle from a sequence event, using the Sound part of FluxManager. TriggerInit
 * fetches the handle on the first trigger and caches it until reset clears it. Each trigger plays,
 * stops or changes volume according to the configured action. Each frame the event compares the
 * sequence speed with the last speed it saw: on a return to speed 1 it replays a removed sound
 * from the matching offset, and at any other speed it stops the sound. Finish and stop then end
 * playback according to the action and the finish flag.
 */
namespace Flux
{
	/// <summary>
	/// サウンドイベント
	/// </summary>
	[FEvent("Original/CRI/Sound")]
	public class FCRISoundEvent : FEvent
	{
		[UnityEngine.SerializeField]
		private FCRISoundData m_data = new FCRISoundData();	// データ
		/// <summary>
		/// Cached handle. It stays null until TriggerInit obtains one, and reset sets it back to
		/// null so the next trigger fetches it again.
		/// </summary>
		private FluxCriBaseManager.FluxSoundData m_soundData = null;

		/// <summary>
		/// 初期化
		/// </summary>
		protected override void OnInit() { }

		/// <summary>
		/// Last Sequence.Speed handled by OnUpdateEvent. TriggerInit leaves it at 1, so nothing
		/// happens while the sequence runs at normal speed.
		/// </summary>
		private float m_currentSpeed;

		/// <summary>
		/// 初期化用
		/// </summary>
		protected void TriggerInit()
		{
			m_currentSpeed = 0f;
			m_currentSpeed = 1;
			if ((FluxManager.Instance != null))
			{
				m_soundData = FluxManager.Instance.Sound.GetData(m_data);
			}
		}

		/// <summary>
		/// リセット時のイベント
		/// </summary>
		protected void reset()
		{
			m_soundData = null;
			if (m_data.m_target != null)
			{
				// Removes the AppCueSheet component that the target object carries, along with
				// dropping the handle.
				UnityEngine.Object.Destroy(m_data.m_target.GetComponent<AppCueSheet>());
			}
		}

		/// <summary>
		/// トリガーイベント
		/// </summary>
		protected override void OnTrigger(float timeSinceTrigger)
		{
			if (m_soundData == null)
			{
				TriggerInit();
			}
			// This still holds null when FluxManager has no instance or GetData finds nothing, and
			// then the trigger does nothing.
			if (m_soundData == null)
			{
				return;
			}

			switch (m_data.m_action)
			{
				case FCRISoundAction.Play:
					//音再生
					m_soundData.Play(FluxCriBaseManager.FluxSoundData.PlayType.NONE);
					break;

				case FCRISoundAction.Stop:
					//音停止
					m_soundData.Stop(false);
					break;

				case FCRISoundAction.ChangeVolume:
					//音量調整
					m_soundData.ChangeVolume(m_data.m_volume);
					break;
			}
			// Runs after whichever action applied, and also for an action value that no case
			// matches.
			m_soundData.InitStatus();
		}

		/// <summary>
		/// ポーズイベント
		/// </summary>
		protected override void OnPause()
		{
			m_soundData.Pause();
		}

		/// <summary>
		/// レジュームイベント
		/// </summary>
		protected override void OnResume()
		{
			if (Sequence.IsPlaying)
			{
				//シーケンス再生中なら復帰させる
				m_soundData.Resume();
			}
		}

		/// <summary>
		/// 終了イベント
		/// </summary>
		protected override void OnFinish()
		{
			// A ChangeVolume event never stops the sound here. Play and Stop events stop it only
			// when m_finish is set, so otherwise the sound keeps playing past the event.
			if (m_soundData != null && m_data.m_action != FCRISoundAction.ChangeVolume && m_data.m_finish)
			{
				m_soundData.Stop(false);
			}
		}

		/// <summary>
		/// 停止イベント
		/// </summary>
		protected override void OnStop()
		{
			//停止時ストップ
			if (m_soundData != null)
			{
				m_soundData.Stop(false);
			}
		}

		/// <summary>
		/// 毎フレーム処理
		/// </summary>
		protected override void OnUpdateEvent(float timeSinceTrigger)
		{
			// Acts only when the speed differs from the stored value, so each speed change is
			// handled once.
			if (m_soundData == null || m_currentSpeed == Sequence.Speed)
			{
				return;
			}
			m_currentSpeed = Sequence.Speed;

			if (m_currentSpeed == 1)
			{
				if (m_soundData.IsStateRemoved() == true)
				{
					// Example: a start time of 0.5 triggered 2.0 seconds ago seeks to 2.5, so the
					// audio rejoins the sequence where it is now.
					m_soundData.SetSeek(m_data.m_startTime + timeSinceTrigger); // 開始時間立て直し
					m_soundData.SetVolume(m_data.m_volume);                     // ボリューム設定
					m_soundData.SetFadeOut(m_data.m_fadeOutTime);               // フェードアウトタイム設定
					m_soundData.Play(FluxCriBaseManager.FluxSoundData.PlayType.NONE); // 再生
				}
			}
			else
			{
				// Any speed other than 1, such as 2 or 0, stops the sound with the true flag.
				m_soundData.Stop(true);
			}
		}
	}
}
