/*
 * Holds the jukebox state shared by the scene, dialogs and list cells. This includes owned music
 * keyed by music_id, the ids flagged as new, and three favorite slots in which 0 means empty.
 * InitLocalData loads the slots from save data. SetLocalData writes them back, saves, and calls
 * ResetJukeboxPlayNumter.
 */
using System.Collections.Generic;

/// <summary>
/// ジュークボックスデータマネージャー
/// </summary>
public class MenuJukeboxDataManager : MonoSingleton<MenuJukeboxDataManager>
{
	/** 絞り込み管理用 */
	public int FilterBtn6Value { get; set; }

	/** 並び替え管理用 */
	public int SortType { get; set; }

	/** お気に入り3曲（ユーザーの設定したもの） */
	public int[] FavoriteList
	{
		get { return m_favoriteList; }	
		set { m_favoriteList = value; }	
	}

	/**
	* よく聞く曲のIDリスト
	*/
	public List<int> FavoriteActiveList
	{
		get { return m_favoriteActiveList; }
		set { m_favoriteActiveList = value; }
	}

	/**
	* 新曲のIDリスト
	*/
	public List<int> NewMusicIdList
	{
		get { return m_newMusicIdList; }
		set { m_newMusicIdList = value; }
	}

	/**
	 *AppSceneMenuJukebox スクリーン（プレイヤーのジュークボックスの曲リストの　リスト）
	* value: 対象のMusic情報.
	*/
	public Dictionary<int, Music> MusicList //<music_id, Music>
	{
		get { return m_musicList; }
		set { m_musicList = value; }
	}

	/// <summary>
	/// Stays null until InitLocalData runs, so FavoriteList cannot be indexed before then.
	/// </summary>
	private int[] m_favoriteList { get; set; }
	private List<int> m_favoriteActiveList = new List<int>();
	private List<int> m_newMusicIdList = new List<int>();
	private Dictionary<int, Music> m_musicList = new Dictionary<int, Music>();

	public void InitLocalData()
	{
		m_favoriteList = new int[3];
		m_favoriteList[0] = AppSaveDataManager.GetInt(SysOption.localKeyJukebox1);
		m_favoriteList[1] = AppSaveDataManager.GetInt(SysOption.localKeyJukebox2);
		m_favoriteList[2] = AppSaveDataManager.GetInt(SysOption.localKeyJukebox3);
	}

	public void SetLocalData()
	{
		// The slots are written in order 0, 1, 2 to the same keys InitLocalData reads. So the
		// FavoriteList array must hold at least three entries.
		AppSaveDataManager.SetInt(SysOption.localKeyJukebox1, m_favoriteList[0]);
		AppSaveDataManager.SetInt(SysOption.localKeyJukebox2, m_favoriteList[1]);
		AppSaveDataManager.SetInt(SysOption.localKeyJukebox3, m_favoriteList[2]);
		AppSaveDataManager.Save();
		MonoSingleton<AppBgmManager>.Instance.ResetJukeboxPlayNumter();
	}

	/// <summary>
	/// One owned song, built in DownloadResource from user data plus music_type from master data.
	/// </summary>
	public class Music
    {
        /** 音楽ID */
        public int music_id;

        /** 新着フラグ */
        public int new_flag;

		/** 楽曲のタイプ */
		public int music_type;
    }
}
