/*
 * Drives one chance card button. BtnInfo adds the button, its highlight frame, its collider and
 * its icon sprites on top of AnimatorObject. AnimatorObject plays the back-in, back-to-front,
 * front-on and front-out states and then runs a stored finish action. Open plays the flip and then
 * the front-on state before finish_ runs. A click toggles the frame, reports the new frame state
 * to the SetEvent handler, and plays the click sound when the frame turns on or the close sound
 * when it turns off. Enable and Disable switch the collider.
 */
using System;
using UnityEngine;

[Serializable]
public class EtudeChanceCardIcon
{
	[SerializeField]
	BtnInfo		m_btn;

	public void In( Action finish_ = null ) { m_btn.In( finish_); }

	public void Open( Action finish_ = null )
	{
		m_btn.Open( () =>
		{
			m_btn.On( finish_ );
		} );
	}

	public void Out( Action finish_ = null )
	{
		// The frame is hidden before the out animation, so IsChange reads false from here on.
		m_btn.frame.SetActive( false );
		m_btn.Out( finish_ );
	}

	public void Disable() { m_btn.Disable(); }
	public void Enable() { m_btn.Enable(); }

	public void SetEvent( Action<bool> event_ = null )
	{
		// The listener is added with +=, so each SetEvent call adds one more handler to the same
		// button.
		m_btn.AddEventClick( () =>
		{
			//見た目の変更
			if( event_ != null ) { event_( m_btn.IsChange ); }
		} );
	}

	public void SetIcon( string spriteName_ )
	{
		//見た目の変更
		m_btn.icon.Set( spriteName_ );
	}

	[Serializable]
	public class BtnInfo : AnimatorObject
	{
		public	UnityEngine.GameObject btn;
		public	UnityEngine.GameObject frame;
		public 	UnityEngine.BoxCollider collider;
		public	Icon	icon;

		/// <summary>
		/// Tied to activeInHierarchy, so this also reads false while any parent is inactive.
		/// </summary>
		public bool IsChange	{ get { return frame.activeInHierarchy; } }

		//見た目を変更する
		private void change()
		{
			if( frame.activeInHierarchy )
			{
				frame.SetActive( false );
			}
			else
			{
				frame.SetActive( true );
			}
		}

		public void Enable()	{ collider.enabled = true; }
		public void Disable()	{ collider.enabled = false; }

		public void AddEventClick( Action process_ )
		{
			UIEventListener.Get( btn ).onClick	+= go =>
			{
				// The frame toggles before process_ runs, so both the handler and the sound choice
				// see the new state.
				change();
				process_();
				//しすてむさうんどを流す
				if( IsChange )
				{
					AppBasicCueSheet.Instance.ClickPlay();
				}
				else
				{
					AppBasicCueSheet.Instance.ClosePlay();
				}
			};
		}

		[Serializable]
		public class Icon
		{
			public	UISprite	front;
			public	UISprite	back;

			public void Set( string spriteName_ ){ front.spriteName = spriteName_; }
		}
	}

	[Serializable]
	public class AnimatorObject
	{
		[SerializeField]
		private Animator			m_anime;
		public	AnimatorHelper		Anime
		{
			get { if( m_animeHelper == null ) { m_animeHelper = AnimatorHelper.Get( m_anime ); } return m_animeHelper; }
		}
		private AnimatorHelper		m_animeHelper;
		private Action				m_finishDel;

		public void In( Action finishDel = null )
		{
			m_finishDel = finishDel;
			Anime.Play( "In_Back", go => onFinish() );
		}

		public void Out( Action finishDel = null )
		{
			m_finishDel = finishDel;
			Anime.Play( "Out_Front", go => onFinish() );
		}

		public void On( Action finishDel = null )
		{
			m_finishDel = finishDel;
			Anime.Play( "On_Front", go => onFinish() );
		}

		public void Open( Action finishDel = null )
		{
			m_finishDel = finishDel;
			Anime.Play( "Chg_BtoF", go => onFinish() );
		}

		private void onFinish()
		{
			if( m_finishDel != null )
			{
				m_finishDel();
			}
		}
	}

}
