/*
 * Shows an emotion icon animation during a sequence. Each trigger fetches the icon script from the
 * EmoIcon part of FluxManager. It then plays the controller's "_In" state, and a coroutine starts
 * "_On" once "_In" has finished one pass. Each frame playSync scrubs the current clip to the time
 * elapsed since that clip began. Finish asks the manager to remove the icon through the "_Off"
 * state, while stop removes it directly.
 */
using UnityEngine;
using System.Collections;
using System;

namespace Flux
{
	/// <summary>
	/// （アバターの）セリフ切り替え
	/// </summary>
	[FEvent("Original/EmotionIcon")]
	public class FEmotionIconEvent : FEvent
	{
		/// <summary>
		/// 吹き出しのデータ
		/// </summary>
		[HideInInspector]
		[PlaySetFieldAttributeClass]
		public FEmotionIconData m_data = new FEmotionIconData();

		public override string Text
		{
			// Displays the enum member name of m_data.m_type. Assignments are ignored.
			get { return Enum.GetName(typeof(FEmotionIconType), m_data.m_type); }
			set { }
		}

		/// <summary>
		/// 初期化
		/// </summary>
		protected override void OnInit()
		{
			// An object reference wins, and its hierarchy path is stored. With only a path, the
			// object is found by GameObject.Find. With neither, nothing is resolved.
			if (m_data.m_otherObj != null)
			{
				m_data.m_otherPath = FluxManager.GetTransformPath(m_data.m_otherObj.transform);
			}
			else if (m_data.m_otherPath.Length > 0)
			{
				m_data.m_otherObj = GameObject.Find(m_data.m_otherPath);
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// The state last requested by animePlay. playSync scrubs only while the animator is
		/// actually on this clip.
		/// </summary>
		string m_currentClipName = string.Empty;
		string m_prevClipName = string.Empty;
		GameObject m_iconObj = null;
		Animator m_anime = null;
		string m_cotrollerName = string.Empty;
		/// <summary>
		/// Sequence time at which the current clip was first seen. playSync measures elapsed time
		/// from this value.
		/// </summary>
		float m_prevStartTime = 0;

		protected void TriggerInit()
		{
			if (FluxManager.Instance == null){return;}
			EmoIconScript emoIcon = FluxManager.Instance.EmoIcon.GetScript(m_data);
			if (emoIcon != null)
			{
				m_iconObj = emoIcon.gameObject;
				m_anime = emoIcon.ctrlFukiBaseAnimator;
				// The controller name is the prefix for the state names. For example, a controller
				// named "Fuki" gives "Fuki_In", "Fuki_On" and "Fuki_Off".
				m_cotrollerName = m_anime.runtimeAnimatorController.name;
			}
		}

		protected void reset(){　}

		/// <summary>
		/// トリガーイベント
		/// </summary>
		protected override void OnTrigger(float timeSinceTrigger)
		{
			// At a sequence speed of 999 the trigger does nothing at all.
			if(Sequence.Speed == 999){return;}
			// Unlike the sound events, the icon script is fetched again on every trigger.
			TriggerInit() ;

			if(m_anime == null){return;}

			switch (m_data.m_action)
			{
				case FEmotionIconAction.Play:
					// "_On" starts from the completion callback of "_In", so the two states always
					// run in that order.
					animePlay(m_anime, m_cotrollerName + "_In", () => {
						animePlay(m_anime, m_cotrollerName + "_On", () => {
							//ループ再生未対応なので処理はいらない
						});
					});
					break;
			}
		}



		protected void animePlay(Animator anime_,string motion,System.Action call_){
			if(anime_ != null){	
				m_currentClipName = motion ;
				anime_.Play(motion);
				// The coroutine runs on this event's component and calls back once the requested
				// state has finished.
				StartCoroutine(animationEndCall(anime_,call_));
			}else{
				// With no animator the callback fires at once, so the chain still completes.
				call_.Invoke();
			}
		}



		protected IEnumerator animationEndCall(Animator anime_,System.Action call_){
			// Waits a frame before reading the state info, so the state that Play requested is the
			// one being checked.
			yield return 0;
			// The wait ends when the animator is destroyed or normalizedTime reaches 1, which is
			// one full pass of the clip.
			while (anime_ != null && anime_.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f){ yield return 0;}

			call_.Invoke ();

			yield return 0;
		}
		/// <summary>
		/// ポーズイベント
		/// </summary>
		protected override void OnPause()
		{
		}

		/// <summary>
		/// レジュームイベント
		/// </summary>
		protected override void OnResume()
		{
		}

		/// <summary>
		/// 終了イベント
		/// </summary>
		protected override void OnFinish()
		{
			if (FluxManager.Instance == null){return;}
			switch (m_data.m_action)
			{
				case FEmotionIconAction.Play:
					// The "_Off" state name is passed so the manager can play the exit animation
					// before removing the icon.
					FluxManager.Instance.EmoIcon.Remove(m_anime, m_cotrollerName + "_Off", m_iconObj);//アニメーションで消えてもらう
					break;
			}
		}

		/// <summary>
		/// 停止イベント
		/// </summary>
		protected override void OnStop()
		{
			if (FluxManager.Instance == null){return;}
			FluxManager.Instance.EmoIcon.Remove(m_iconObj) ;
		}

		/// <summary>
		/// 毎フレーム処理
		/// </summary>
		protected override void OnUpdateEvent(float timeSinceTrigger)
		{
			playSync(timeSinceTrigger);//ピッタリ同期させたいので毎フレーム処理するようにしてみた
		}


		private static Action fad;
		void playSync(float sec){
			if(m_anime == null){return ;}

			AnimatorClipInfo[] nowClips = m_anime.GetCurrentAnimatorClipInfo(0);

			// There is nothing to scrub if layer 0 reports no clips.
			if(nowClips == null){return ;}
			if(nowClips.Length < 1){return ;}

			AnimationClip animeClip = nowClips[0].clip;
			if(animeClip == null){return ;}
				
			// Scrubbing happens only while the animator shows the clip that was requested, and not
			// during other states.
			if(m_currentClipName == animeClip.name){//通常
				
				// A speed of 999 jumps straight to "_Off" instead of scrubbing.
				if(Sequence.Speed == 999){m_anime.Play(m_cotrollerName + "_Off");return;}

				if (animeClip.name != m_prevClipName)
				{
					m_prevClipName = animeClip.name ;
					// When a new clip appears, its start is recorded as the current sequence time.
					m_prevStartTime = sec;
				}

				float speedTime = sec - m_prevStartTime;
				// Example: a 2-second clip first seen at 1.0 and now at 1.5 gives 0.5 / 2 = 0.25,
				// so layer 0 is set to a normalized time of 0.25.
				float playSecRate = speedTime / animeClip.length * 1;
				m_anime.Play( animeClip.name, 0, playSecRate);

			}
		}
	}
}
