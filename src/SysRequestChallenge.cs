/*
 * Claims challenge tasks by kind. Both public Receive overloads turn their task IDs into an int
 * array and call receive, which picks the daily, weekly or limited request builder from the
 * challenge type. Each builder puts the IDs into its own request type and calls SysRequest.Request
 * with the matching API type, passing responseDel through unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using Comm.Api;

/// <summary>
/// チャレンジリクエスト定義
/// </summary>
public class SysRequestChallenge : MonoBehaviour
{
    /// <summary>
    /// チャレンジリクエスト
    /// </summary>
    /// <param name="type"></param>
    /// <param name="taskId"></param>
    /// <param name="responseDel"></param>
    public static void Receive(AppSceneChallenge.ChallengeType type, List<int> taskId, System.Action<enStatusCode> responseDel)
    {
        // ToArray copies the list, so the request holds a snapshot of the IDs taken at this
        // moment.
        receive(type, taskId.ToArray(), responseDel);
    }
    public static void Receive(AppSceneChallenge.ChallengeType type, int taskId, System.Action<enStatusCode> responseDel)
    {
        // A single ID becomes a one-element array, so both overloads share receive.
        receive(type, new int[]{ taskId }, responseDel);
    }
    private static void receive(AppSceneChallenge.ChallengeType type, int[] taskIds, System.Action<enStatusCode> responseDel){
        // Example: ChallengeType.Weekly with IDs {4, 7} goes to taskWeeklyRequest and sends
        // task_weekly_id_list {4, 7} to TaskWeekly.
        switch (type)
        {
            case AppSceneChallenge.ChallengeType.Daily:
                taskDailyRequest(taskIds, responseDel);
                break;

            case AppSceneChallenge.ChallengeType.Weekly:
                taskWeeklyRequest(taskIds, responseDel);
                break;

            case AppSceneChallenge.ChallengeType.Limited:
                taskLimitedRequest(taskIds, responseDel);
                break;

            default:
                // Any other type returns without sending a request, and responseDel is not called
                // for it.
                return;
        }
    }

    /// <summary>
    /// デイリーチャレンジリクエスト
    /// </summary>
    /// <param name="task_daily_id_list"></param>
    /// <param name="responseDel"></param>
    private static void taskDailyRequest(int[] task_daily_id_list, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Task.Daily.Request.Main();
        // Each builder uses a different request class and field name, which is why the switch
        // dispatches to three separate builders.
        request.task_daily_id_list = task_daily_id_list;

        SysRequest.Request(
               enApiType.TaskDaily,
               responseDel,
               request
           );
    }

    /// <summary>
    /// ウィークリーチャレンジリクエスト
    /// </summary>
    /// <param name="task_weekly_id_list"></param>
    /// <param name="responseDel"></param>
    private static void taskWeeklyRequest(int[] task_weekly_id_list, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Task.Weekly.Request.Main();
        request.task_weekly_id_list = task_weekly_id_list;

        SysRequest.Request(
               enApiType.TaskWeekly,
               responseDel,
               request
           );
    }

    /// <summary>
    /// 期間限定チャレンジリクエスト
    /// </summary>
    /// <param name="task_limited_id_list"></param>
    /// <param name="responseDel"></param>
    private static void taskLimitedRequest(int[] task_limited_id_list, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Task.Limited.Request.Main();
        request.task_limited_id_list = task_limited_id_list;

        SysRequest.Request(
               enApiType.TaskLimited,
               responseDel,
               request
           );
    }

}
