using UnityEngine;
using Comm.Core;
using Comm.Core.Api;
using Comm.Core.Api.GenericObjects;
using Comm.Core.Api.GenericObjects.Master.MEventPointReward;

/// <summary>
/// An event point reward from the master data, plus display flags that are set on the client side.
/// </summary>
public class MEventPointRewardObjectExtension : MEventPointRewardObject {
	/// <summary>
	/// 全て受け取ったフラグ
	/// </summary>
	public bool IsRewardEnd { get; private set; }
	/// <summary>
	/// スポット一覧を解放できるか
	/// </summary>
	private bool m_isSpotEnable;
	public bool IsSpotEnable { get { return m_isSpotEnable; } }
	/// <summary>
	/// ループ報酬ポイント
	/// </summary>
	private bool m_isLoopRewardPt;
	public bool IsloopReardPt { get { return m_isLoopRewardPt; } }
	/// <summary>
	/// イベントポイント報酬データを設定
	/// </summary>
	/// <param name="rewardObject">報酬データ</param>
	/// <param name="isEnd">全て受け取ったフラグ</param>
	public void Set(MEventPointRewardObject rewardObject, bool isEnd = false ) {
		this.event_id = rewardObject.event_id;
		this.spot_id  = rewardObject.spot_id;
		this.event_point_reward_id = rewardObject.event_point_reward_id;
		this.min_event_point = rewardObject.min_event_point;
		this.reward = rewardObject.reward;
		IsRewardEnd = isEnd;
	}
	/// <summary>
	/// 全て受け取ったかのフラグを設定
	/// </summary>
	/// <param name="isFrag">フラグ</param>
	public void SetEndFrag( bool isFrag = true) {
		IsRewardEnd = isFrag;
	}
	/// <summary>
	/// スポット一覧を解放できるかのフラグを設定
	/// </summary>
	/// <param name="isEnable">フラグ</param>
	public void SetSpotEnable(bool isEnable) {
		m_isSpotEnable = isEnable;
	}
	/// <summary>
	/// ループ報酬か設定
	/// </summary>
	/// <param name="isFrag">フラグ</param>
	public void SetLoopRewardPtFrag(bool isFrag = false) {
		m_isLoopRewardPt = isFrag;
	}
}
