/*
 * Builds the 3D stage for the scout screen. OnAwake moves the monitor to the back UI layer and
 * shows a bundled default banner, and ImgMonitorDownload later replaces that texture with a banner
 * fetched over the network. CreateSd chooses a layout from AppSceneScoutMain.IsSingle: either one
 * SdChr03 under linkSdChr03, or ten instances under the other anchors. It then toggles the anchor
 * groups so only the chosen layout is visible. Instances are created once and cached in the
 * m_sdChr fields, so later calls only switch visibility; loaded assets carry the m_tagName tag.
 */
using System;
using System.Collections;
using System.IO;
using Comm;
using Comm.Core.Api.Info.Config.Response;
using PrideRia;
using UnityEngine;

public class ScoutStage : MonoBehaviour
{
	public IEnumerator OnAwake()
	{
		this.ctrlMonitor.layer = AppUIManager.GetLayer(App.UI.Back);
		this.imgMonitor.mainTexture = AppResourceManager.Load<Texture>("Img/ScoutBnr01/ScoutBnr01_00_000.png", this.m_tagName);
		yield return true;
		yield break;
	}

	/// <summary>
	/// Each new instance is passed to coCreateSdChr, and that inner coroutine is stepped by hand
	/// with MoveNext, re-yielding every value. The outer caller therefore waits on it, and
	/// instances are set up strictly one after another.
	/// </summary>
	public IEnumerator CreateSd(Func<GameObject, IEnumerator> coCreateSdChr)
	{
		if (AppScene<AppSceneScoutMain>.Instance.IsSingle)
		{
			// Only this null check guards creation, so returning to the single layout reuses the
			// earlier instance.
			if (this.m_sdChr03 == null)
			{
				this.m_sdChr03 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr03.prefab", this.linkSdChr03, this.m_tagName);
				IEnumerator enumerator = coCreateSdChr(this.m_sdChr03);
				while (enumerator.MoveNext())
				{
					object obj = enumerator.Current;
					yield return obj;
				}
			}
			this.SetActiveLinkSdChrSingle(true);
			this.SetActiveLinkSdChrMultiple(false);
		}
		else
		{
			// m_sdChr01 stands for the whole multiple set: if it exists, none of the ten instances
			// is rebuilt.
			if (this.m_sdChr01 == null)
			{
				this.m_sdChr01 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr01.prefab", this.linkSdChr01, this.m_tagName);
				this.m_sdChr02 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr02.prefab", this.linkSdChr02, this.m_tagName);
				this.m_sdChr04 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr04.prefab", this.linkSdChr04, this.m_tagName);
				this.m_sdChr05 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr05.prefab", this.linkSdChr05, this.m_tagName);
				this.m_sdChr06 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr06.prefab", this.linkSdChr06, this.m_tagName);
				this.m_sdChr07 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr07.prefab", this.linkSdChr07, this.m_tagName);
				this.m_sdChr08 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr08.prefab", this.linkSdChr08, this.m_tagName);
				this.m_sdChr09 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr09.prefab", this.linkSdChr09, this.m_tagName);
				this.m_sdChr10 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr10.prefab", this.linkSdChr10, this.m_tagName);
				// linkSdChr11 reuses the SdChr10 prefab, and renaming the clone keeps its object
				// name distinct from the instance under linkSdChr10.
				this.m_sdChr11 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr10.prefab", this.linkSdChr11, this.m_tagName);
				this.m_sdChr11.name = "SdChr11";
				IEnumerator enumerator2 = coCreateSdChr(this.m_sdChr01);
				while (enumerator2.MoveNext())
				{
					object obj2 = enumerator2.Current;
					yield return obj2;
				}
				enumerator2 = coCreateSdChr(this.m_sdChr02);
				while (enumerator2.MoveNext())
				{
					object obj3 = enumerator2.Current;
					yield return obj3;
				}
				enumerator2 = coCreateSdChr(this.m_sdChr04);
				while (enumerator2.MoveNext())
				{
					object obj4 = enumerator2.Current;
					yield return obj4;
				}
				enumerator2 = coCreateSdChr(this.m_sdChr05);
				while (enumerator2.MoveNext())
				{
					object obj5 = enumerator2.Current;
					yield return obj5;
				}
				enumerator2 = coCreateSdChr(this.m_sdChr06);
				while (enumerator2.MoveNext())
				{
					object obj6 = enumerator2.Current;
					yield return obj6;
				}
				enumerator2 = coCreateSdChr(this.m_sdChr07);
				while (enumerator2.MoveNext())
				{
					object obj7 = enumerator2.Current;
					yield return obj7;
				}
				enumerator2 = coCreateSdChr(this.m_sdChr08);
				while (enumerator2.MoveNext())
				{
					object obj8 = enumerator2.Current;
					yield return obj8;
				}
				enumerator2 = coCreateSdChr(this.m_sdChr09);
				while (enumerator2.MoveNext())
				{
					object obj9 = enumerator2.Current;
					yield return obj9;
				}
				enumerator2 = coCreateSdChr(this.m_sdChr10);
				while (enumerator2.MoveNext())
				{
					object obj10 = enumerator2.Current;
					yield return obj10;
				}
				enumerator2 = coCreateSdChr(this.m_sdChr11);
				while (enumerator2.MoveNext())
				{
					object obj11 = enumerator2.Current;
					yield return obj11;
				}
			}
			this.SetActiveLinkSdChrSingle(false);
			this.SetActiveLinkSdChrMultiple(true);
		}
		yield return true;
		yield break;
	}

