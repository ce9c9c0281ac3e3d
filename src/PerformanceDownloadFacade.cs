/*
 * Downloads the assets a performance scene needs, and tags every request with the tag name given
 * at construction. The facade fetches the master file and loads it into the shared
 * PerformanceData. It also starts the sound, card image and prefab path downloads, and hands the
 * rest to DownloadAssetMaster. That nested class downloads the place-list resources and waits on
 * its own DownloadRequest. It then builds one DownloadAssetBase subclass per flow asset type; each
 * loads its asset and queues the files it lists on a static DownloadRequest that all of them
 * share. Both waits go through DownloadRequest.Check, which drains finished requests across
 * frames.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// パフォーマンスのダウンロードをするクラス.
/// </summary>
public class PerformanceDownloadFacade
{
	/// <summary>
	/// Tag passed to every download this facade starts, including those of the DownloadAssetMaster
	/// it creates.
	/// </summary>
	private string m_tagName;
	/// <summary>
	/// Scene data whose master path is fetched here and whose Unit supplies the card and character
	/// IDs.
	/// </summary>
	private PerformanceData m_data;

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	/// <param name="data_">このシーンで使用されているデータ.(PerformanceDataクラス)</param>
	/// <param name="tagName_">ダウンロードの際に自動で登録されるタグ名.</param>
	public PerformanceDownloadFacade(PerformanceData data_, string tagName_)
	{
		this.m_tagName = tagName_;
		this.m_data = data_;
	}

	/// <summary>
	/// このシーンで使用されている情報.(親オブジェクトの情報)をまとめる.
	/// </summary>
	/// <returns></returns>
	public IEnumerator CreateMaster()
	{
		string assetPath = this.m_data.GetPathMaster();

		IEnumerator request = this.downloadWait(assetPath);
		// Steps the inner coroutine by hand and re-yields each value, so the caller's frame pacing
		// passes straight through.
		while (request.MoveNext())
		{
			yield return request.Current;
		}

		// LoadAsset runs only after the download wait loop ends, so callers that read m_data.Asset
		// after this coroutine see the loaded master.
		this.m_data.LoadAsset();

		yield return true;
	}

	/// <summary>
	/// BGMを取得.
	/// </summary>
	/// <param name="assetData_">このシーンで使用されている情報.(親オブジェクトの情報)</param>
	/// <returns></returns>
	public string GetBGM(PerformanceDownloadScriptableObject assetData_)
	{
		// A null asset or an empty bgmList both give an empty cue sheet name and start no
		// download.
		if (assetData_ == null) { return string.Empty; }

		int bgmLen = assetData_.bgmList.Length;
		if (bgmLen <= 0) { return string.Empty; }

		// Only the first BGM entry is used, and its download is started but not awaited; the cue
		// sheet name is returned at once.
		int idx = 0;

		this.downloadSound(
			assetData_.bgmList[idx].downloadPath,
			assetData_.bgmList[idx].streaming);

		return assetData_.bgmList[idx].cueSheetName;
	}

	/// <summary>
	/// カード画像を取得.
	/// </summary>
	/// <returns></returns>
	public IEnumerator GetSdChr()
	{
		int[] cardIds = this.m_data.Unit.GetCardIds();

		// Yields a frame whenever the index is a multiple of rest. For 25 cards that happens after
		// indices 0, 10 and 20, so one download runs in the first frame and up to 10 in each later
		// one.
		int rest = 10;
		int len = cardIds.Length;
		for (int a = 0; a < len; a++)
		{
			// The returned request is dropped, so this coroutine does not wait for the images to
			// finish.
			this.download(SysPath.GetSdChr(cardIds[a]));

			if (a%rest == 0)
			{
				yield return null;
			}
		}

		yield return true;
	}

	/// <summary>
	/// ファイルのパスを取得.
	/// </summary>
	public void GetPaths()
	{
		// Starts the PrefabPaths downloads through SysDownload with the facade's tag; nothing here
		// waits for them.
		this.getPaths(this.m_data.PrefabPaths);
	}

	/// <summary>
	/// ファイルのパスを取得.
	/// </summary>
	/// <param name="paths_">取得するファイルパスのリスト.</param>
	public void getPaths(string[] paths_)
	{
		SysDownload.Download(paths_, this.m_tagName);
	}

	/// <summary>
	/// コーデックやBGM以外の全てのファイルをダウンロードする.
	/// </summary>
	/// <returns></returns>
	public IEnumerator GetAssetMaster(PerformanceData data_)
	{
		// Asset lists come from data_, but the character IDs come from the facade's own
		// m_data.Unit.
		var assetMaster = new DownloadAssetMaster(data_, this.m_data.Unit.GetCharaIds(), this.m_tagName);

		IEnumerator download = assetMaster.GetResource();
		while (download.MoveNext())
		{
			yield return download.Current;
		}
	}

	/// <summary>
	/// ダウンロード.
	/// </summary>
	/// <param name="path_">ダウンロードするファイルパス</param>
	/// <param name="del_">ダウンロード後に実行するデリゲート.</param>
	/// <returns></returns>
	private AppResourceManager.Request download(string path_, Action<string> del_ = null)
	{
		// Callers in this class discard the returned request, so nothing waits on downloads
		// started this way.
		AppResourceManager.Request request = AppResourceManager.Download(path_, this.m_tagName, del_);
		return request;
	}

	/// <summary>
	/// ダウンロードが完了するまで待機.
	/// </summary>
	/// <param name="path_">ダウンロードするファイルパス</param>
	/// <param name="del_">ダウンロード後に実行するデリゲート.</param>
	/// <returns></returns>
	private IEnumerator downloadWait(string path_, Action<string> del_ = null)
	{
		AppResourceManager.Request request = AppResourceManager.Download(path_, this.m_tagName, del_);
		// Keeps yielding one frame at a time while the request is still pending or reports an
		// error. It ends only once the request stops waiting without an error.
		while (request.keepWaiting || request.IsError)
		{
			yield return null;
		}
	}

	/// <summary>
	/// 音声データをダウンロードする時に使用.
	/// </summary>
	/// <param name="path_">ダウンロードするファイルパス</param>
	/// <param name="streaming_">ダウンロード.</param>
	private void downloadSound(string path_, bool streaming_)
	{
		// The .acb file is always requested; the .awb is added only for streaming entries. The
		// path is used exactly as given, with no folder prefix, unlike
		// DownloadAssetSound.getSoundPath.
		this.download(path_ + ".acb");
		if (streaming_)
		{
			this.download(path_ + ".awb");
		}
	}

	/// <summary>
	/// AssetMasterファイルの情報からダウンロードをする.
	/// </summary>
	public class DownloadAssetMaster : DownloadBase
	{
		private PerformanceData m_data;
		/// <summary>
		/// Character IDs handed to AssetVoice to fill in its cue sheet names.
		/// </summary>
		private int[] m_charaIds;

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="data_">リザルトデータ</param>
		/// <param name="charaIds_">キャラクタID</param>
		/// <param name="tagName_">ダウンロード時に登録するタグ名.</param>
		public DownloadAssetMaster(PerformanceData data_, int[] charaIds_, string tagName_) 
				: base(tagName_)
		{
			this.m_data = data_;
			this.m_charaIds = charaIds_;
		}

		/// <summary>
		/// リザルトで使用しているアセットをダウンロードする.
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetResource()
		{
			// Both enumerators are created up front but run lazily. The place-list downloads
			// therefore finish their wait before any flow asset is touched.
			IEnumerator sheetPlace = this.downloadSheetPlace();
			IEnumerator fileFlux = this.downloadFileFlux();

			while (sheetPlace.MoveNext())
			{
				yield return sheetPlace.Current;
			}

			while (fileFlux.MoveNext())
			{
				yield return fileFlux.Current;
			}

			yield return true;
		}

		/// <summary>
		/// リザルトで使用するプレファブをダウンロードする
		/// </summary>
		/// <returns></returns>
		private IEnumerator downloadSheetPlace()
		{
			// Starts every resource in each place list and yields one frame after each list. The
			// requests go into this instance's m_request, which is what Check waits on below.
			PerformanceDownloadScriptableObject assetData = this.m_data.Asset.Asset;

			int len = assetData.placeList.Length;
			for (int i = 0; i < len; i++)
			{
				PerformanceDownloadTypeListScriptableData placeKind = assetData.placeList[i];
				int dataLen = placeKind.dataList.Length;
				for (int ii = 0; ii < dataLen; ii++)
				{
					this.m_request.Download(placeKind.dataList[ii].resourcePath, this.m_tagName);
				}
				yield return null;
			}

			// ロードが完了するまで待つ.
			IEnumerator fileLoad = this.m_request.Check(
				() => {}
			);
			while (fileLoad.MoveNext())
			{
				yield return fileLoad.Current;
			}

			yield return true;
		}

		/// <summary>
		/// リザルトで使用しているフロー情報を持つアセットをダウンロードする.
		/// </summary>
		/// <returns></returns>
		private IEnumerator downloadFileFlux()
		{
			// Keys are copied to a list and walked by index; each resource path goes to
			// getResourceFlux together with its type.
			Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> dataList = this.m_data.Asset.All;

			List<PerformanceDownloadType> keys = new List<PerformanceDownloadType>(dataList.Keys);
			int keyCnt = keys.Count;
			for (int i = 0; i < keyCnt; i++)
			{
				PerformanceDownloadType type = keys[i];
				List<PerformanceDownloadScriptableData> typeData = dataList[type];

				// アセットによってダウンロード後にキャラクタIDが必要なタイプのものはcharaIDsをわたす.
				int typeLen = typeData.Count;
				for (int ii = 0; ii < typeLen; ii++)
				{
					this.getResourceFlux(type, typeData[ii].resourcePath, this.m_charaIds);
					// Yields after each asset, so one flow asset is loaded and its listed files
					// queued per frame.
					yield return false;
				}
			}

			// ダウンロードが終わるまで待機.
			IEnumerator dataLoad = PerformanceDownloadFacade.DownloadAssetBase.Manage.Check(
				() => {}
			);
			// Waits on the static Manage queue, which holds the requests added by every
			// DownloadAssetBase instance, not on this instance's m_request.
			while (dataLoad.MoveNext())
			{
				yield return dataLoad.Current;
			}
		}

		/// <summary>
		/// フロー情報を持つアセットをダウンロードクラスに登録.
		/// </summary>
		/// <param name="type_">アセットのタイプ</param>
		/// <param name="path_">アセットのパス</param>
		/// <param name="charaIds_">キャラクタID</param>
		private void getResourceFlux(PerformanceDownloadType type_, string path_, int[] charaIds_)
		{
			DownloadAssetBase assets = null;

			// Maps the type to the class that knows that asset's layout; only AssetVoice also
			// needs the character IDs.
			if (type_ == PerformanceDownloadType.FluxMessageInfoFile)
			{
				assets = new AssetMessageInfo();
			}
			else if (type_ == PerformanceDownloadType.FluxEmoIconFile)
			{
				assets = new AssetEmoIcon();
			}
			else if (type_ == PerformanceDownloadType.FluxShowLabelInfoFile)
			{
				assets = new AssetShowLabel();
			}
			else if (type_ == PerformanceDownloadType.FluxSoundFile)
			{
				assets = new AssetSound();
			}
			else if (type_ == PerformanceDownloadType.FluxVoiceFile)
			{
				assets = new AssetVoice().Set(charaIds_);
			}
			else
			{
				// フロー情報では無いので、ここでreturnしています.
				return;
			}

			// Loads the asset right away by path, then queues the files it lists on the shared
			// Manage queue.
			assets.Download(path_, m_tagName);
		}
	}

	/// <summary>
	/// ダウンロードの基礎クラス.
	/// </summary>
	public class DownloadBase
	{
		protected string m_tagName;				// ダウンロード時に登録するタグ名.
		protected DownloadRequest m_request;	// ダウンロードを管理するクラス.

		public DownloadBase(string tagName_)
		{
			this.m_tagName = tagName_;
			// Each DownloadBase gets its own queue, separate from DownloadAssetBase.Manage.
			this.m_request = new DownloadRequest();
		}
	}

	/// <summary>
	/// ダウンロードのリクエストを管理するクラス.
	/// </summary>
	public class DownloadRequest
	{
		/// <summary>
		/// Requests still waiting to be checked; Check removes them as they finish and clears the
		/// list at the end.
		/// </summary>
		private List<AppResourceManager.Request> m_requestList;

		public DownloadRequest()
		{
			this.m_requestList = new List<AppResourceManager.Request>();
		}

		/// <summary>
		/// ダウンローするリクエストをリストに格納するとともにダウンロードする.
		/// </summary>
		/// <param name="path_">ダウンロードするファイルパス</param>
		/// <param name="tagName_">ダウンロード時に登録するタグ名.</param>
		public void Download(string path_, string tagName_)
		{
			this.m_requestList.Add(AppResourceManager.Download(path_, tagName_));
			return;
		}

		/// <summary>
		/// リクエストを追加.
		/// </summary>
		/// <param name="reqest_">追加したファイルのリクエスト.</param>
		public void Add(AppResourceManager.Request reqest_)
		{
			this.m_requestList.Add(reqest_);
		}

		/// <summary>
		/// リクエストを追加.
		/// </summary>
		/// <param name="reqests_">追加したファイルのリクエスト.</param>
		public void Add(AppResourceManager.Request[] reqests_)
		{
			// Null or empty arrays are ignored; otherwise each element is added in order, null
			// elements included.
			if (reqests_ == null) { return; }
			if (reqests_.Length < 1) { return; }

			int len = reqests_.Length;
			for (int a = 0; a < len; a++)
			{
				this.Add(reqests_[a]);
			}
		}

		/// <summary>
		/// リクエストに登録されている処理が完了しているか確認する.
		/// </summary>
		/// <param name="finish_"></param>
		/// <returns></returns>
		public IEnumerator Check(Action finish_)
		{
			// The coroutine yields a frame every 15 passes over the list; between those yields it
			// loops without yielding.
			int rest = 15;
			int cnt = 0;

			while(true)
			{
				int reqLen = this.m_requestList.Count;
				// A request is removed when it is null or done without an error. Only one is
				// removed per pass, and the loop breaks because Remove shifts the indices.
				// Requests that are pending or in error stay in the list.
				for (int a = 0; a < reqLen; a++)
				{
					AppResourceManager.Request req = this.m_requestList[a];
					if (req != null && (req.IsDone == false || req.IsError))
					{
						continue;
					}
					this.m_requestList.Remove(req);

					req = null;
					break;
				}

				// Ends once the list is empty. A list that starts empty ends on the first pass and
				// still calls finish_.
				if (this.m_requestList.Count < 1) { break; }

				cnt++;
				if (rest == cnt)
				{
					cnt = 0;
					yield return null;
				}
			}

			// finish_ is invoked with no null check, which is why the callers pass an empty
			// lambda.
			this.m_requestList.Clear();
			finish_();

			yield return null;
		}
	}


	/// <summary>
	/// アセットをダウンロードするクラス.
	/// </summary>
	public class AssetMessageInfo : DownloadAssetBase
	{
		public AssetMessageInfo() {}
		protected override void downloadAsset(string path_, string tagName_)
		{
			// Loads the info asset by path and queues every filePath in its dataList on the shared
			// Manage queue.
			FluxMessageInfoScriptableObject asset 
				= AppResourceManager.Load<FluxMessageInfoScriptableObject>(path_, tagName_);

			int len = asset.dataList.Length;
			for (int i = 0; i < len; i++)
			{
				this.download(asset.dataList[i].filePath, tagName_);
			}
		}
	}

	/// <summary>
	/// アセットをダウンロードするクラス.
	/// </summary>
	public class AssetEmoIcon : DownloadAssetBase
	{
		public AssetEmoIcon(){}
		protected override void downloadAsset(string path_, string tagName_)
		{
			// Same pattern as AssetMessageInfo, reading the emo icon asset's dataList.
			FluxEmoIconScriptableObject asset 
				= AppResourceManager.Load<FluxEmoIconScriptableObject>(path_, tagName_);

			int len = asset.dataList.Length;
			for (int i = 0; i < len; i++)
			{
				this.download(asset.dataList[i].filePath, tagName_);
			}
		}
	}

	/// <summary>
	/// アセットをダウンロードするクラス.
	/// </summary>
	public class AssetShowLabel : DownloadAssetBase
	{
		public AssetShowLabel(){}
		protected override void downloadAsset(string path_, string tagName_)
		{
			FluxShowLabelInfoScriptableObject asset 
				= AppResourceManager.Load<FluxShowLabelInfoScriptableObject>(path_, tagName_);

			// Here the paths come from labelList rather than dataList.
			int len = asset.labelList.Length;
			for (int i = 0; i < len; i++)
			{
				this.download(asset.labelList[i].filePath, tagName_);
			}
		}
	}

	/// <summary>
	/// アセットをダウンロードするクラス.
	/// </summary>
	public class AssetSound : DownloadAssetSound
	{
		public AssetSound(){}
		protected override void downloadAsset(string path_, string tagName_)
		{
			FluxSoundScriptableObject asset
				= AppResourceManager.Load<FluxSoundScriptableObject>(path_, tagName_);

			int len = asset.dataList.Length;
			for (int i = 0; i < len; i++)
			{
				// Each entry's cue sheet goes through downloadSound, which adds the Sound/ folder
				// and the file extensions.
				this.downloadSound(asset.dataList[i].cueSheet, asset.dataList[i].streaming, tagName_);
			}
		}
	}

	/// <summary>
	/// アセットをダウンロードするクラス.
	/// </summary>
	public class AssetVoice : DownloadAssetSound
	{
		private int[] m_charaIds;
		public AssetVoice(){}
		public AssetVoice Set(int[] charaIds)
		{
			// Returns this so construction and setup chain in one expression, as getResourceFlux
			// does.
			this.m_charaIds = charaIds;
			return this;
		}
		protected override void downloadAsset(string path_, string tagName_)
		{
			FluxVoiceScriptableObject asset 
				= AppResourceManager.Load<FluxVoiceScriptableObject>(path_, tagName_);

			int len = asset.dataList.Length;
			for (int i = 0; i < len; i++)
			{
				// charaNumber is 1-based and picks an ID from m_charaIds; the cue sheet is a
				// format string filled with that ID. Example: charaNumber 2, IDs {101, 205} and
				// cueSheet "vo_{0}" give vo_205, and then Sound/vo_205.acb.
				int idx = asset.dataList[i].charaNumber-1;
				this.downloadSound(
					string.Format(asset.dataList[i].cueSheet, this.m_charaIds[idx]),
					asset.dataList[i].streaming, tagName_
				);
			}
		}
	}

	/// <summary>
	/// フロー情報をもつアセットのクラス群の基礎クラス.
	/// </summary>
	public abstract class DownloadAssetBase
	{
		/// <summary>
		/// Static, so every subclass instance adds to the same queue and Manage.Check waits for all
		/// of their files together.
		/// </summary>
		static private DownloadRequest m_manage = new DownloadRequest();
		static public DownloadRequest Manage
		{
			get { return PerformanceDownloadFacade.DownloadAssetBase.m_manage; }
		}

		protected abstract void downloadAsset(string path_, string tagName_);

		protected void download(string path_, string tagName_)
		{
			DownloadAssetBase.m_manage.Add(AppResourceManager.Download(path_, tagName_));
		}

		/// <summary>
		/// Public entry point; each subclass decides in downloadAsset what to load and what to
		/// queue.
		/// </summary>
		public void Download(string path_, string tagName_)
		{
			downloadAsset(path_, tagName_);
		}
	}

	/// <summary>
	/// 音声ファイルアセットをダウンロードする基礎クラス.
	/// </summary>
	public abstract class DownloadAssetSound : DownloadAssetBase
	{
		protected DownloadAssetSound()
		{}

		/// <summary>
		/// アセットをダウンロードするクラスで読み込んだパスから音声データをダウンロードをする.
		/// </summary>
		/// <param name="path_"></param>
		/// <param name="streaming_"></param>
		/// <returns></returns>
		protected void downloadSound(string path_, bool streaming_, string tagName_)
		{
			this.download(this.getSoundPath(path_), tagName_);
			if (streaming_)
			{
				this.download(this.getSoundPath(path_, true), tagName_);
			}
		}

		/// <summary>
		/// ロードした情報から音声ファイルのパスを取得する.
		/// </summary>
		/// <param name="sheetName_">ロードしたファイル名.</param>
		/// <param name="streaming_">音声パス._streaming分区別する為.</param>
		/// <returns></returns>
		private string getSoundPath(string sheetName_, bool streaming_ = false)
		{
			// Example: sheet "se_a" gives Sound/se_a.acb, or Sound/se_a.awb when streaming_ is
			// true.
			string path = "Sound/" + sheetName_ + (streaming_ ? ".awb" : ".acb");
			return path;
		}
	}
}
