/*
 * Plays background music from cue sheets loaded through AppCueSheetManager, in three modes
 * recorded in bgmPlayStatus: Basic cues from one fixed sheet, Personal tracks that replay
 * themselves, and a Favorite jukebox that cycles through up to three saved track ids. Starting a
 * track usually stops the current one with playStop, loads a sheet, plays it with looping off and
 * records the entry with addCueSheetInfo. Repeats come from end callbacks that check
 * bgmPlayStatus, so setting it to None ends any chain.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// BGM管理
/// </summary>

public class AppBgmManager : MonoSingleton<AppBgmManager>
{
	//タグネーム
	public const string TagName = "JukeBoxManager";

	//cueSheet管理over videwer
	public AppBgmManager.CueSheetInfo[] m_cueSheetInfoArray = new AppBgmManager.CueSheetInfo[] {
		new CueSheetInfo(),
		new CueSheetInfo()
	};
	//jukebox管理
	public int m_currentjukeboxPlayNumber = 0;
	/// <summary>
	/// Track ids for Favorite mode, rebuilt from save data by setJukeboxPlayList;
	/// m_currentjukeboxPlayNumber indexes it and may sit past the end until favoritePlayAction
	/// wraps it.
	/// </summary>
	private List<int> jukeboxPlayList = new List<int> {};

	private const float fadeOutTime = 0.5f;

	/// <summary>
	/// Shared by both Personal overloads; each call replaces it with a closure that passes itself
	/// to playBgm again, so a Personal track repeats until bgmPlayStatus leaves Personal.
	/// </summary>
	private System.Action rePlayAction;

	//mainとなるcueSheet管理
	private BgmPlayStatus bgmPlayStatus = BgmPlayStatus.None;
	/// <summary>
	/// Both indices start at 0, so the first addCueSheetInfo fills slot 0; after that the two
	/// indices always differ and swap on each add.
	/// </summary>
	private int m_currentCueSheetInfoNo = 0;
	private int m_nextCueSheetInfoNo = 0;
	private BgmType _bgmTypeBefore = BgmType.None;

	//初期化
	public void BgmReset()
	{
		// Clears both slots without calling stop() on their sheets, unlike playStop, and leaves
		// the slot indices unchanged.
		this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo] = new CueSheetInfo();
		this.m_cueSheetInfoArray[this.m_nextCueSheetInfoNo] = new CueSheetInfo();
		this.bgmPlayStatus = BgmPlayStatus.None;

		jukeboxPlayList = new List<int>();
		ResetJukeboxPlayNumter();
	}

	/// <summary>
	/// Stores the entry in the next slot and makes that slot current, so the previous entry stays
	/// in the other slot. Example: current 0, next 1 gives a write to slot 1, then current 1, next
	/// 0.
	/// </summary>
	private void addCueSheetInfo(AppBgmManager.CueSheetInfo _cueSheetInfo) {
		this.m_cueSheetInfoArray[this.m_nextCueSheetInfoNo] = _cueSheetInfo;

		if (this.m_nextCueSheetInfoNo == 0) {
			this.m_currentCueSheetInfoNo = 0;
			this.m_nextCueSheetInfoNo = 1;
		} else {
			this.m_currentCueSheetInfoNo = 1;
			this.m_nextCueSheetInfoNo = 0;
		}
	}

	//便利メソッド
	//BGMダウンロード
	public void MusicDownload() {
		setJukeboxPlayList();
		//basicBgm
		AppResourceManager.Download(SysSound.GetBasicBgm().cueSheetAcbDownloadPath, AppBgmManager.TagName);
		AppResourceManager.Download(SysSound.GetBasicBgm().cueSheetAwbDownloadPath, AppBgmManager.TagName);

		//Jukebox
		for (int i = 0; i < jukeboxPlayList.Count; i++) {
			List<string> pathList = new List<string>();
			pathList = GetDownloadPath(jukeboxPlayList[i]);
			int loop = pathList.Count;
			for (int j=0; j<loop; j++) {
				AppResourceManager.Request request = 
					AppResourceManager.Download(pathList[j], AppBgmManager.TagName);
			}
		}
	}

	//新狙い
	//jukeBoxPlay無し
	public void PlayStart(string cueSheetName_)
	{
		// A non-empty jukebox always wins over the requested sheet; favoritePlayStart keeps an
		// already running jukebox going.
		setJukeboxPlayList();
		if (this.jukeboxPlayList.Count > 0) {
			this.favoritePlayStart();
		} else {
			this.playStop();

			// The track id comes from the last three characters of the name, so they must be
			// digits; a name ending in "042" gives 42 and the cue "jukebox42_1".
			int musicId = int.Parse(cueSheetName_.Substring(cueSheetName_.Length - 3, 3));
			AppCueSheet cueSheet = AddCueSheet(musicId);
			if (cueSheet != null)
			{
				string cueName = GetNomalCueName(musicId);

				// Reads the current slot when the track ends, not the local cueSheet, so it
				// replays whatever entry is current at that moment.
				rePlayAction = () =>
				{
					if (this.bgmPlayStatus == BgmPlayStatus.Personal && this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet != null)
					{
						this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet.setLoopFlg(false);
						this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet.setFadeOutTime(fadeOutTime);
						this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet.playBgm(this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueName, rePlayAction);
					}
				};
				this.bgmPlayStatus = BgmPlayStatus.Personal;

				AppBgmManager.CueSheetInfo _cueSheetInfo = new AppBgmManager.CueSheetInfo();
				_cueSheetInfo.cueName = cueName;
				_cueSheetInfo.cueSheet = cueSheet;
				_cueSheetInfo.cueSheet.setLoopFlg(false);
				_cueSheetInfo.cueSheet.setFadeOutTime(fadeOutTime);
				_cueSheetInfo.cueSheet.playBgm(_cueSheetInfo.cueName, rePlayAction);

				addCueSheetInfo(_cueSheetInfo);
			}
		}
	}

	//旧狙い
	//jukeBoxPlay有り
	//通常再生
	public void PlayStart(AppBgmManager.BgmType bgmType_, bool forceFlag_ = false)
	{
		setJukeboxPlayList();
		// forceFlag_ bypasses a non-empty jukebox and plays the requested Basic cue anyway.
		if ((jukeboxPlayList.Count > 0) && (!forceFlag_)) {
			this.favoritePlayStart();
		} else {
			int musicInt = (int)bgmType_;
			// Basic cue names are the enum's number as text, e.g. BgmType.Cue3 becomes "3".
			string cueName = musicInt.ToString();

			//同じならスキップ
			if (this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueName == cueName)
			{
				// Asking for the cue already in the current slot leaves it playing instead of
				// restarting it; this check runs before playStop.
				return;
			}

			this.playStop();
			AppCueSheet cueSheet = this.addCueSheetNormal();

			if (cueSheet != null) {
				this.bgmPlayStatus = BgmPlayStatus.Basic;
				AppBgmManager.CueSheetInfo _cueSheetInfo = new AppBgmManager.CueSheetInfo();
				_cueSheetInfo.cueName = cueName;
				_cueSheetInfo.cueSheet = cueSheet;
				_cueSheetInfo.cueSheet.setLoopFlg(false);
				_cueSheetInfo.cueSheet.setFadeOutTime(fadeOutTime);
				// The end callback does nothing: unlike the set-list and jukebox tracks, a Basic cue
				// is not replayed from here.
				_cueSheetInfo.cueSheet.playBgm(_cueSheetInfo.cueName, () =>
				{
					return;
				});

				this.addCueSheetInfo(_cueSheetInfo);
			}
		}
	}

	//旧狙い
	//jukeBoxPlay無し
	//setlist
	public void PlayStart(string cueSheetName_, string cueName_, string cueSheetPath_)
	{
		// This overload never consults the jukebox list, so it stops a running jukebox and plays
		// the given sheet instead.
		this.playStop();
		AppCueSheet cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(cueSheetName_, false, cueSheetPath_);
		this.bgmPlayStatus = BgmPlayStatus.Personal;

		if (cueSheet != null) {

			rePlayAction = () =>
			{
				if (this.bgmPlayStatus == BgmPlayStatus.Personal && this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet != null)
				{
					this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet.setLoopFlg(false);
					this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet.setFadeOutTime(fadeOutTime);
					this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet.playBgm(this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueName, rePlayAction);
				}
			};
			this.bgmPlayStatus = BgmPlayStatus.Personal;


			AppBgmManager.CueSheetInfo _cueSheetInfo = new AppBgmManager.CueSheetInfo();
			_cueSheetInfo.cueName = cueName_;
			_cueSheetInfo.cueSheet = cueSheet;
			_cueSheetInfo.cueSheet.setLoopFlg(false);
			_cueSheetInfo.cueSheet.setFadeOutTime(fadeOutTime);
			_cueSheetInfo.cueSheet.playBgm(_cueSheetInfo.cueName, rePlayAction);

			this.addCueSheetInfo(_cueSheetInfo);
		}
	}



	//停止
	public void PlayStop()
	{
		playStop();
	}

	//停止
	//jukeBoxは停止しない
	public void PlayStop(string cueSheetName_)
	{
		// A running jukebox ignores this stop; only the parameterless PlayStop ends it.
		if (this.bgmPlayStatus == BgmPlayStatus.Favorite)
		{
			return;
		}
		this.playStop();
	}

	/// <summary>
	/// Which mode last started playback; the end callbacks check it to decide whether to replay or
	/// advance.
	/// </summary>
	public enum BgmPlayStatus
	{
		None = 0,
		Basic,
		Favorite,
		Personal
	}

	public enum BgmType
	{
		None = 0,//BGM無し

		Cue1 = 1,
		Cue2 = 2,
		Cue3 = 3,
		Cue4 = 4,
		Cue5 = 5,
		Cue6 = 6,
		Cue7 = 7,
		Cue8 = 8,
		Cue9 = 9,
		Cue10 = 10,
		Cue11 = 11,
	}

	[System.Serializable]
	public class CueSheetInfo
	{
		public string cueName;
		public AppCueSheet cueSheet;
	}

	private void playStop()
	{
		// Nothing is stopped unless a Basic, Favorite or Personal status is set.
		if (this.bgmPlayStatus == BgmPlayStatus.None) {
			return;

		}
		// Cleared first so rePlayAction and favoriteRePlayAction, which check for Personal or
		// Favorite, no longer replay or advance when this track ends.
		this.bgmPlayStatus = BgmPlayStatus.None;

		if (this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet != null)
		{
			// Both slots' sheets are copied to locals so the callback still sees them after the
			// current slot is replaced below.
			int currentCueSheetInfoNo_ = this.m_currentCueSheetInfoNo;
			int nextCueSheetInfoNo_ = this.m_nextCueSheetInfoNo;

            AppCueSheet _cueSheetCurrent = this.m_cueSheetInfoArray[currentCueSheetInfoNo_].cueSheet;
            AppCueSheet _cueSheetNext = this.m_cueSheetInfoArray[nextCueSheetInfoNo_].cueSheet;

			this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet.setPlayEndFunc(this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueName, () =>
				{
					if (_cueSheetCurrent != null)
					{
						bool checkFlag = true;
						// The finished sheet stays loaded when the other slot holds a sheet with
						// the same name.
						if (_cueSheetNext != null && _cueSheetNext.cueSheetName == _cueSheetCurrent.cueSheetName)
						{
							checkFlag = false;
						}
						if (checkFlag)
						{
							MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(_cueSheetCurrent.cueSheetName);
						}
					}
				});

			this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet.stop();
			this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo] = new AppBgmManager.CueSheetInfo();
		}
	}

	//jukeboxStart
	private void favoritePlayStart()
	{
		//まだループ中ならスキップ
		if (this.bgmPlayStatus == BgmPlayStatus.Favorite)
		{
			// Calling again while the jukebox plays leaves the current track running.
			return;
		}
		playStop();
		this.favoritePlayAction();
	}
	//jukeBox再生
	//再生
	private void favoritePlayAction()
	{
		//リストが最後まで行っていた場合
		if (this.m_currentjukeboxPlayNumber >= this.jukeboxPlayList.Count)
		{
			// Wraps to the first track once the index passes the end, e.g. with three tracks an
			// index of 3 becomes 0; this also covers a list that shrank after save data changed.
			ResetJukeboxPlayNumter();
			if (this.jukeboxPlayList.Count == 0)
			{
				this.bgmPlayStatus = BgmPlayStatus.None;
				this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo] = new AppBgmManager.CueSheetInfo();
				return;
			}
		}

		// The list is non-empty here, because an empty list returns above.
		AppCueSheet cueSheet = AddCueSheet(this.jukeboxPlayList[m_currentjukeboxPlayNumber]);
		if (cueSheet != null) {
			this.bgmPlayStatus = BgmPlayStatus.Favorite;

			AppBgmManager.CueSheetInfo _cueSheetInfo = new AppBgmManager.CueSheetInfo();
			_cueSheetInfo.cueName = GetNomalCueName(this.jukeboxPlayList[m_currentjukeboxPlayNumber]);
			_cueSheetInfo.cueSheet = cueSheet;
			_cueSheetInfo.cueSheet.setLoopFlg(false);
			_cueSheetInfo.cueSheet.setFadeOutTime(fadeOutTime);
			_cueSheetInfo.cueSheet.playBgm(_cueSheetInfo.cueName, favoriteRePlayAction);

			this.addCueSheetInfo(_cueSheetInfo);
		}
	}
	//再生終了
	private void favoriteRePlayAction() {
		if (this.bgmPlayStatus == BgmPlayStatus.Favorite)
		{
			this.m_currentjukeboxPlayNumber++;

			if (this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet != null)
			{
				MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet.cueSheetName);
			}
			this.favoritePlayAction();
		}
	}

	//jukeBoxPlayList取得
	private void setJukeboxPlayList()
	{
		jukeboxPlayList = new List<int>();

		// Zero is the default for a missing key and ids of 0 or below are skipped, so the list
		// holds 0 to 3 ids in key order, duplicates included.
		int first = AppSaveDataManager.GetInt(SysOption.localKeyJukebox1, 0);
		int second = AppSaveDataManager.GetInt(SysOption.localKeyJukebox2, 0);
		int third = AppSaveDataManager.GetInt(SysOption.localKeyJukebox3, 0);

		if (first > 0)
		{
			jukeboxPlayList.Add(first);
		}
		if (second > 0)
		{
			jukeboxPlayList.Add(second);
		}
		if (third > 0)
		{
			jukeboxPlayList.Add(third);
		}
	}

	//jukeBoxの再出力Number
	public void ResetJukeboxPlayNumter()
	{
		this.m_currentjukeboxPlayNumber = 0;
	}
	/// <summary>
	/// Affects only the current slot's sheet; with nothing in that slot it does nothing.
	/// </summary>
	public void ChangeVolume(float volume_)
	{
		if (this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet != null)
		{
			this.m_cueSheetInfoArray[this.m_currentCueSheetInfoNo].cueSheet.changeVolume(volume_);
		}
	}

	//ロード
	public AppCueSheet AddCueSheet(int musicId_) {
		// Ids above 900 load the normal sheet as well as their own, matching GetDownloadPath, e.g.
		// 901 but not 900.
		if (musicId_ > 900)
		{
			addCueSheetNormal();
		}

		string cueSheetName = MonoSingleton<AppBgmManager>.Instance.GetCueSheetName(musicId_);
		string cueSheetPath = MonoSingleton<AppBgmManager>.Instance.GetCueSheetPath(musicId_);
		AppCueSheet cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(cueSheetName, false, cueSheetPath);

		return cueSheet;
	}
	private AppCueSheet addCueSheetNormal() {
		return MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(GetNormalCueSheetName(), false, GetNormalCueSheetNamePath());
	}
	public string GetNomalCueName(int musicId_)
	{
		// {0:0} prints the integer as is, so 42 gives "jukebox42_1"; GetRustlCueName differs only
		// in the _2 suffix.
		return string.Format("jukebox{0:0}_1", musicId_);
	}
	public string GetRustlCueName(int musicId_)
	{
		return string.Format("jukebox{0:0}_2", musicId_);
	}

	public List<string> GetDownloadPath(int musicId_) {
		List<string> pathList = new List<string>();
		// Ids above 900 take only their acb plus the basic BGM's acb and awb; other ids take their
		// own acb and awb.
		if (musicId_ > 900)
		{
			pathList.Add(SysSound.GetMusic(musicId_).cueSheetAcbDownloadPath);
			pathList.Add(SysSound.GetBasicBgm().cueSheetAcbDownloadPath);
			pathList.Add(SysSound.GetBasicBgm().cueSheetAwbDownloadPath);
		}
		else
		{
			pathList.Add(SysSound.GetMusic(musicId_).cueSheetAcbDownloadPath);
			//awb
			pathList.Add(SysSound.GetMusic(musicId_).cueSheetAwbDownloadPath);
		}
		return pathList;
	}

	//SE,BGMの読み込み場所
	public string GetNormalCueSheetName()
	{
		return "Sound003_001_001";
	}

	//SE,BGMの読み込み場所
	public string GetNormalCueSheetNamePath()
	{
		return "Sound003/Sound003_001_001";
	}

	//jukeBox
	public string GetCueSheetName(int musicId_)
	{
		return SysSound.GetMusic(musicId_).cueSheetName;
	}
	public string GetCueSheetPath(int musicId_)
	{
		return SysSound.GetMusic(musicId_).cueSheetPath;
	}
}
