/*
 * Downloads the resources a performance needs: one SD character resource per unit card, six fixed
 * SD character prefabs, three fixed prefabs and a per-theater asset that lists further resources.
 * Download requests the fixed files without waiting for them and waits only for the theater asset.
 * downloadScriptableObject then loads that asset, and downloadResource queues every listed
 * resource in a DownloadManager and waits. It then opens each listed sound, voice, message,
 * emote-icon and label list, queues the files they name, and waits again. Every request except the
 * asset load carries the tag given to the constructor.
 */
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.User.UCard;

public class PerformanceDownload
{
	public class DownloadManager
	{
		private List<AppResourceManager.Request> m_requestList;
		private bool isError;

		public bool IsError
        {
			get { return isError; }
        }

		public DownloadManager()
		{
			m_requestList = new List<AppResourceManager.Request>();
			isError = false;
		}

		public void Add(AppResourceManager.Request reqest_)
		{
			m_requestList.Add(reqest_);
		}

		public void Clear()
		{
			// Also clears the error flag, so one queue can be reused between download stages.
			isError = false;
			m_requestList.Clear();
		}

		/// <summary>
		/// Each pass of the outer loop removes at most one request, the first that is null or done
		/// without error. Requests still in progress are skipped. The first finished request that
		/// has an error sets IsError and ends the coroutine without calling finish_.
		/// </summary>
		public System.Collections.IEnumerator Start(System.Action finish_)
		{
			int rest = 15;
			int cnt = 0;

			while (true)
			{
				int reqLen = m_requestList.Count;
				for (int i = 0; i < reqLen; ++i)
				{
					AppResourceManager.Request req = m_requestList[i];
					if (req != null)
					{
						if (!req.IsDone)
						{
							continue;
						}
						else if (req.IsError)
						{
							isError = true;
							yield break;
						}
					}
					// A null entry is removed the same way as a finished one, and the break
					// restarts the scan because the list has changed.
					m_requestList.Remove(req);
					req = null;
					break;
				}
				// Once the queue is empty, finish_ runs. With three requests that are all done,
				// three passes remove them one by one and no null is yielded.
				if (m_requestList.Count < 1) { break; }

				cnt++;
				// Yields null once every 15 passes, so while nothing finishes the queue is scanned
				// up to 15 times between yields.
				if (rest == cnt)
				{
					cnt = 0;
					yield return null;
				}
			}
			finish_();
			yield return null;
		}
	}

	public class PerformanceUnitCardInfo
	{
		public long cardNum;
		public int cardId;
		public int charaId;
		public int variantId;

		public PerformanceUnitCardInfo(long cardNum_, int cardId_, int charaId_, int variantId_)
		{
			cardNum = cardNum_;
			cardId = cardId_;
			charaId = charaId_;
			variantId = variantId_;
		}
	}

	private Dictionary<int, PerformanceUnitCardInfo> unitInfo;
	private Dictionary<GameObject, List<GameObject>> m_itemList;
	private string m_tagName;

	public readonly string PathAll = "Prefab/3D/ShowMain/All/All.prefab";
	public readonly string PathMain = "Prefab/UI/ShowMain/ShowMain.prefab";
	public readonly string PathRenderTex = "Prefab/3D/ShowMain/RenderTex/UIRoot_RenderTex.prefab";
	/// <summary>
	/// {0:000} pads the theater ID to three digits, so 7 gives performance_007.asset.
	/// </summary>
	public readonly string PathAssetPerformance = "ScriptableObject/Performance/Master/performance_{0:000}.asset";

	//SDキャラ
	public string GetPathSdChr(int sdId_)
    {
		// {0:00} pads to two digits, so 3 gives SdChr03.prefab.
		return string.Format("Prefab/3D/ShowMain/SdChr/SdChr{0:00}.prefab", sdId_);

	}

	//ダウンロード対象本体
	private Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> m_downloadResource;

