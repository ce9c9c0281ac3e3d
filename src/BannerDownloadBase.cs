/*
 * Loads banner images from the server into a local cache file and handles banner taps.
 * BannerResorceDownload shows a blank placeholder, downloads from the image base URL, decodes the
 * saved file into a texture, and falls back to the placeholder on any error. TapBannerSceneNext
 * routes a tap by transition type to a scene change, an external URL, an information web view or a
 * parameterised scene. For the last, it parses screen_id, type and param from the URL and hands
 * them to AppSceneMypage.ParamSceneNext.
 */
using UnityEngine;
using System;
using System.Collections;
using Comm.Api;
using Comm.Core.Api.GenericObjects.Master;
using System.IO;
using Comm;

/// <summary>
/// バナー用表示
/// </summary>
public class BannerDownloadBase : MonoBehaviour
{
	// webViewに使うダイアログ
	private UIDialogWebView m_webViewDialog;

	/// <summary>
	/// バナーの遷移先
	/// </summary>
	public enum TransitionType {
		NextScene = 1, // シーン遷移
		OpenURL = 2, // URL遷移
		InfoView = 3, // 内部情報表示
		ParamScene = 4 // パラメータへのシーン遷移
	}

	/// <summary>
	/// バナーリソースのダウンロード
	/// </summary>
	/// <returns>The resorce download.</returns>
	/// <param name="imgBnr_">Image bnr.</param>
	/// <param name="indicator_">Indicator.</param>
	/// <param name="pathName_">Path name.</param>
	/// <param name="blankImgPath_">Blank image path.</param>
	/// <param name="bannerUrl_">Banner URL.</param>
	/// <param name="tagName_">Tag name.</param>
	public IEnumerator BannerResorceDownload(UITexture imgBnr_, GameObject indicator_, string pathName_, string blankImgPath_, string bannerUrl_, string tagName_)
	{
		// The placeholder is shown at once so the slot is not empty during the download. The
		// indicator is hidden only after a successful decode.
		imgBnr_.mainTexture = AppResourceManager.Load<Texture>(blankImgPath_, tagName_);

		// bannerUrl_ is a path appended to the base image URL from the info config. The result is
		// saved locally as banner/<pathName_>.png.
		bannerUrl_ = ApiCommManager.Instance.DataStoreReader.InfoConfig.body.base_url_image + bannerUrl_;
		string path = "banner/" + pathName_ + ".png";

		AppFileInfoCache fileInfo = new AppFileInfoCache(path);

		AppResourceManager.Request request = AppResourceManager.DownloadUrlNoUI(bannerUrl_, fileInfo.FullName, tagName_);
		//ダウンロード終了まで待つ
		while (!request.IsDone)
		{
			yield return null;
		}

		// A failed download sets the placeholder again and ends the coroutine without touching the
		// indicator.
		if (request.IsError)
		{
			imgBnr_.mainTexture = AppResourceManager.Load<Texture>(blankImgPath_, tagName_);
			yield break;
		}

		try
		{
			fileInfo = new AppFileInfoCache(path);
			if (fileInfo.Exists)
			{
				using (FileStream stream = fileInfo.OpenRead())
				{
					if (stream != null)
					{
						int length = (int)stream.Length;

						if (length > 0)
						{
							byte[] bytes = new byte[length];

							stream.Read(bytes, 0, length);

							// 512 by 228 is only a starting size, because LoadImage resizes the
							// texture to match the decoded PNG or JPEG data.
							Texture2D texture = new Texture2D(512, 228, TextureFormat.ARGB32, false, true);
							if (texture != null)
							{
								texture.mipMapBias = 0.0f;
								texture.filterMode = FilterMode.Bilinear;
								texture.wrapMode = TextureWrapMode.Clamp;
								texture.LoadImage(bytes);

								imgBnr_.mainTexture = texture;
								indicator_.SetActive(false);
							}
						}
					}
				}
			}
		}
		catch (IOException)
		{
			// IO errors and any other exception both fall back to the placeholder.
			imgBnr_.mainTexture = AppResourceManager.Load<Texture>(blankImgPath_, tagName_);
		}
		catch (Exception)
		{
			imgBnr_.mainTexture = AppResourceManager.Load<Texture>(blankImgPath_, tagName_);
		}

		yield return null;
	}


