using System;

/// <summary>
/// ライブ系通信のリクエストクラス
/// </summary>
public class SysRequestMusic {
    /// <summary>
    /// ミュージック元の読んだ通信API
    /// </summary>
    /// <param name="musicIdList">ミュージックIDリスト</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Read(int[] musicIdList, Action<Comm.Api.enStatusCode> responseDel) {
#if UNITY_EDITOR
        for(int i = 0; i < musicIdList.Length; i++)
        {
            if(i == 0)
            {
                App.DebugPersistent("MusicIDListInstance : " + musicIdList[i]);
            }
            else
            {
                App.DebugPersistent("MusicIDListReadList : " + musicIdList[i]);
            }
        }
#endif
        // リクエスト情報生成
        Comm.Core.Api.Music.Read.Request.Main request = new Comm.Core.Api.Music.Read.Request.Main();
        request.music_id_list = musicIdList;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.MusicRead, responseDel, request);
    }
}
