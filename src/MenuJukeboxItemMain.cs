/*
 * Fills one jukebox list row from a MenuJukeboxDataManager.Music and the music master record:
 * name, summary, jacket, elapsed/total time, new mark and favorite position. OnAwake wires the
 * info button to the music info dialog and the audio button to the caller's play action. It then
 * hands itself to setTimeAction so playback timing can update this row.
 */
using System;
using Comm.Core.Api.GenericObjects.Master;
using PrideRia;
using UnityEngine;

public class MenuJukeboxItemMain : MonoBehaviour
{
	public int MusicId { get; set; }

	public void OnAwake(MenuJukeboxDataManager.Music music_, Action<int, MenuJukeboxItemMain> normalPlay, Action<int, MenuJukeboxItemMain> setTimeAction)
	{
		this.m_btnType = MenuJukeboxList.BtnType.Play;
		this.MusicId = music_.music_id;
		MMusic.MMusicObject musicObject = SysMaster.GetMusicObject(this.MusicId);
		this.m_labelNameUILabel.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Music, musicObject.music_name_id);
		this.m_labelTextUILabel.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_MusicSummary, musicObject.music_summary_id);
		this.m_imgJacket.mainTexture = AppSceneMenuJukebox.GetJacketTextue(this.MusicId);
		this.m_cueLength = musicObject.music_seconds;
		this.SetLabelTime(0L);
		this.SetBtnSprite(this.m_btnType);
		this.m_newMark.SetActive(music_.new_flag == 1);
		// IndexOf returns -1 when the music is not a favorite; otherwise it returns the 0-based
		// slot shown by SetMark.
		int favoriteNo_ = Array.IndexOf<int>(MonoSingleton<MenuJukeboxDataManager>.Instance.FavoriteList, this.MusicId);
		this.SetMark(favoriteNo_);
		if (favoriteNo_ != -1)
		{
			MonoSingleton<MenuJukeboxDataManager>.Instance.FavoriteActiveList.Add(this.MusicId);
		}
		this.m_btnInfo.SetDelegate(delegate()
		{
			MonoSingleton<MenuJukeboxDialogManager>.Instance.InDialogMusicInfo(this.MusicId, musicObject.music_detail_id);
		});
		this.m_btnAudio.SetDelegate(delegate()
		{
			normalPlay(this.MusicId, this);
		});
		setTimeAction(this.MusicId, this);
	}

	public void SetMark(int favoriteNo_)
	{
		if (favoriteNo_ != -1)
		{
			if (!this.m_mark.ActiveSelf())
			{
				this.m_mark.SetActive(true);
			}
			// Displays the slot 1-based: index 0 shows "1".
			this.m_mark.SetLabel((favoriteNo_ + 1).ToString());
		}
		else
		{
			this.m_mark.SetActive(false);
		}
	}

	public void SetBtnSprite(MenuJukeboxList.BtnType playType)
	{
		this.m_btnType = playType;
		// Only Pause shows the pause sprite; Play shows the play sprite.
		if (this.m_btnType != MenuJukeboxList.BtnType.Pause)
		{
			this.m_btnAudio.SetSprite(this.m_btnAudioPlay);
		}
		else
		{
			this.m_btnAudio.SetSprite(this.m_btnAudioPause);
		}
	}

	/// <summary>
	/// nowLength_ is in milliseconds, while m_cueLength (from music_seconds) is in seconds.
	/// </summary>
	public void SetLabelTime(long nowLength_)
	{
		this.m_time.SetLabel(this.m_cueLength, nowLength_);
	}

	[SerializeField]
	private MenuJukeboxItemMain.Button m_btnAudio;

	[SerializeField]
	private MenuJukeboxItemMain.Button m_btnInfo;

	[SerializeField]
	private MenuJukeboxItemMain.Time m_time;

	[SerializeField]
	private MenuJukeboxItemMain.Mark m_mark;

	[SerializeField]
	private MenuJukeboxItemMain.NewMark m_newMark;

	[SerializeField]
	private UITexture m_imgJacket;

	[SerializeField]
	private UILabel m_labelTextUILabel;

	[SerializeField]
	private UILabel m_labelNameUILabel;

	private int m_cueLength;

	private MenuJukeboxList.BtnType m_btnType;

	private readonly string m_btnAudioPlay = "Mn_BtnAudio_0";

	private readonly string m_btnAudioPause = "Mn_BtnAudio_1";

	[Serializable]
	public class NewMark
	{
		public void SetActive(bool flag)
		{
			this.m_newMark.SetActive(flag);
		}

		[SerializeField]
		private GameObject m_newMark;
	}

	[Serializable]
	public class Mark
	{
		public bool ActiveSelf()
		{
			return this.m_mark.activeSelf;
		}

		public void SetLabel(string no)
		{
			this.m_label.text = no;
		}

		public void SetActive(bool flag)
		{
			this.m_mark.SetActive(flag);
		}

		[SerializeField]
		private GameObject m_mark;

		[SerializeField]
		private UILabel m_label;
	}

	[Serializable]
	public class Time
	{
		public void SetLabel(int cueLength, long nowLength)
		{
			// Milliseconds are truncated to whole seconds. Example: nowLength 83500 and cueLength
			// 245 give "01:23/04:05". Minutes is only the minutes component, so any whole hours
			// are not shown.
			TimeSpan timeSpan = new TimeSpan(0, 0, (int)(nowLength / 1000L));
			TimeSpan timeSpan2 = new TimeSpan(0, 0, cueLength);
			this.label.text = string.Format("{0:00}:{1:00}/{2:00}:{3:00}", new object[]
			{
				timeSpan.Minutes,
				timeSpan.Seconds,
				timeSpan2.Minutes,
				timeSpan2.Seconds
			});
		}

		[SerializeField]
		private UILabel label;
	}

	[Serializable]
	public class Button
	{
		public void SetSprite(string spriteName)
		{
			this.m_sprite.spriteName = spriteName;
		}

		public void SetDelegate(Action action)
		{
			// Assignment replaces any earlier handler, so repeated SetDelegate calls do not stack.
			// The click sound plays before the action.
			UIEventListener.Get(this.m_collider.gameObject).onClick = delegate(GameObject go)
			{
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				if (action != null)
				{
					action();
				}
			};
		}

		[SerializeField]
		private UISprite m_sprite;

		[SerializeField]
		private BoxCollider m_collider;
	}
}
