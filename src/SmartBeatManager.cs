using SmartBeat;
using UnityEngine;

/// <summary>
/// SmartBeatManager.cs
/// 　スマートビートのメソッドとかをまとめる
/// スマートビート
/// </summary>
public class SmartBeatManager : MonoSingleton<SmartBeatManager>
{
	/// <summary>
	/// Start
	/// </summary>
	public void OnStart()
	{
		// The behaviour is added here rather than placed in a scene, so the SmartBeat component
		// exists only after OnStart has run.
		gameObject.AddComponent<SmartBeatBehaviour>();
		// Screenshots and log redirect start off; callers switch them on later through
		// UpdateScreenShot and UpdateLog.
		UpdateScreenShot(false);
		UpdateLog(false, string.Empty);
	}

	///////////////////////
	// Method
	//////////////////////
	/// <summary>
	/// シーン名をブレッドクラムに記録し、遷移が発生したタイミングでLogを送るので、Logを紐付ける時用
	/// </summary>
	public void SceneNameRegister(AppScreen.ScreenType sceneType_)
	{
		// The breadcrumb records the scene mapped from the screen type, so several screens that
		// share one scene leave the same text.
		AppSceneType.SceneType ast = AppScreen.GetScene(sceneType_);
		var msg = ast.ToString();
		SmartBeat.SmartBeat.leaveBreadcrumb(msg);
	}

	public void SetUserID()
	{
		// This uses public_id, not an internal id, so reports are tagged with the id the player
		// can see.
		var user_id = SysUser.Instance.public_id.ToString();
	  //内部的に制限があるようですが、ユーザーIDは100文字以内を推奨するとなってます
		SmartBeat.SmartBeat.setUserId(user_id);
	}

	public void UpdateScreenShot(bool flag_)
	{
		if (flag_)
		{
			// 有効化
			SmartBeat.SmartBeat.enableScreenshot();
		}
		else
		{
			// 無効化
			SmartBeat.SmartBeat.disableScreenshot();
		}
	}

	public void UpdateLog(bool flag_, string tag_ = "")
	{
		if (flag_)
		{
			// 有効化
			SmartBeat.SmartBeat.enableLogRedirect(tag_);
		}
		else
		{
			// 無効化
			SmartBeat.SmartBeat.disableLogRedirect();
		}
	}

	/// <summary>
	/// サーバー接続先を設定できなそうだから、せめて情報を飛ばそうと思いまして……
	/// </summary>
	public void TrackServerUrl()
	{
		var url_np = Comm.ApiCommManager.Instance.ServerUrl;
		var key = url_np.Substring(8, 3);
		trackEvent("サーバー接続先", key);
	}

	/// <summary>
	/// 全てのリソース(assetbundle)の通信先
	/// </summary>
	/// <param name="url_"></param>
	public void TrackSendRequest(string url_)
	{
		trackEvent("通信URL", url_);
	}

	/// <summary>
	/// 全てのボタンイベント
	/// </summary>
	/// <param name="obj_"></param>
	public void TrackOnClick(GameObject obj_)
	{
		// The key is built from the object's parent chain, so buttons with the same name under
		// different parents stay distinct.
		var key = obj_.GetAllParentName();
		trackEvent("OnClick", key);
	}

	/// <summary>
	/// プレハブ実体化時に呼び出されるメソッド
	/// </summary>
	/// <param name="path_"></param>
	public void TrackCreateInstance(string path_)
	{
		trackEvent("CreateInstance", path_);
	}

	/// <summary>
	/// トラック送信
	/// </summary>
	/// <param name="key_"></param>
	/// <param name="value_"></param>
	private void trackEvent(string key_, string value_)
	{
		// Every tracked event goes through here as extra data attached to the crash report.
		SmartBeat.SmartBeat.addExtraData(key_, value_);
	}
}
