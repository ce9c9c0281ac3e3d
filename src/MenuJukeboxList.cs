/*
 * Holds the jukebox music list. SetMusicItem builds m_menuJukeboxItemMainIdList, the ordered and
 * filtered ids, and passes its count to the UIScrollViewCamera. The scroll view calls
 * insideCallBack to fill a row prefab for a list index and outsideCallBack when a row leaves view.
 * OnAwake gives MenuJukeboxSoundManager delegates that change a row's button sprite and time
 * label, so playback state appears on the rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MenuJukeboxList : MonoBehaviour
{
	public void OnAwake()
	{
		// Each sound-manager slot is bound to a button-type or time method here. setSprPlay and
		// setBtnPlay both map to setBtnTypePlay, and setBtnPause and setSprPause both map to
		// setBtnTypePause.
		Action<MenuJukeboxItemMain> setBtnPause = new Action<MenuJukeboxItemMain>(this.setBtnTypePause);
		Action<MenuJukeboxItemMain> normalReset = new Action<MenuJukeboxItemMain>(this.normalReset);
		Action<MenuJukeboxItemMain, long> setTime = new Action<MenuJukeboxItemMain, long>(this.setTime);
		Action<MenuJukeboxItemMain> setSprPlay = new Action<MenuJukeboxItemMain>(this.setBtnTypePlay);
		Action<MenuJukeboxItemMain> setBtnPlay = new Action<MenuJukeboxItemMain>(this.setBtnTypePlay);
		Action<MenuJukeboxItemMain> setSprPause = new Action<MenuJukeboxItemMain>(this.setBtnTypePause);
		MonoSingleton<MenuJukeboxSoundManager>.Instance.OnAwakeNormalPlay(setBtnPause, normalReset, setTime, setSprPlay, setBtnPlay, setSprPause);
		this.m_animatorHelper = AnimatorHelper.Get(this.m_animator);
		// The id list must exist before OnStart reads its count; SetMusicItem also calls OnFilter
		// on the scroll view before OnStart runs.
		this.SetMusicItem();
		this.m_crollViewCamera.OnStart("Prefab/UI/Menu/Menu_Jukebox_Item.prefab", this.m_menuJukeboxItemMainIdList.Count, "Jukebox", new Action<int, GameObject>(this.insideCallBack), new Action<int, GameObject>(this.outsideCallBack));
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
			base.gameObject.SetActive(false);
			if (finDel != null)
			{
				finDel(go);
			}
		};
		this.m_animatorHelper.Stop();
		this.m_animatorHelper.Play("Out", finDel2, updateDel);
	}

	public void SetMusicItem()
	{
		this.m_menuJukeboxItemMainIdList = new List<int>();
		List<int> list = new List<int>(MonoSingleton<MenuJukeboxDataManager>.Instance.MusicList.Keys);
		// SortType 1 reverses the key order of MusicList; any other value keeps it.
		if (1 == MonoSingleton<MenuJukeboxDataManager>.Instance.SortType)
		{
			list.Reverse();
		}
		int count = list.Count;
		for (int i = 0; i < count; i++)
		{
			MenuJukeboxDataManager.Music music = MonoSingleton<MenuJukeboxDataManager>.Instance.MusicList[list[i]];
			int music_id = music.music_id;
			int music_type = music.music_type;
			bool flag = false;
			// A filter value of 0 keeps every music; otherwise only music whose music_type equals
			// it is kept. Example: filter 2 with types 1, 2, 2 keeps the last two.
			if (MonoSingleton<MenuJukeboxDataManager>.Instance.FilterBtn6Value != 0 && music_type != MonoSingleton<MenuJukeboxDataManager>.Instance.FilterBtn6Value)
			{
				flag = true;
			}
			if (!flag)
			{
				this.m_menuJukeboxItemMainIdList.Add(music_id);
			}
		}
		// The scroll view is told the new row count after every rebuild.
		this.m_crollViewCamera.OnFilter(this.m_menuJukeboxItemMainIdList.Count, true);
	}

	private void normalPlay(int musicId_, MenuJukeboxItemMain menuJukeboxItemMain_)
	{
		MonoSingleton<MenuJukeboxSoundManager>.Instance.NormalPlay(musicId_, menuJukeboxItemMain_);
	}

	public void SetMark(MenuJukeboxItemMain menuJukeboxItemMain_, int favoriteNo_)
	{
		menuJukeboxItemMain_.SetMark(favoriteNo_);
	}

	private void normalReset(MenuJukeboxItemMain menuJukeboxItemMain_)
	{
		this.setBtnTypePlay(menuJukeboxItemMain_);
		// Resets a row to the play sprite and a time of 0.
		this.setTime(menuJukeboxItemMain_, 0L);
	}

	private void setBtnTypePlay(MenuJukeboxItemMain menuJukeboxItemMain_)
	{
		this.setBtnSprite(menuJukeboxItemMain_, MenuJukeboxList.BtnType.Play);
	}

	private void setBtnTypePause(MenuJukeboxItemMain menuJukeboxItemMain_)
	{
		this.setBtnSprite(menuJukeboxItemMain_, MenuJukeboxList.BtnType.Pause);
	}

	private void setBtnSprite(MenuJukeboxItemMain menuJukeboxItemMain_, MenuJukeboxList.BtnType btnType_)
	{
		menuJukeboxItemMain_.SetBtnSprite(btnType_);
	}

	private void setTime(MenuJukeboxItemMain menuJukeboxItemMain_, long seconds)
	{
		menuJukeboxItemMain_.SetLabelTime(seconds);
	}

	private void insideCallBack(int index, GameObject prefab)
	{
		// The scroll index is a position in the filtered id list, not a music id.
		MenuJukeboxDataManager.Music music_ = MonoSingleton<MenuJukeboxDataManager>.Instance.MusicList[this.m_menuJukeboxItemMainIdList[index]];
		Action<int, MenuJukeboxItemMain> setTimeAction = delegate(int musicId_, MenuJukeboxItemMain menuJukeboxItemMain_)
		{
			MonoSingleton<MenuJukeboxSoundManager>.Instance.SetTimeStart(musicId_, menuJukeboxItemMain_);
		};
		MenuJukeboxItemMain component = prefab.GetComponent<MenuJukeboxItemMain>();
		component.OnAwake(music_, new Action<int, MenuJukeboxItemMain>(this.normalPlay), setTimeAction);
	}

	private void outsideCallBack(int index, GameObject prefab)
	{
		MenuJukeboxItemMain component = prefab.GetComponent<MenuJukeboxItemMain>();
		// Stops timing for the music id of a row leaving the visible area.
		MonoSingleton<MenuJukeboxSoundManager>.Instance.SetTimeStopOutsideCallBack(component.MusicId);
	}

	[SerializeField]
	private Animator m_animator;

	[SerializeField]
	private UIScrollViewCamera m_crollViewCamera;

	[SerializeField]
	private GameObject m_linkItem;

	private AnimatorHelper m_animatorHelper;

	private List<int> m_menuJukeboxItemMainIdList;

	/// <summary>
	/// Pause is 1 and Play is 2.
	/// </summary>
	public enum BtnType
	{
		Pause = 1,
		Play
	}
}
