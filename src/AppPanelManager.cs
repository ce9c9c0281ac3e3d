using UnityEngine;
using static App;	// 自作UI系関係

/// <summary>
/// UIPanelのラッピング用基底クラス
/// </summary>
public class AppPanelManager : MonoSingleton<AppPanelManager>{
	/// <summary>
	/// UIルート
	/// </summary>
	[SerializeField]
	private UIRoot m_root;

	/// <summary>
	/// UIパネル
	/// </summary>
	[SerializeField]
	private UIPanel[] m_panels;

	/// <summary>
	/// UIルート取得
	/// </summary>
	/// <returns></returns>
	public static UIRoot GetRoot()
	{
		return Instance.m_root;
	}

	/// <summary>
	/// UIパネル取得
	/// </summary>
	/// <param name="ui">UIレイヤー</param>
	/// <returns></returns>
	public static UIPanel GetPanel(UI ui)
	{
		// Indexed by the UI enum value, so the panel array must follow the enum order. A value
		// past the end throws.
		return Instance.m_panels[(int)ui];
	}

	/// <summary>
	/// Backレイヤー以外を非アクティブにする
	/// </summary>
	public void SetBackOnlyActive()
	{
		// Panels are only switched off; nothing here reactivates them.
		int backLayer = AppUIManager.GetLayer(UI.Back);
		foreach(var panel in m_panels)
		{
			if(panel.gameObject.layer != backLayer)
				panel.gameObject.SetActive(false);
		}
	}
}