	//ダウンロード関連
	private DownloadManager m_downloadManager;
	public Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> DownloadResource { get { return m_downloadResource; } }
	

	//ユニット画像の情報
	private Dictionary<long, PerformanceUnitCardInfo> m_unitInfoList;
	public Dictionary<long, PerformanceUnitCardInfo> UnitInfoList { get { return m_unitInfoList; } }

	/// <param name="tagName_">ダウンロードとアンロードに利用します</param>
	public PerformanceDownload(string tagName_)
	{
		// The tag is attached to every download request that this object issues.
		m_tagName = tagName_;
		m_downloadManager = new DownloadManager();
	}
	
	/// <summary>
	/// プログラム（DL）に必要なunitNoとplaceNo
	/// データ系,画像系,音楽系とダウンロードしていく
	/// DLが終了したらDLしたオブジェクトを返す
	/// </summary>
	/// <param name="programId_"></param>
	/// <param name="theaterId_"></param>
	/// <param name="unitNoList_"></param>
	/// <returns></returns>
	public System.Collections.IEnumerator Download(int programId_, int theaterId_, long[] unitNoList_, System.Action<Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>>> finish_, System.Action error_)
	{

		// The loading indicator stays on until the end, or until the theater asset fails.
		AppLoading.On();

		//最初に管理をクリアしにいく
		m_downloadManager.Clear();

		//ユニット情報生成と立ち絵の追加
		m_unitInfoList = createUnitInfo(unitNoList_);
		int len = unitNoList_.Length;
		for (int i = 0; i < len; ++i)
		{
			// One SD character resource per unit card. These requests, and the fixed files below,
			// are not queued in m_downloadManager, so the coroutine does not wait for them.
			download(SysPath.GetSdChr(m_unitInfoList[unitNoList_[i]].cardId));
		}

		yield return null;

		//最初に必ず必要なファイル
		download(GetPathSdChr(1));
		download(GetPathSdChr(2));
		download(GetPathSdChr(3));
		download(GetPathSdChr(4));
		download(GetPathSdChr(5));
		download(GetPathSdChr(6));

		download(PathAll);
		download(PathMain);
		download(PathRenderTex);

		string resourcePath = string.Format(PathAssetPerformance, theaterId_);
		// Only the theater asset is waited for here, and the loop yields false until it is done.
		AppResourceManager.Request request = download(resourcePath);
		while (!request.IsDone)
		{
			yield return false;
		}

		if (request.IsError)
		{
			//エラー扱い
			AppLoading.Off();
			error_();
			// This path turns AppLoading off before returning.
			yield break;
		}

		// The nested coroutine is driven through MoveNext and each yielded value is passed on, so
		// the caller's scheduler steps through it.
		System.Collections.IEnumerator downloads = downloadScriptableObject(resourcePath, () =>
		{
			//ひとまず成功時はコールバック
			finish_(m_downloadResource);
		}, () => {
			//とりあえず失敗時はコールバック
			error_();
		});

		while (downloads.MoveNext()) yield return downloads.Current;

		// Also reached after the nested download has called error_, so the indicator is turned off
		// either way.
		AppLoading.Off();

		yield return true;
	}

	/// <summary>
	/// ScriptableObject内のファイル名を個別にダミーロードで起動させる
	/// ※ScriptableObjectのパス
	/// </summary>
	/// <param name="path_"></param>
	/// <returns></returns>
	private System.Collections.IEnumerator downloadScriptableObject(string path_ ,System.Action finish_, System.Action error_)
	{ 
		// Loads under the fixed tag Performance, not under m_tagName.
		PerformanceDownloadScriptableObject performanceList = AppResourceManager.Load<PerformanceDownloadScriptableObject>(path_, "Performance");
		if (performanceList != null)
        {
			System.Collections.IEnumerator sLoad = downloadResource(performanceList, finish_, error_);
			while (sLoad.MoveNext()) yield return sLoad.Current;
		}
		else
		{
			error_();
		}
		// If the asset fails to load, error_ is called.
		yield return false;
	}

