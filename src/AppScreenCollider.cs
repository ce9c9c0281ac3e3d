using UnityEngine;
using static App;	// 自作UI系関係

/// <summary>
/// 画面全体のUI入力を無効化する
/// </summary>
public class AppScreenCollider : MonoSingleton<AppScreenCollider> { 

	private SmartPointerObject m_ui = null;

	public AppScreenCollider() {
	}

	/// <summary>
	/// UI生成
	/// </summary>
	/// <param name="tagName"></param>
	public void Create(string tagName) {
		GameObject go = AppUIManager.CreateInstance("Prefab/UI/Dialog/Collider.prefab",App.UI.System, tagName);
		m_ui = go.GetComponent<SmartPointerObject>();
		m_ui.Off(1);	// 死なないようデフォルトでOff
	}

	/// <summary>
	/// UI削除
	/// </summary>
	public void Delete() {
		m_ui.Off(1);
		m_ui = null;
	}

	/// <summary>
	/// 機能をオンにする
	/// </summary>
	public static void On() {
		// AppLoading and AppConnecting both call this from their own On, so this one instance
		// serves both overlays.
		Instance.m_ui.On();
	}

	/// <summary>
	/// 機能をオフにする
	/// </summary>
	/// <param name="count">回数</param>
	public static void Off(int count=1) {
		// The count lets the Clear methods of AppLoading and AppConnecting release the collider by
		// their overlay's Count in one call.
		Instance.m_ui.Off(count);
	}

	/// <summary>
	/// 機能のオンオフ判定
	/// </summary>
	public static bool IsOn {
		get { return Instance.m_ui.IsOn; }
	}
}
