/*
 * Shows and hides song words by driving the Animator on the event's owner. OnTrigger plays "On" or
 * "In" depending on m_action, and OnFinish plays "Off" or "Out". On each update, playSync moves
 * the current clip so that its position follows the event's elapsed time. The Animator is fetched
 * only when a FluxManager instance exists. Without one, m_anime stays null, so animePlay skips
 * playback and playSync returns early. currentClipName, set by animePlay, gates playSync: it seeks
 * only while the clip playing on layer 0 has that name.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;


namespace Flux
{
	[System.Serializable]
	public class FSongWordsData 
	{
		public int						m_wordsId;
		public FSongWordsAction			m_action;
		public int						m_fontSize = 24;
	}

    /// <summary>
    /// Song words.
    /// </summary>
	[FEventAttribute("Original/Song Words")]
    public class FSongWordsEvent : FEvent
    {
        [SerializeField]
        private FSongWordsData m_data = new FSongWordsData();

        private GameObject m_wordsObj;
        private Animator m_anime;

		/// <summary>
		/// Holds the state name last passed to animePlay. playSync seeks only when the playing
		/// clip's name equals it, so a state whose clip has a different name is never synced.
		/// </summary>
		private string currentClipName = string.Empty;
		private string prevClipName = string.Empty;
		/// <summary>
		/// The sec value at which playSync first saw the current clip. Elapsed clip time is
		/// measured from here.
		/// </summary>
		private float m_prevStartTime = 0;

		public override string Text
		{ 
			get { return m_data.m_wordsId.ToString(); }
			set { }
		}

        protected override void OnInit()
        {
        }

		protected void TriggerInit()
		{
			// When no manager exists, m_anime is not assigned, which turns every later playback
			// and sync step into a no-op.
			if (MonoSingleton<FluxManager>.Instance != null)
			{
				m_anime = Owner.GetComponent<Animator>();
			}
		}


		protected void animePlay(Animator anime_, string motion, System.Action call_)
		{
			if( anime_ != null )
			{
				currentClipName = motion;
				anime_.Play(motion);

				StartCoroutine( animationEndCall(anime_, call_) );
			}
		}

		/// <summary>
		/// アニメーションの終了を待って call_ を呼ぶ
		/// </summary>
		/// <param name="call_">Call.</param>
		protected IEnumerator animationEndCall(Animator anime_, System.Action call_)
		{
			// Skips one frame before polling, so the state info is read after Play has been
			// issued.
			yield return 0;

			// If anime_ becomes null, the loop ends and call_ still runs.
			while(anime_ != null && anime_.GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f) 
			{
				yield return 0;
			}

			call_();

			yield return 0;
		}

        protected override void OnTrigger(float timeSinceTrigger)
        {
			TriggerInit();
			{
				switch(m_data.m_action)
				{
				case FSongWordsAction.On_Off:
				case FSongWordsAction.On_Out:
					animePlay(m_anime, "On", ()=>{
					});
					break;
				case FSongWordsAction.In_Off:
				case FSongWordsAction.In_Out:
					animePlay(m_anime, "In", ()=>{
					});
					break;
				}
			}
        }

        protected override void OnPause()
        {
        }

        protected override void OnResume()
        {
        }

        protected override void OnFinish()
        {
			{
				switch( m_data.m_action )
				{
				case FSongWordsAction.On_Off:
				case FSongWordsAction.In_Off:
					animePlay(m_anime, "Off", ()=>{
					});
					break;
				case FSongWordsAction.On_Out:
				case FSongWordsAction.In_Out:
					animePlay(m_anime, "Out", ()=>{
					});
					break;
				}
			}
        }

        protected override void OnStop()
        {
			if (MonoSingleton<FluxManager>.Instance != null)
			{
     
			}
        }

        protected override void OnUpdateEvent(float timeSinceTrigger)
        {
			playSync(timeSinceTrigger);
        }

		void playSync( float sec )
		{
			if( m_anime == null )
			{
				return;
			}

	        AnimatorClipInfo[] info = m_anime.GetCurrentAnimatorClipInfo(0);
			if( info == null )
			{
				return;
			}

	        if (info.Length < 1)
			{
				return;
			}

	        AnimationClip clip = info[0].clip;
	        if ( clip == null ) 
			{
	            return;
	        }


	//      AnimationClip	: 再生中のAnimationClip
	//      normalizedTime : 0.0=先頭、1.0=終端

			if( currentClipName == clip.name ) 
			{
				// The start time is anchored only on the first frame a newly named clip appears,
				// not on every call.
				if( clip.name != prevClipName )
				{
					prevClipName = clip.name;
					m_prevStartTime = sec;
				}

				float currentTime = sec - m_prevStartTime;
		        // Example: a clip of length 2 first seen at sec 3, now at sec 4, gives currentTime
		        // 1 and normalizedTime 0.5, so the clip is set to its midpoint. The factor 1.0f
		        // changes nothing.
		        float	normalizedTime = currentTime / clip.length * 1.0f;

				m_anime.Play(clip.name,0, normalizedTime );
			}
		}
    }
}