	private System.Collections.IEnumerator downloadResource(PerformanceDownloadScriptableObject assetData_, System.Action finish_, System.Action error_)
    {
		int len = assetData_.placeList.Length;
		// Rebuilt on every call. Dictionary.Add throws if two places share a type.
		m_downloadResource = new Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>>();
		for (int i = 0; i < len; ++i)
		{
			int typeLen = assetData_.placeList[i].dataList.Length;
			m_downloadResource.Add(assetData_.placeList[i].type, new List<PerformanceDownloadScriptableData>());
			for (int j = 0; j < typeLen; ++j)
			{
				PerformanceDownloadType type = assetData_.placeList[i].type;
				m_downloadResource[assetData_.placeList[i].type].Add(assetData_.placeList[i].dataList[j]);
				AppResourceManager.Request request = AppResourceManager.Download(assetData_.placeList[i].dataList[j].resourcePath, m_tagName);
				m_downloadManager.Add(request);
			}
			// Yields once per place after its resources have been queued.
			yield return false;
		}

		yield return null;

		//ScriptableList系のダウンロードマネージャーだけでDLする
		System.Collections.IEnumerator fileLoad = m_downloadManager.Start(() => { });
		while (fileLoad.MoveNext()) yield return fileLoad.Current;
		if (m_downloadManager.IsError)
        {
			error_();
			yield break;
		}

		//ここからはファイル系のプレハブを参照しにいく
		m_downloadManager.Clear();
		// Second stage: each listed resource is opened as a list and the files it names are queued
		// in the cleared manager.
		List<PerformanceDownloadType> keys = new List<PerformanceDownloadType>(m_downloadResource.Keys);
		int keyCnt = keys.Count;
		for (int i = 0; i < keyCnt; ++i)
		{
			PerformanceDownloadType dType = keys[i];

			int typeLen = m_downloadResource[dType].Count;
			for (int ii = 0; ii < typeLen; ++ii)
			{
				// Types other than the five handled in fluxFilesDownLoad queue nothing.
				fluxFilesDownLoad(dType, m_downloadResource[dType][ii].resourcePath);
				yield return false;
			}
		}
		System.Collections.IEnumerator dataLoad = m_downloadManager.Start(() => { });
		while (dataLoad.MoveNext()) yield return dataLoad.Current;
		if (m_downloadManager.IsError)
		{
			error_();
			yield break;
		}

		// Runs only if both stages finish without an error.
		finish_();

		yield return true;
	}

