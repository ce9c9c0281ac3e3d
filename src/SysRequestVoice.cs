/*
 * Sends the given voice ids to the VoiceRead API in one request; responseDel receives the
 * resulting status code.
 */
using Comm;
using Comm.Core.Api.Voice.Read.Request;
using System;
using Api = Comm.Api;

/// <summary>
/// ボイスに必要なやり取り
/// </summary>
public static class SysRequestVoice
{
    /// <summary>
    /// 既読を通知する
    /// </summary>
    /// <param name="voiceIdList_">ボイスIDリスト</param>
    /// <param name="responseDel">レスポンス受信時の処理</param>
    public static void Read(int[] voiceIdList_, Action<Api.enStatusCode> responseDel)
    {
        var request = new Main();
        request.voice_id_list = voiceIdList_;

        SysRequest.Request(Api.enApiType.VoiceRead, responseDel, request);
    }
}