	/// <summary>
	/// Shows or hides both anchor groups together, whereas CreateSd enables exactly one of them.
	/// </summary>
	public void SetActiveLinkSdChr(bool enable)
	{
		this.SetActiveLinkSdChrSingle(enable);
		this.SetActiveLinkSdChrMultiple(enable);
	}

	private void SetActiveLinkSdChrSingle(bool enable)
	{
		this.linkSdChr03.SetActive(enable);
	}

	/// <summary>
	/// linkSdChr03 is the only single-layout anchor, so it is not toggled here.
	/// </summary>
	private void SetActiveLinkSdChrMultiple(bool enable)
	{
		this.linkSdChr01.SetActive(enable);
		this.linkSdChr02.SetActive(enable);
		this.linkSdChr04.SetActive(enable);
		this.linkSdChr05.SetActive(enable);
		this.linkSdChr06.SetActive(enable);
		this.linkSdChr07.SetActive(enable);
		this.linkSdChr08.SetActive(enable);
		this.linkSdChr09.SetActive(enable);
		this.linkSdChr10.SetActive(enable);
		this.linkSdChr11.SetActive(enable);
	}

	/// <summary>
	/// Shows the loading indicator and then, when the scout record has a detail banner path,
	/// downloads the banner to a local cache file and decodes it into imgMonitor. The indicator is
	/// hidden only after a texture is applied. An empty banner path, a download error, a missing or
	/// empty file, or an exception while reading ends the coroutine with the indicator still shown
	/// and the previous texture kept.
	/// </summary>
	public IEnumerator ImgMonitorDownload(int scoutId)
	{
		this.ctrlIndicator.SetActive(true);
		if (SysMaster.GetScoutObject(scoutId).banner_url_detail == string.Empty)
		{
			yield break;
		}
		// The URL is the server config's base_url_image followed by the relative banner path.
		// FileInfo is used only to take the last path segment as the cache file name, so a path
		// ending in "a.png" is cached as "scoutMonitor/a.png".
		string m_url = ApiCommManager.Instance.DataStoreReader.InfoConfig.body.base_url_image + SysMaster.GetScoutObject(scoutId).banner_url_detail;
		FileInfo m_urlImageInfo = new FileInfo(m_url);
		string m_path = "scoutMonitor/" + m_urlImageInfo.Name;
		AppFileInfoCache m_fileInfo = new AppFileInfoCache(m_path);
		// The request is given the cache file's full path as its destination and is polled every
		// frame until done.
		AppResourceManager.Request req = AppResourceManager.DownloadUrlNoUI(m_url, m_fileInfo.FullName, "Scout", null);
		while (!req.IsDone)
		{
			yield return null;
		}
		if (req.IsError)
		{
			yield break;
		}
		try
		{
			// Rebuilt after the download so that existence is checked again.
			m_fileInfo = new AppFileInfoCache(m_path);
			if (m_fileInfo.Exists)
			{
				using (Stream stream = m_fileInfo.OpenRead())
				{
					if (stream != null)
					{
						// The stream length is cast to int, and a zero-length file is skipped.
						int num = (int)stream.Length;
						if (num > 0)
						{
							byte[] array = new byte[num];
							stream.Read(array, 0, num);
							// LoadImage resizes the texture to the decoded image, so 512x256 is
							// only the starting size; mipmaps are off and the texture is created
							// as linear.
							Texture2D texture2D = new Texture2D(512, 256, TextureFormat.ARGB32, false, true);
							if (texture2D != null)
							{
								texture2D.mipMapBias = 0f;
								texture2D.filterMode = FilterMode.Bilinear;
								texture2D.wrapMode = TextureWrapMode.Clamp;
								texture2D.LoadImage(array, false);
								this.imgMonitor.mainTexture = texture2D;
								this.ctrlIndicator.SetActive(false);
							}
						}
					}
				}
			}
		}
		catch (IOException)
		{
		}
		catch (Exception)
		{
		}
		yield return null;
		yield break;
	}

	public SpriteTexture scoutMonitor;

	public GameObject ctrlMonitor;

	public GameObject ctrlCenter;

	public GameObject linkSdChr01;

	public GameObject linkSdChr02;

	public GameObject linkSdChr03;

	public GameObject linkSdChr04;

	public GameObject linkSdChr05;

	public GameObject linkSdChr06;

	public GameObject linkSdChr07;

	public GameObject linkSdChr08;

	public GameObject linkSdChr09;

	public GameObject linkSdChr10;

	public GameObject linkSdChr11;

	public GameObject ctrlPanel;

	public GameObject ctrlIndicator;

	public UITexture imgMonitor;

	private GameObject m_sdChr01;

	private GameObject m_sdChr02;

	private GameObject m_sdChr03;

	private GameObject m_sdChr04;

	private GameObject m_sdChr05;

	private GameObject m_sdChr06;

	private GameObject m_sdChr07;

	private GameObject m_sdChr08;

	private GameObject m_sdChr09;

	private GameObject m_sdChr10;

	private GameObject m_sdChr11;

	/// <summary>
	/// Tag under which the stage prefabs and the default banner are loaded.
	/// </summary>
	private string m_tagName = "ScoutMain";
}
