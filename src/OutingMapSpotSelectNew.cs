/*
 * OutingMapSpotSelectBase defines the spot panel contract: Init once with a prefab path, then
 * SetSpotData whenever the shown spot changes, which stores the data in CurrentSpotData for the
 * button handlers to read. OutingMapSpotSelectOnFree shows its open or closed part based on IsOpen
 * and has a single act button. Its act handler first retires an act running at a different spot,
 * then moves to the digest screen for the current spot.
 */
using System;
using Comm.Api;
using UnityEngine;

/// <summary>
/// おでかけ先のスポット機能
/// スポット選択
/// </summary>
[Serializable]
public abstract class OutingMapSpotSelectBase : MonoBehaviour
{
	/// <summary>
	/// おでかけ先のデータ
	/// </summary>
	protected OutingMapSpotData CurrentSpotData { get; set; }

	/// <summary>
	/// 初期化処理
	/// </summary>
	/// <param name="outingSpotPrefabPath"></param>
	public abstract void Init(string outingSpotPrefabPath);

	/// <summary>
	/// スポットのデータを取得し、データをもとに表示内容を変更する
	/// </summary>
	/// <param name="outingMapSpotData"></param>
	public abstract void SetSpotData(OutingMapSpotData outingMapSpotData);

	/// <summary>
	/// アクティブ化する
	/// </summary>
	/// <param name="isActive"></param>
	public void SetActive(bool isActive)
	{
		this.gameObject.SetActive(isActive);
	}
}
/// <summary>
/// おでかけ先のスポット機能
/// スポット選択オン
/// </summary>
[Serializable]
public class OutingMapSpotSelectOnFree : OutingMapSpotSelectBase
{
	#region serialize

	[Header("解放済おでかけ先表示物")]
	[SerializeField]
	private OnOpen m_ctrlOnOpen = null;

	[Header("未解放おでかけ先表示物")]
	[SerializeField]
	private OnClose m_ctrlOnClose = null;

	#endregion serialize

	#region override and interface

	/// <summary>
	/// 初期化処理
	/// </summary>
	/// <param name="outingSpotPrefabPath"></param>
	public override void Init(string outingSpotPrefabPath)
	{
		this.m_ctrlOnOpen.Init(
			onBtnAct);
	}

	/// <summary>
	/// スポットのデータを取得し、データをもとに表示内容を変更する
	/// </summary>
	/// <param name="outingMapSpotData"></param>
	public override void SetSpotData(OutingMapSpotData outingMapSpotData)
	{
		const bool IS_ON = true;

		this.CurrentSpotData = outingMapSpotData;

		// オン／オフ
		this.m_ctrlOnOpen.SetActive(outingMapSpotData.IsOpen == IS_ON);
		this.m_ctrlOnClose.SetActive(!outingMapSpotData.IsOpen);
	}

	#endregion override and interface

	/// <summary>
	/// 行事ボタン押下
	/// </summary>
	private void onBtnAct()
	{
		OutingMapActData act = this.CurrentSpotData.OutingMapActData;

		// 別スポットで発生している行事はリタイアしてから遷移
		if (act.OccuredSpot.HasValue && act.OccuredSpot != this.CurrentSpotData.OutingSpot)
		{
			SysRequestOuting.Retire(
				act.ProgramId,
				act.OutingId,
				(int)act.OccuredSpot.Value,
				(enStatusCode statusCode) =>
				{
					// API成功判定
					if (statusCode != enStatusCode.OK)
					{
						// On failure, an error dialog opens and no transition happens.
						DialogNetworkError.OpenTop(statusCode);
						return;
					}

					// The act data is rebuilt from the scene's event data after the retire
					// request, instead of reusing the act read before it.
					OutingMapActData newAct = new OutingMapActData(AppScene<AppSceneOutingMap>.Instance.OutingMapEventData);
					AppScene<AppSceneOutingMap>.Instance.NextDigestTop(newAct.ProgramId, newAct.OutingId, (int)this.CurrentSpotData.OutingSpot);
				}
			);
		}
		else
		{
			AppScene<AppSceneOutingMap>.Instance.NextDigestTop(act.ProgramId, act.OutingId, (int)this.CurrentSpotData.OutingSpot);
		}
	}

	#region ネスト

	/// <summary>
	/// 開放時の表示物コントローラ
	/// </summary>
	[Serializable]
	private class OnOpen
	{
		[SerializeField]
		private GameObject m_ctrlOpen = null;
		[SerializeField]
		private CommonButton m_btnActPrep = null;

		public void Init(Action onBtnAct)
		{
			// The button state is ignored, so any press calls onBtnAct.
			this.m_btnActPrep.SetDelegate((CommonButton.State state) => { onBtnAct(); });
		}

		public void SetActive(bool isActive)
		{
			this.m_ctrlOpen.SetActive(isActive);
		}
	}

	/// <summary>
	/// クローズ時の表示物コントローラ
	/// </summary>
	[Serializable]
	private class OnClose
	{
		[SerializeField]
		private GameObject m_ctrlClose = null;

		public void SetActive(bool isActive)
		{
			this.m_ctrlClose.SetActive(isActive);
		}
	}

	#endregion ネスト
}
