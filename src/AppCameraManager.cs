using UnityEngine;
using static App;  // 自作UI系関係

/// <summary>
/// UICameraのラッピング用基底クラス
/// </summary>
public class AppCameraManager : MonoSingleton<AppCameraManager>{
	/// <summary>
	/// UIカメラ
	/// </summary>
	[SerializeField]
	private UICamera[] m_cameras;

	/// <summary>
	/// UIカメラ取得
	/// </summary>
	/// <param name="ui">UIレイヤー</param>
	/// <returns></returns>
	public static UICamera GetCamera(UI ui)
	{
		// The array is indexed by the UI enum value, so its inspector order must follow the enum.
		// A value past the end throws.
		return Instance.m_cameras[(int)ui];
	}

	/// <summary>
	/// Backレイヤー以外を非アクティブにする
	/// </summary>
	public void SetBackOnlyActive()
	{
		// Cameras on other layers are only deactivated here; nothing in this class turns them back
		// on.
		int backLayer = AppUIManager.GetLayer(UI.Back);
		foreach(var cam in m_cameras)
		{
			if(cam.gameObject.layer != backLayer)
				cam.gameObject.SetActive(false);
		}
	}
}
