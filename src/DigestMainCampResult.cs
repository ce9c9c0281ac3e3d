using UnityEngine;

/// <summary>
/// 解放リザルト要素
/// </summary>
public class DigestMainCampResult : MonoBehaviour
{
	/// <summary>リザルト制御</summary>
	[SerializeField]
	private DigestMainCampResultCtrlResult m_ctrlResult;

	/// <summary>
	/// 初期化
	/// </summary>
	public void Init(DigestMainManager.CampResultType campResultType_, System.Action inFinishDel_)
	{
		m_ctrlResult.Init(campResultType_, inFinishDel_);
	}

	/// <summary>
	/// 表示開始
	/// </summary>
	public void In()
	{
		// The control only begins its effect once its In animation has finished.
		m_ctrlResult.In((go) =>
		{
			m_ctrlResult.InFinish();
		}, null);
	}

	/// <summary>
	/// 非表示開始
	/// </summary>
	public void Out(System.Action finishDel_)
	{
		// The finish delegate runs after the Out animation, not when Out is called.
		m_ctrlResult.Out((go) =>
		{
			finishDel_();
		}, null);
	}
}
