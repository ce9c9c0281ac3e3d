using System;
using System.Collections.Generic;
using UnityEngine;

public class DialogContWMusicListScrollMain : MonoBehaviour
{

	/** リンクアイテムのゲームオブジェクト */
	[SerializeField]
	GameObject m_linkItem;

	private int m_currentMusicId;

    [SerializeField]
	UIScrollViewCamera m_uIScrollViewCamera;

    private List<int> m_musicKeyList;

    /// <summary>
    /// 選択中の音楽ID
    /// </summary>
    public int CurrentMusicId
    {
        get { return m_currentMusicId; }
        set { m_currentMusicId = value; }
    }
    public void OnAwake(Action onEnableRight, Action onInvalidRight)
    {
		Action enableRightAction = onEnableRight;
		// The sound manager gets callbacks to clear the previous item's frame and to control the
		// right-side button state.
		Action<DialogContWMusicListItemMain> rustLeaveFunc = resetSelectFrame;
		Action<int> preJacketClickAction = (int musicId) => {
		};
		Action<DialogContWMusicListItemMain> disableRightAction = (DialogContWMusicListItemMain _dialogContWMusicListItemMain) => {
			onInvalidRight();
			resetSelectFrame(_dialogContWMusicListItemMain);
		};
		
		MonoSingleton<MenuJukeboxSoundManager>.Instance.OnAwakeRustPlay(enableRightAction, rustLeaveFunc, preJacketClickAction, disableRightAction);

		// Key order is taken here and again in OnFilter; insideCallBack maps a scroll index through this list, so
		// it must match MusicList.Count.
		m_musicKeyList = new List<int>(MonoSingleton<MenuJukeboxDataManager>.Instance.MusicList.Keys);

		m_uIScrollViewCamera.OnStart(AppSceneMenuJukebox.PathDialogContWMusicListItem,
									 MonoSingleton<MenuJukeboxDataManager>.Instance.MusicList.Count,
									 AppSceneMenuJukebox.TagName,
									 insideCallBack);
	}



	/**
     * 外部から呼ばれます.
     */
    public void OnFilter()
    {
	    // The count is passed again on filtering, and m_musicKeyList is rebuilt first so the keys
	    // match the filtered list.
	    m_musicKeyList = new List<int>(MonoSingleton<MenuJukeboxDataManager>.Instance.MusicList.Keys);
	    m_uIScrollViewCamera.OnFilter(MonoSingleton<MenuJukeboxDataManager>.Instance.MusicList.Count, true);
    }

    /// <summary>
    /// 選択枠を初期化する
    /// </summary>
    /// <param name="dialogContWMusicListItemMain_"></param>
    private void resetSelectFrame(DialogContWMusicListItemMain dialogContWMusicListItemMain_)
    {
		dialogContWMusicListItemMain_.SetSelectFrame(false);
	}

    /// <summary>
    /// リストのアイテムを設定します
    /// </summary>
    /// <param name="index">index番目の</param>
    /// <param name="prefab">インスタンスを格納する変数</param>
    private void insideCallBack(int index, GameObject prefab)
	{
		var musicId = m_musicKeyList[index];
		var dialogContWMusicListItemMain = prefab.GetComponent<DialogContWMusicListItemMain>();
		// Renames the item as music_<id>, so the same pooled object takes the id of whatever song
		// it now shows.
		dialogContWMusicListItemMain.name = "music_" + musicId;

		Action<int, DialogContWMusicListItemMain> onJacketClick = (musicId_, dialogContWMusicListItemMain_) =>
		{
			// The new selection is framed first; the sound manager then gets the item so the frame
			// can be cleared when playback switches.
			dialogContWMusicListItemMain_.SetSelectFrame(true);
			m_currentMusicId = musicId_;
			MonoSingleton<MenuJukeboxSoundManager>.Instance.RustPlay(musicId_, dialogContWMusicListItemMain_);
		};

		dialogContWMusicListItemMain.OnAwake(musicId, onJacketClick);
	}
}
