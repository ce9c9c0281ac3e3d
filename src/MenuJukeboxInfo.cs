/*
 * Animated list panel: OnAwake must run first to create the AnimatorHelper and bind the favorite
 * button. In shows the object and plays "In"; Out plays "Out" and hides the object when it
 * finishes.
 */
using System;
using UnityEngine;

public class MenuJukeboxInfo : MonoBehaviour
{
	public void OnAwake(Action onFavoriterClick)
	{
		this.m_animatorHelper = AnimatorHelper.Get(this.m_animator);
		this.m_btnFavorite.SetDelegate(onFavoriterClick);
	}

	public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		base.gameObject.SetActive(true);
		GameObjectDelegate finDel = delegate(GameObject go)
		{
			if (finishDel != null)
			{
				finishDel(go);
			}
		};
		this.m_animatorHelper.Stop();
		this.m_animatorHelper.Play("In", finDel, updateDel);
	}

	public void Out(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
	{
		GameObjectDelegate finDel2 = delegate(GameObject go)
		{
			// Deactivation waits for the Out animation to finish, then the caller's finDel runs.
			base.gameObject.SetActive(false);
			if (finDel != null)
			{
				finDel(go);
			}
		};
		this.m_animatorHelper.Stop();
		this.m_animatorHelper.Play("Out", finDel2, updateDel);
	}

	[SerializeField]
	private Animator m_animator;

	[SerializeField]
	private MenuJukeboxInfo.Button m_btnFavorite;

	private AnimatorHelper m_animatorHelper;

	[Serializable]
	public class Button
	{
		public void SetDelegate(Action action)
		{
			// Uses += on the click event, so each SetDelegate call adds one more handler.
			AppClickSoundEventClick.Get(this.m_collider.gameObject).onClick += delegate(GameObject go)
			{
				if (action != null)
				{
					action();
				}
			};
		}

		[SerializeField]
		private BoxCollider m_collider;
	}
}
