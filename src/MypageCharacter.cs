/*
 * Shows the selected character's favourite card image and plays the In, Out and change animations.
 * Loading a texture also switches the static menu background to the character's team when a
 * favourite character object exists. chrChangeAnimation runs the balloon-out callback at once and
 * plays Out. When Out ends it swaps the texture and plays In, and only after In ends does it run
 * the balloon-in callback and then the completion callback.
 */
using UnityEngine;
using System;
using PrideRia;
using Comm.Core.Api.GenericObjects.Master;
using static App;

public class MypageCharacter : MonoBehaviour 
{
	[SerializeField]
	private Animator m_chrAnimation;
	[SerializeField]
	private BoxCollider m_chrPos;
	[SerializeField]
	private UITexture m_imgChr;

	public void Initialize(int selectCharaNumber_, Action ballonAction_)
	{
		// A tap on the character's collider runs ballonAction_; each Initialize call adds another
		// handler.
		UIEventListener.Get(m_chrPos.gameObject).onClick += (go) =>
		{
			if (ballonAction_ != null)
			{
				ballonAction_();
			}
		};

		loadTexture(selectCharaNumber_);
	}

	public void In(Action action_ = null)
	{
		// Without a callback, In plays with no completion handler; otherwise the two branches do
		// the same thing.
		if(action_ != null)
		{
			AnimatorHelper.Get(m_chrAnimation.gameObject).Stop();
			AnimatorHelper.Get(m_chrAnimation.gameObject).Play(
				"In",
				(GameObject go) =>
				{
					action_();
				}
			);
		}
		else
		{
			AnimatorHelper.Get(m_chrAnimation.gameObject).Stop();
			AnimatorHelper.Get(m_chrAnimation.gameObject).Play(
				"In"
			);
		}
	}

	public void Out(Action action_ = null)
	{
		AnimatorHelper.Get(m_chrAnimation.gameObject).Stop();
		AnimatorHelper.Get(m_chrAnimation.gameObject).Play(
			"Out",
			(GameObject go) =>
			{
				if (action_ != null)
				{
					action_();
				}
			}
		);
	}

	public void chrChangeAnimation(int selectCharaNumber_, Action action_, Action ballonInAction_, Action ballonOutAction_)
	{
		if(ballonOutAction_ != null)
		{
			ballonOutAction_();
		}

		AnimatorHelper.Get(m_chrAnimation).Stop();
		AnimatorHelper.Get(m_chrAnimation).Play(
			"Out",
			(GameObject go) =>
			{
				// The texture changes only while the character is hidden between Out and In.
				loadTexture(selectCharaNumber_);

				AnimatorHelper.Get(m_chrAnimation).Play(
					"In",
					(GameObject go2) =>
					{
						if(ballonInAction_ != null)
						{
							ballonInAction_();
						}
						if(action_ != null)
						{
							action_();
						}
					}
				);	
			}
		);
	}

	private void loadTexture(int selectCharaNumber_)
	{
		m_imgChr.mainTexture = mypageCharaTexture(selectCharaNumber_);
	}

	private Texture mypageCharaTexture(int selectCharaNumber_)
	{
		MChara.MCharaObject loveCharaObj = AppScene<AppSceneMypage>.Instance.GetDeckFavoriteCharaObj(selectCharaNumber_);
		if(loveCharaObj != null)
		{
			MonoSingleton<StaticMenu>.Instance.BgChange((Sys.TeamType)loveCharaObj.team_type, true);
		}

		// A card id of 0 loads nothing and sets the texture to null; the background switch above
		// does not depend on the card lookup.
		int card_id = AppScene<AppSceneMypage>.Instance.GetDeckFavoriteCardId(selectCharaNumber_);
		if(card_id != 0)
		{
			return AppResourceManager.Load<Texture>(SysPath.GetCard20(card_id), eXlsPageDefineMypage.Mypage.ToString());
		}
		return null;
	}
}