	/// <summary>
	/// 音周りは実ファイルがifdefで管理されてない場合が存在するためちょっと特殊な感じ
	/// （ファイル自体のパスもここでしか管理してない）
	/// </summary>
	/// <param name="type_"></param>
	/// <param name="resourcePath_"></param>
	private void fluxFilesDownLoad(PerformanceDownloadType type_, string resourcePath_)
    {
		int len;
		if (type_ == PerformanceDownloadType.FluxSoundFile)
		{
			// These loads happen after the first stage has downloaded the same paths.
			FluxSoundScriptableObject sound = AppResourceManager.Load<FluxSoundScriptableObject>(resourcePath_, m_tagName);
			len = sound.dataList.Length;
			for (int i = 0; i < len; ++i)
			{
				soundDownload(sound.dataList[i].cueSheet, sound.dataList[i].streaming);
			}
		}
		else if (type_ == PerformanceDownloadType.FluxVoiceFile)
		{
			List<long> keyLists = new List<long>(m_unitInfoList.Keys);
			len = keyLists.Count;
			int[] charaIds = new int[len];
			for (int i = 0; i < len; ++i)
			{
				charaIds[i] = m_unitInfoList[keyLists[i]].charaId;
			}
			FluxVoiceScriptableObject voice = AppResourceManager.Load<FluxVoiceScriptableObject>(resourcePath_, m_tagName);
			len = voice.dataList.Length;
			for (int i = 0; i < len; ++i)
			{
				// charaNumber is 1-based into the unit order, which is the key enumeration order
				// of m_unitInfoList. For example, charaNumber 2 formats the second unit's chara ID
				// into the cue sheet name.
				int num = voice.dataList[i].charaNumber - 1;
				soundDownload(string.Format(voice.dataList[i].cueSheet, charaIds[num]), voice.dataList[i].streaming);
			}
		}
		else if (type_ == PerformanceDownloadType.FluxMessageInfoFile)
		{
			FluxMessageInfoScriptableObject message = AppResourceManager.Load<FluxMessageInfoScriptableObject>(resourcePath_, m_tagName);
			len = message.dataList.Length;
			for (int i = 0; i < len; ++i)
			{
				m_downloadManager.Add(AppResourceManager.Download(message.dataList[i].filePath, m_tagName));
			}
		}
		else if (type_ == PerformanceDownloadType.FluxEmoIconFile)
		{
			FluxEmoIconScriptableObject icon = AppResourceManager.Load<FluxEmoIconScriptableObject>(resourcePath_, m_tagName);
			len = icon.dataList.Length;
			for (int i = 0; i < len; ++i)
			{
				m_downloadManager.Add(AppResourceManager.Download(icon.dataList[i].filePath, m_tagName));
			}
		}
		else if (type_ == PerformanceDownloadType.FluxShowLabelInfoFile)
        {
			FluxShowLabelInfoScriptableObject label = AppResourceManager.Load<FluxShowLabelInfoScriptableObject>(resourcePath_, m_tagName);
			len = label.labelList.Length;
			for (int i = 0; i < len; ++i)
			{
				m_downloadManager.Add(AppResourceManager.Download(label.labelList[i].filePath, m_tagName));
			}
		}
	}

	private void soundDownload(string path_, bool streaming_)
    {
		// Always queues the .acb file and adds the .awb file only when streaming is set. Sheet X
		// gives Sound/X.acb, plus Sound/X.awb when streaming.
		m_downloadManager.Add(AppResourceManager.Download(getSoundPath(path_, false), m_tagName));
		if (streaming_)
		{
			m_downloadManager.Add(AppResourceManager.Download(getSoundPath(path_, true), m_tagName));
		}
	}

	private string getSoundPath(string sheetName_, bool streaming_ = false)
    {
		string sufix = streaming_ ? ".awb" : ".acb";
		string path = "Sound/" + sheetName_ + sufix;
		return path;
    }

	//ユニット名管理
	private Dictionary<long, PerformanceUnitCardInfo> createUnitInfo(long[] unitNoList_)
	{
		Dictionary<long, PerformanceUnitCardInfo> infos = new Dictionary<long, PerformanceUnitCardInfo>();
		int len = unitNoList_.Length;
		for (int i = 0; i < len; ++i)
		{
			// Builds each entry from the user's card and its master card. Dictionary.Add throws on
			// a repeated unit number.
			UCardObject card = SysUser.GetCardObject(unitNoList_[i]);
			MCardObject master = SysMaster.GetCardObject(card.card_id);
			infos.Add(unitNoList_[i], new PerformanceUnitCardInfo(unitNoList_[i], card.card_id, master.chara_id, master.variation_no));
		}
		return infos;
	}

	//管理一括ダウンロード
	private AppResourceManager.Request download(string path_, System.Action<string> del_ = null)
    {
		AppResourceManager.Request request = AppResourceManager.Download(path_, m_tagName, del_);
		return request;
	}

	public string GetPrefabPath(string path)
    {
		// Appends .prefab unless the path already contains it anywhere, so Prefab/A becomes
		// Prefab/A.prefab.
		if (!path.Contains(".prefab"))
        {
			return path + ".prefab";
		}
		return path;
	}
}
