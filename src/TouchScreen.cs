/*
 * Owns a BoxCollider that receives clicks and an Animator that plays the named states In, Out, On
 * and Off. In the editor, Reset fills both serialized references through setHierarchy. SetDelegate
 * hooks a click handler onto the collider's GameObject through UIEventListener. Each animation
 * method goes through playAnime. That method gets an AnimatorHelper only on first use, then stops
 * the current animation and plays the named state with the finish and update callbacks.
 */
using UnityEngine;
using UnityEngine.Serialization;
using System;

/// <summary>
/// 画面上をタッチしたかしてないかを判別するためのオブジェクト
/// </summary>
public class TouchScreen : MonoAutoHierarchy
{
		/// <summary>
		/// コライダー
		/// </summary>
		[SerializeField, FormerlySerializedAs( "m_collider" )]
		private BoxCollider m_collider ;
		/// <summary>
		/// アニメ
		/// </summary>
		[SerializeField, FormerlySerializedAs( "m_anime" )]
		private Animator m_anime ;

		/// <summary>
		/// ヘルパー
		/// </summary>
		private AnimatorHelper m_animeHel ;

		/// <summary>
		/// イベントリスナー
		/// </summary>
		private UIEventListener m_event ;

		/// <summary>
		/// Unity calls Reset in the editor when the component is added or reset. The base runs
		/// first, then the collider and Animator references are filled.
		/// </summary>
		protected override void Reset ( )
		{
			base . Reset ( ) ;

			setHierarchy ( out m_collider ) ;
			setHierarchy ( out m_anime ) ;
		}

		/// <summary>
		/// コライダーの設定をを返す
		/// </summary>
		public BoxCollider Collider
		{
			get
			{
				return	m_collider ;
			}
		}

		/// <summary>
		/// アニメ設定を返す
		/// </summary>
		public Animator Anime
		{
			get
			{
				return	m_anime ;
			}
		}

		/// <summary>
		/// アクティブを設定
		/// </summary>
		public void SetActive ( bool enable )
		{
			gameObject . SetActive ( enable ) ;
		}

		/// <summary>
		/// In
		/// </summary>
		public void In ( GameObjectDelegate finishDel = null , GameObjectDelegate updateDel = null )
		{
			playAnime ( "In" , finishDel , updateDel ) ;
		}

		/// <summary>
		/// Out
		/// </summary>
		public void Out ( GameObjectDelegate finishDel = null , GameObjectDelegate updateDel = null )
		{
			playAnime ( "Out" , finishDel , updateDel ) ;
		}

		/// <summary>
		/// On
		/// </summary>
		public void On ( GameObjectDelegate finishDel = null , GameObjectDelegate updateDel = null )
		{
			playAnime ( "On" , finishDel , updateDel ) ;
		}

		/// <summary>
		/// Off
		/// </summary>
		public void Off ( GameObjectDelegate finishDel = null , GameObjectDelegate updateDel = null )
		{
			playAnime ( "Off" , finishDel , updateDel ) ;
		}

		/// <summary>
		/// デリゲートを登録
		/// </summary>
		public void SetDelegate ( Action onClick )
		{
			if ( m_event == null )
			{
				// The listener is looked up once and cached, so the collider must be assigned
				// before the first call.
				m_event = UIEventListener. Get ( m_collider . gameObject ) ;
			}

			// Plain assignment replaces any earlier handler, so only the last SetDelegate
			// registration fires. A null onClick leaves a handler that does nothing, and the
			// clicked GameObject is ignored.
			m_event . onClick = ( go ) => 
			{
				if ( onClick != null )
				{
					onClick ( ) ;
				}
			} ;
		}

		/// <summary>
		/// アニメを再生	
		/// </summary>
		private void playAnime( string animeName , GameObjectDelegate finishDel = null , GameObjectDelegate updateDel = null )
		{
			// With no Animator, every animation call does nothing, and neither callback is ever
			// passed on.
			if ( m_anime == null )
			{
				return ;
			}

			if ( m_animeHel == null )
			{
				m_animeHel	= AnimatorHelper . Get ( m_anime ) ;
			}

			// The helper's current animation is stopped before the named state starts, so a new
			// call does not run alongside the old one.
			m_animeHel . Stop ( ) ;
			m_animeHel . Play ( animeName , finishDel , updateDel ) ;
		}
}
