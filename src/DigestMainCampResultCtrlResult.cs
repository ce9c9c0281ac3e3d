/*
 * Wraps the mode controller: Init forwards to it, and InFinish starts its OnStart coroutine on
 * this object. setTapDelegate turns on a collider whose click disables it again before running the
 * given action, so each enable admits one tap.
 */
using UnityEngine;

/// <summary>
/// 解放結果
/// </summary>
public class DigestMainCampResultCtrlResult : DigestMainAnimator
{
	/// <summary>../mode_Levelの制御</summary>
	[SerializeField]
	private DigestMainCampResultCtrlMode m_ctrlMode;

	/// <summary>タッチの有効オフ用</summary>
	[SerializeField]
	private BoxCollider m_collider;

	/// <summary>
	/// 初期化
	/// </summary>
	public void Init(DigestMainManager.CampResultType campResultType_, System.Action finishDel_)
	{
		m_ctrlMode.Init(campResultType_, finishDel_);
	}

	/// <summary>
	/// 表示開始処理終了
	/// </summary>
	public void InFinish()
	{
		StartCoroutine(m_ctrlMode.OnStart(setTapDelegate));
	}

	/// <summary>
	/// タップデリゲートセット
	/// </summary>
	private void setTapDelegate(System.Action action)
	{
		m_collider.enabled = true;
		UIEventListener.Get(m_collider.gameObject).onClick =
			(go_) =>
			{
				m_collider.enabled = false;
				if (action != null)
				{
					action();
				}
			};
	}
}