	/// <summary>
	/// 各シーンのバナー遷移
	/// </summary>
	/// <param name="transitionType_">遷移タイプ</param>
	/// <param name="transitionLink_">シーンナンバー</param>
	/// <param name="url_">URL</param>
	/// <param name="sceneNextDelegate_">シーン遷移デリケート</param>
	/// <param name="subBannerEventId_">イベントIDの取得に必要(安定の0を無視できるタイミングでは無視して問題ない)</param>
	public void TapBannerSceneNext(int transitionType_, long? transitionLink_, string url_, Action<Action> sceneNextDelegate_ = null, int subBannerEventId_ = 0, Action infoViewAction_ = null, string tagName_ = "")
	{
		// Transition types not listed here are ignored.
		switch (transitionType_) {
			case (int)TransitionType.NextScene:
				// A null link does nothing. Link 41990 opens the event page with subBannerEventId_
				// instead of being resolved as a screen id.
				if (transitionLink_ != null) {
					sceneNextDelegate_(delegate() {
						if (transitionLink_ == 41990) {
							AppSceneEventPage.SceneNext(subBannerEventId_);
						} else {
							AppSceneManager.Next(AppScreen.GetScreen ((UInt64) transitionLink_));
						}
					});
				}
				break;
			case (int)TransitionType.OpenURL:
				Application.OpenURL(url_);
				break;
			case (int)TransitionType.InfoView:
				// マイページだけはMypageDialogManager側で開く
				infoViewDialogOpen(infoViewAction_, tagName_, url_, sceneNextDelegate_);

				break;
			case (int)TransitionType.ParamScene:
				parameterSet(url_, sceneNextDelegate_);
				break;
		}
	}

	/// <summary>
	/// webView表示のためのダイアログを作成する
	/// </summary>
	/// <param name="action_"></param>
	/// <param name="tagName_"></param>
	/// <param name="url_"></param>
	private void infoViewDialogOpen (Action action_, string tagName_, string url_, Action<Action> sceneNextDelegate_)
	{
		// Banners on the my page open the information dialog through MypageDialogManager.
		// Elsewhere, one web view dialog is created per instance and reused on later taps.
		if (tagName_ == AppSceneMypage.TagName) {
			MonoSingleton<MypageDialogManager>.Instance.CreateInformationDialog (null, sceneNextDelegate_, url_);
		} else {
			if (m_webViewDialog == null) { //Sandboxから起動するが、Sandboxから抜ける時にやり直さないように
				m_webViewDialog = UIDialogManager.CreateWebView (delegate(){
					{
						if (action_ != null){
							action_();
						}
					};}, UIWindow.Type.SYSTEM, tagName_, url_);
			}
		}
		if(m_webViewDialog != null) {
			m_webViewDialog.In(null);
		}
	}

	/// <summary>
	/// URLから引数部分だけ取り出し
	/// </summary>
	/// <returns><c>true</c>, if transition search was ured, <c>false</c> otherwise.</returns>
	/// <param name="str_">URL</param>
	/// <param name="search_">検査パラメータ</param>
	public string TransitionSearch(string str_, string search_)
	{
		// For str_ "a?screen_id=12&type=scout&param=3", search "type" returns "scout" and search
		// "param" returns "3". A missing key returns the whole string unchanged.
		string search = search_ + "=";
		int index = str_.IndexOf(search);
		if (index > -1)	{
			index += search.Length;
			string s = str_.Substring(index, str_.Length - index);
			if (s.IndexOf('&') >= 1)
			{
				string[] strArray = s.Split('&') as string[];
				return strArray[0];
			}
			else
			{
				return s;
			}
		}
		else
		{
			return str_;
		}
	}

	/// <summary>
	/// パラメータシーン遷移時のところ
	/// </summary>
	/// <param name="url_">URL.</param>
	/// <param name="sceneNextDelegate_">シーン遷移Delegate.</param>
	private void parameterSet(string url_, Action<Action> sceneNextDelegate_ = null)
	{
		// Example: screen_id=300&type=member&param=2 passes screen 300, type "member" and param
		// "2" to ParamSceneNext. A missing param yields the whole URL, which is not null, so
		// ParamSceneNext still takes its param path.
		string screenIdStr = TransitionSearch(url_, "screen_id");
		string type = TransitionSearch(url_, "type");
		string param = TransitionSearch(url_, "param");
		try{
			// A non-numeric screen_id is caught and logged, and no transition happens.
			Int32 screenIdInt = Int32.Parse(screenIdStr);
			AppScene<AppSceneMypage>.Instance.ParamSceneNext((UInt64)screenIdInt, type, sceneNextDelegate_, param);
		}
		catch (Exception e) {
			App.LogFatal("screenIdが数値ではありません" + e.Message);
		}
	}
}
