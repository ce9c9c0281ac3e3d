/*
 * Runs a two-tab header for the backup and code-issue screens. Each tab button shows a selected
 * sprite and loses its collider while selected, and HandoverTab plays the In, On, Off and Out
 * animator states. Init must run first, because m_anime is set only there and every animation
 * method uses it. Init registers the select helpers on each tab, so handlers added later through
 * RegistBackupButton or RegistCodeIssueButton run after the highlight changes.
 */
using System;

using UnityEngine;


//! タブ遷移.
public class HandoverTab : MonoBehaviour
{
	[Serializable]
	public class Button {
		[SerializeField]
		private	BoxCollider	m_col;
		[SerializeField]
		private	UISprite	m_sprite;

		public Action OnClick;

		public void Init(Action onClick)
		{
			// OnClick is multicast, so this adds to any handlers already present rather than
			// replacing them.
			OnClick += onClick;

			AppClickSoundEventTab.Get(m_col.gameObject).onClick += (GameObject go) => {
				if(OnClick != null)
				{
					OnClick();
				}
			};
		}

		public void Select(bool ret)
		{
			// The selected tab's collider is off, so it cannot be clicked again until the other
			// tab is chosen.
			if(ret)
			{
				m_sprite.spriteName = "Mn_BtnTab01_1";
				m_col.enabled = false;
			}
			else
			{
				m_sprite.spriteName = "Mn_BtnTab01_0";
				m_col.enabled = true;
			}
		}

		public void SetActive(bool ret)
		{
			m_col.gameObject.SetActive(ret);
		}
	}

	[SerializeField]
	private	Button		m_btnBackup;
	[SerializeField]
	private	Button		m_btnCodeIssue;
	[SerializeField]
	private	Animator	m_animeMain;
	[SerializeField]
	private	UIGrid		m_grid;

	private AnimatorHelper m_anime;

	public void Init()
	{
		m_anime = AnimatorHelper.Get(m_animeMain);

		m_btnBackup.Init(enableBackupButton);
		m_btnCodeIssue.Init(enableCodeIssueButton);
		m_grid.Reposition();
	}

	public void In(AppScreen.ScreenType screen, GameObjectDelegate finishDelegate = null)
	{
		switch (screen) {
		// Every screen type other than Menu_Migration_Code selects the backup tab.
		case AppScreen.ScreenType.Menu_Migration_Backup:
		default:
			enableBackupButton();
			break;
		case AppScreen.ScreenType.Menu_Migration_Code:
			enableCodeIssueButton();
			break;
		}

		m_anime.Stop();
		m_anime.Play("In", finishDelegate, null);
	}

	public void On(GameObjectDelegate finishDelegate = null)
	{
		m_anime.Stop();
		m_anime.Play("On", finishDelegate, null);
	}

	public void Off(GameObjectDelegate finishDelegate = null)
	{
		m_anime.Stop();
		m_anime.Play("Off", finishDelegate, null);
	}

	public void Out(GameObjectDelegate finishDelegate = null)
	{
		// Wraps finishDelegate so that a null delegate is skipped when Out finishes.
		GameObjectDelegate onFinished = (GameObject go) => {
			if (finishDelegate != null)
			{
				finishDelegate(go);
			}
		};

		m_anime.Stop();
		m_anime.Play("Out", onFinished, null);
	}

	public void RegistBackupButton(Action onClick)
	{
		m_btnBackup.OnClick += onClick;
	}

	public void RegistCodeIssueButton(Action onClick)
	{
		m_btnCodeIssue.OnClick += onClick;
	}

	private void enableBackupButton()
	{
		m_btnBackup.Select(true);
		m_btnCodeIssue.Select(false);
	}

	private void enableCodeIssueButton()
	{
		m_btnBackup.Select(false);
		m_btnCodeIssue.Select(true);
	}
}
