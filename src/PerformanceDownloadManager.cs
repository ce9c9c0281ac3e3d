/*
 * Orders the download steps of a flow-playing scene on top of PerformanceDownloadFacade. All wraps
 * the whole run in AppLoading.On and Off and calls finish_ before turning loading off. BGM fetches
 * the master and reports the first BGM cue sheet name. all() starts the prefab path downloads,
 * then runs the card images, the master and the asset downloads in sequence.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// フロー再生を使用しているシーンでダウンロードをするクラス.
/// </summary>
public class PerformanceDownloadManager
{
	private PerformanceDownloadFacade m_download;
	private PerformanceData m_data;
	private string m_tagName;		// ダウンロードする際に登録するタグ名.

	/// <summary>
	/// コンストラクタ
	/// </summary>
	/// <param name="data_">必要になる情報をまとめたクラス.</param>
	/// <param name="tagName_">ダウンロードする際に登録するタグ名.</param>
	public PerformanceDownloadManager(PerformanceData data_, string tagName_)
	{
		this.m_tagName = tagName_;
		this.m_data = data_;
		this.m_download = new PerformanceDownloadFacade(this.m_data, m_tagName);
	}

	/// <summary>
	/// このシーンで使用する全てのアセットとパスを.
	/// </summary>
	/// <returns></returns>
	public IEnumerator All(Action finish_ = null)
	{
		AppLoading.On();
		IEnumerator downloads = this.all();
		while (downloads.MoveNext())
		{
			yield return downloads.Current;
		}
		// finish_ is optional here, unlike in BGM, where it is called without a null check.
		if (finish_ != null)
		{
			finish_();
		}
		AppLoading.Off();

		yield return true;
	}

	/// <summary>
	/// BGMをダウンロード.
	/// </summary>
	/// <param name="finish_">BGMをダウンロードした後に実行.</param>
	/// <returns></returns>
	public IEnumerator BGM(Action<string> finish_)
	{
		IEnumerator master = m_download.CreateMaster();
		while (master.MoveNext())
		{
			yield return master.Current;
		}

		PerformanceDownloadScriptableObject data = this.m_data.Asset.Asset;
		// When the master yields no asset data, the coroutine ends without calling finish_.
		if (data == null) { yield break;}

		string cueSheet = this.m_download.GetBGM(data);
		finish_(cueSheet);

		yield return true;
	}

	/// <summary>
	/// このシーンで読み込むアセットを全てをダウンロードをする.
	/// </summary>
	/// <returns></returns>
	private IEnumerator all()
	{
		// Prefab path downloads are started but not awaited; the card images and then the asset
		// downloads follow one after the other.
		this.m_download.GetPaths();

		IEnumerator loadSdChr = this.m_download.GetSdChr();	// スプライト
		IEnumerator downloads = this.downloadAssets();
		while (loadSdChr.MoveNext())
		{
			yield return loadSdChr.Current;
		}
		while (downloads.MoveNext())
		{
			yield return downloads.Current;
		}

		yield return true;
	}

	/// <summary>
	/// ダウンロード.
	/// </summary>
	/// <returns></returns>
	private IEnumerator downloadAssets()
	{
		// The master step comes first because GetAssetMaster reads m_data.Asset; it runs here even
		// if BGM already ran it.
		IEnumerator master = this.m_download.CreateMaster();
		while (master.MoveNext())
		{
			yield return master.Current;
		}

		IEnumerator load = this.m_download.GetAssetMaster(this.m_data);
		while (load.MoveNext())
		{
			yield return load.Current;
		}

		yield return true;
	}
}
