/*
 * Requests rookie task data from the TaskRookie API with no request body, passing the status
 * straight to responseDel.
 */
using UnityEngine;
using Comm.Api;

public class SysRequestChallengeRookie : MonoBehaviour
{
    /// <summary>
    /// 新人タスクリクエスト
    /// </summary>
    /// <param name="responseDel"></param>
    public static void InitRequest(System.Action<enStatusCode> responseDel)
    {
        SysRequest.Request(
               enApiType.TaskRookie,
               responseDel,
               null
           );
    }
}
