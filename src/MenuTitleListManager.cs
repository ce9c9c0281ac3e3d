/*
 * Sends the title equip and title reward requests and reports success through callbacks; on a
 * non-OK status, each method opens the network error dialog and returns.
 */
using Comm.Api;
using Comm.Core.Api.GenericObjects.Others;
using Comm.Core.Api.Title;
using System;
using TitleReward = Comm.Core.Api.Title.Reward;

/// <summary>メニュー称号リストのリクエスト等をまとめるマネージャークラス.</summary>
public class MenuTitleListManager : MonoSingleton<MenuTitleListManager>
{
	/// <summary>
	/// Reads the stored response again on each access.
	/// </summary>
	public TitleReward.Response.Root TitleReward { get { return Comm.ApiCommManager.Instance.DataStoreReader.TitleReward; } }

	protected override void onAwake()
	{
    }

	public void ConnectTitleSet(int titleId_, int? titleId2_, System.Action success_, System.Action<int> error_)
	{
		SysRequestTitle.Equipment(titleId_, titleId2_,  (statusCode_) => {
			if (statusCode_ != enStatusCode.OK)
			{
				// サーバーエラー.
				DialogNetworkError.OpenTop(statusCode_);
				return;
			}

			success_();
		});
	}

	public void ConnectRewardGet(int titleId_, Action<ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[]> success_, Action<int> error_)
	{
		SysRequestTitle.Reward(titleId_, (statusCode_) => {
			if (statusCode_ != enStatusCode.OK)
			{
				// サーバーエラー.
				DialogNetworkError.OpenTop(statusCode_);
				return;
			}

			// 成功.
			success_(TitleReward.body.title_achievement.item_event_info);
		});
	}

	protected override void onDestroy()
	{
	}
}
