/*
 * Plays the show and hide animations of one login bonus reward cell through an AnimatorHelper, and
 * sets its texture from a resource loaded under the login bonus tag. Every public call goes
 * through playAnime, which stops any clip in progress first, so a new call replaces the previous
 * one.
 */
using UnityEngine;
using Comm.Core.Api.Mypage;
using System;

public class LoginBonusItem : MonoBehaviour
{
	public enum State
	{
		None,
		OnStamp,
		OnLightLine,
	}
	
	[SerializeField]
	private Animator m_anime;

	[SerializeField]
	private UITexture m_texture;

	private AnimatorHelper m_animeHel;
	
	/// <summary>
	/// Only OnStamp and OnLightline set a shown state; OnEnable replays the stamp when the object
	/// is re-enabled, while the light line is not restored.
	/// </summary>
	private State m_currentState;

	void OnEnable()
	{
		if (m_currentState == State.OnStamp)
		{
			OnStamp();
		}
	}

	/// <summary>
	/// 表示【丸】
	/// </summary>
	public void InCircle(System.Action finishDel = null)
	{
		playAnime("In_Circle", finishDel);
	}
	
	/// <summary>
	/// 表示【スタンプ】
	/// </summary>
	public void InStamp(System.Action finishDel = null)
	{
		playAnime("In_Stamp", finishDel);
	}
	
	/// <summary>
	/// 表示【光】
	/// </summary>
	public void InLightline(System.Action finishDel = null)
	{
		playAnime("In_Lightline", finishDel);
	}
	
	/// <summary>
	/// 完璧に表示【スタンプ】
	/// </summary>
	public void OnStamp(System.Action finishDel = null)
	{
		m_currentState = State.OnStamp;
		playAnime("On_Stamp", finishDel);
	}
	
	/// <summary>
	/// 完璧に表示【光】
	/// </summary>
	public void OnLightline(System.Action finishDel = null)
	{
		m_currentState = State.OnLightLine;
		playAnime("On_Lightline", finishDel);
	}

	public void OnLightlineSeOff(System.Action finishDel = null)
	{
		System.Action call = ()=>
		{
			playAnime("On_Lightline_SeOff", finishDel);
		};
		m_currentState = State.None;
		playAnime("On_Lightline_SeOff", call);
	}

	public void Off(System.Action finishDel = null)
	{
		m_currentState = State.None;
		playAnime("Off", finishDel);
	}

	public void SetTexture(string path)
	{
		m_texture.mainTexture = AppResourceManager.Load<Texture>(path, AppSceneLoginBonus.TagName);
	}

	/// <summary>
	/// Fetches the helper on first use and turns the Animator back on if it was disabled before
	/// playing; finishDel, when given, runs from the helper's end callback.
	/// </summary>
	private void playAnime(string animeName, System.Action finishDel = null)
	{
		if (m_animeHel == null)
		{
			m_animeHel = AnimatorHelper.Get(m_anime);
		}

		if (!m_anime.enabled)
		{
			m_anime.enabled = true;
		}

		if (m_animeHel.IsPlay)
		{
			m_animeHel.Stop();
		}

		m_animeHel.Play(animeName, (GameObject go) => 
		                           {
			if (finishDel != null) { finishDel(); }
		}, null);
	}
}
