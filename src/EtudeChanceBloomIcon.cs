/*
 * Shows a group of chance bloom icons. Each icon is a parent object that can be shown or hidden,
 * plus a frame sprite and a card sprite. The group plays its animator through AnimatorObject,
 * which caches an AnimatorHelper on first use and passes a callback to the helper's Play that runs
 * the stored finish action. SetIcon and SetIconShine address icons by index and skip indices past
 * the end of the list.
 */
using System;
using UnityEngine;

[Serializable]
public class EtudeChanceBloomIcon
{
	[SerializeField]
	GameObject	parent;
	[SerializeField]
	Bloom		bloom;

	public void Active( bool on_ ){ parent.SetActive( on_ ); }
	public void Change( string frame_, string card_ )
	{
		bloom.Set( frame_, card_ );
	}

	[Serializable]
	public class Bloom
	{
		public	UISprite	frame;
		public	UISprite	card;

		public void Set( string frame_, string card_ )
		{
			frame.spriteName	= frame_;
			card.spriteName		= card_;
		}
	}
}

[Serializable]
public class EtudeChanceBloomIconGroup
{
	[SerializeField]
	AnimatorObject			m_anim;
	[SerializeField]
	EtudeChanceBloomIcon[]	m_iconList;

	//通常は4種使用。ボーナス抽選はオレンジフレームで固定なのでそれ以外は使用しない。
	string[]	frameSprites	= new string[]
	{
		"ChanceFrame01",
		"ChanceFrame02",
		"ChanceFrame03",
		"ChanceFrame04",
	};

	/// <summary>
	/// Activates the animator's object before playing In, so the group can animate from a hidden
	/// state. result_ runs from the In finish callback.
	/// </summary>
	public void Shine( Action result_ = null ) { Enable(); m_anim.In( result_ ); }

	//非表示から表示する
	public void Enable()	{ m_anim.Anime.gameObject.SetActive( true ); }
	//見た目を非表示にしてActive offにする。
	public void Disable()	{ m_anim.Anime.gameObject.SetActive( false ); }

	//シャインの発光ベースを表示するかどうか
	public void SetIconShine( int idx_, bool on_ )
	{
		// An index at or past the list length returns without any change. The index must not be
		// negative.
		if( m_iconList.Length <= idx_ ) { return; }
		var icon	= m_iconList[ idx_ ];
		icon.Active( on_ );
	}

	//アイコンの種類を設定
	public void SetIcon( int idx_, int spriteIdx_, string iconName_ )
	{
		if( m_iconList.Length <= idx_ ) { return; }
		// spriteIdx_ picks one of the four frame sprites; for example, 2 gives ChanceFrame03. An
		// index of 4 or more leaves the icon unchanged.
		if( frameSprites.Length <= spriteIdx_ ) { return; }

		var icon	= m_iconList[ idx_ ];
		var frame	= frameSprites[ spriteIdx_ ];
		icon.Change( frame, iconName_ );
	}

	[Serializable]
	public class AnimatorObject
	{
		[SerializeField]
		private Animator			m_anime;
		public	AnimatorHelper		Anime
		{
			// The helper is fetched from m_anime once and then reused.
			get { if( m_animeHelper == null )	{ m_animeHelper = AnimatorHelper.Get( m_anime ); } return m_animeHelper; }
		}
		private	AnimatorHelper		m_animeHelper;
		private Action				m_finishDel;

		public void In( Action finishDel = null )
		{
			// Only one finish action is held. Starting another state replaces the earlier action,
			// and the finish of either state then runs the latest one.
			m_finishDel = finishDel;
			Anime.Play( "In", go => onFinish() );
		}

		public void Out( Action finishDel = null )
		{
			m_finishDel = finishDel;
			Anime.Play( "Out", go => onFinish() );
		}

		public void On( Action finishDel = null )
		{
			m_finishDel = finishDel;
			Anime.Play( "On", go => onFinish() );
		}

		public void Off( Action finishDel = null )
		{
			m_finishDel = finishDel;
			Anime.Play( "Off", go => onFinish() );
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
