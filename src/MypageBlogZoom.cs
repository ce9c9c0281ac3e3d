/*
 * Enlarged view of a blog image. In plays the opening animation and then enables the image's
 * collider, and tapping the image plays Out and then disables that collider again. Both paths end
 * with AppUICollider.Off, pairing with the On set before each animation.
 */
using System;
using UnityEngine;
using PrideRia;

public class MypageBlogZoom : MonoBehaviour 
{
	[SerializeField]
	private Animator m_zoomAnimation;
	[SerializeField]
	private UITexture m_img;

	public void In(Action action_ = null)
	{
		AnimatorHelper.Get(m_zoomAnimation).Stop();
		AnimatorHelper.Get(m_zoomAnimation).Play(
			"In",
			(GameObject go) =>
			{
				m_img.GetComponent<BoxCollider>().enabled = true;
				AppUICollider.Off();
				if (action_ != null)
				{
					action_();
				}
			}
		);
	}

	public void Initialize(int textureNumber_)
	{
		string path = string.Format("Img/BlogImg/BlogImg_{0:000}.png", textureNumber_);
		Texture texture = AppResourceManager.Load<Texture>( path, eXlsPageDefineMypage.Mypage.ToString() );
		this.m_img.mainTexture = texture;

		// Each call adds another tap handler; MypageBlogImg calls this once, right after it
		// creates the view.
		AppClickSoundEventClick.Get(this.m_img.gameObject).onClick += (go) =>
		{
			AppUICollider.On();
			AnimatorHelper.Get(m_zoomAnimation).Stop();
			AnimatorHelper.Get(m_zoomAnimation).Play(
				"Out",
				(GameObject go2) =>
				{
					m_img.GetComponent<BoxCollider>().enabled = false;
					AppUICollider.Off();
				}
			);
		};
	}
}
