/*
 * Shows the data-backup panel. At Init it picks the before or after view from SysUser's
 * open_id_state and wires the link and release buttons to server requests. Linking opens a web
 * view through HandoverDialogManager and, on an OK or AlreadyFlagged reply, switches to the after
 * view behind a finish dialog. Release does the same in reverse. In and Out block UI input while
 * their animation runs and lift the block when it finishes.
 */
using Comm.Api;
using UnityEngine;
using PrideRia;

public class HandoverBackup : MonoBehaviour
{
	[SerializeField]
	private BoxCollider m_btnTwitter;

	[SerializeField]
	private BoxCollider m_btnRelease;
	
	[SerializeField]
	private UILabel m_labelCurrent;

	[SerializeField]
	private Animator m_animeMain;

	[SerializeField]
	private GameObject m_backup01;

	[SerializeField]
	private GameObject m_backup02;

	private AnimatorHelper m_anime;

	public void Init()
	{		
		m_anime = AnimatorHelper.Get(m_animeMain);
		
		setCurrentDisplay();

		AppClickSoundEventOk.Get(m_btnTwitter.gameObject).onClick += (go) => { MonoSingleton<HandoverDialogManager>.Instance.InWebViewTwitter(requestSnsChange);};

		AppClickSoundEventClose.Get(m_btnRelease.gameObject).onClick += (go) => { requestSnsChancel();};
	}

	public void In(GameObjectDelegate finishDel = null)
	{
		// Input stays blocked until the In animation calls back, and finishDel runs after the
		// block is lifted.
		AppUICollider.On();

		GameObjectDelegate del = delegate(GameObject go)
		{
			AppUICollider.Off();
			
			if(finishDel != null)
			{
				finishDel(go);
			}
		};

		m_anime.Stop();
		m_anime.Play("In", del);
	}
	
	public void On(GameObjectDelegate finishDelegate = null)
	{
		m_anime.Stop();
		m_anime.Play("On", finishDelegate);
	}

	public void Off(GameObjectDelegate finishDelegate = null)
	{
		m_anime.Stop();
		m_anime.Play("Off", finishDelegate);
	}

	public void Out(GameObjectDelegate finishDel = null)
	{
		AppUICollider.On();

		GameObjectDelegate del = delegate(GameObject go)
		{
			AppUICollider.Off();
			
			if(finishDel != null)
			{
				finishDel(go);
			}
		};

		m_anime.Stop();
		m_anime.Play("Out", del);
	}

	private void setCurrentDisplay()
	{
		// States outside these four match no case, and neither panel's active state is set here.
		switch(SysUser.Instance.open_id_state)
		{
			case (int)Sys.BackupStatus.None:
			case (int)Sys.BackupStatus.AfterCancell:
				changeBeforeBackup();
				break;
	
			case (int)Sys.BackupStatus.Twitter:
			case (int)Sys.BackupStatus.Google:
				changeAfterBackup();
				break;
		}
	}

	private void changeBeforeBackup()
	{
		m_backup01.SetActive(true);
		m_backup02.SetActive(false);
	}

	private void changeAfterBackup()
	{
		m_backup01.SetActive(false);
		m_backup02.SetActive(true);

		setCurrentLabel();
	}

	private void setCurrentLabel()
	{
		// These are Handover string IDs read through SysString.GetHandover; any state other than
		// Twitter takes the second label.
		int id = 0;
		switch(SysUser.Instance.open_id_state)
		{
			case (int)Sys.BackupStatus.Twitter:
				id = 1844;
				break;
	
			case (int)Sys.BackupStatus.Google:
			default:
				id = 1845;
				break;
		}

		m_labelCurrent.text = SysString.GetHandover(id);
	}

	private void requestSnsChange()
	{
		SysRequestHandover.SnsChange(
			delegate(enStatusCode statusCode)
			{
			switch(statusCode)
			{
			// AlreadyFlagged is treated as success, so a repeated link still reaches the after
			// view.
			case enStatusCode.AlreadyFlagged:
			case enStatusCode.OK:
				{
	                onTwitter();
	            }
				break;
	        default:
				{
					DialogNetworkError.OpenTop(statusCode);
	            }
	            break;
			}			
		});
	}
	
	private void onTwitter()
	{
		// Stores the Google value before the dialog, so the after view's label lookup takes the
		// non-Twitter string.
		SysUser.Instance.open_id_state = (int)Sys.BackupStatus.Google;

		MonoSingleton<HandoverDialogManager>.Instance.InFinishBackUp(delegate()
		{		
			// The view switches only after the finish dialog calls back.
			changeAfterBackup();
		});
	}
	
	private void requestSnsChancel()
	{
		SysRequestHandover.SnsCancel(
			delegate(enStatusCode statusCode)
			{
				switch(statusCode)
				{
				// As with linking, AlreadyFlagged counts as success here.
				case enStatusCode.AlreadyFlagged:
				case enStatusCode.OK:
					{
                        onRelease();
                    }
					break;
		        default:
					{
                        DialogNetworkError.OpenTop(statusCode);
                    }
                    break;
				}					
			});
	}
	
	private void onRelease()
	{
		MonoSingleton<HandoverDialogManager>.Instance.InCancel(delegate()
		{		
			// The panels switch back to the before view once the cancel dialog calls back.
			changeBeforeBackup();
		});
	}
}
