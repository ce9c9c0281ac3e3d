/*
 * Advances main and sub tutorial progress held on SysUser.Instance and reports it to the server
 * through TutorialProgress requests. Main progress is a single id that is written locally first.
 * Sub progress is a bitmask in scene_tutorial_id, where bit n marks screen type n as done. Some
 * steps complete on the client only and call the callback with OK at once, without sending a
 * request.
 */
using UnityEngine;
using Comm;
using Comm.Core;
using Comm.Core.Api.Tutorial.Progress.Request;
using Comm.Core.Api.Deck.Lesson;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.Deck.Performance;
using Comm.Core.Api.Deck.Favorite;
using Comm.Core.Api.Deck.Battle;
using System;
using Api = Comm.Api;

/// <summary>
/// チュートリアルのシステムから通可必須のやり取り
/// </summary>
public static class SysRequestTutorial
{
    /// <summary>
    /// メインチュートリアルの進行中IDを取得
    /// </summary>
    /// <returns> メインチュートリアルの進行中ID</returns>
	public static int GetMainTutorialID()
    {
        return SysUser.Instance.main_tutorial_id;
    }

    /// <summary>
    /// メインチュートリアルの進行IDを設定する
    /// </summary>
    /// <param name="main_tutorial_id">MainTutorialID</param>
    public static void SetMainTutorialID(int main_tutorial_id, Action<Api.enStatusCode> responseDel)
    {
        // The local id is set before the switch, so it holds the new value for client-only steps
        // and while the server request is pending.
        SysUser.Instance.main_tutorial_id = main_tutorial_id;
        var enumTutorialID = (TutorialMainDef.ID)main_tutorial_id;
        switch (enumTutorialID)
        {
            // クライアントのみで進めるチュートリアル
            case TutorialMainDef.ID.Story_Episode_2:
            case TutorialMainDef.ID.Story_Episode_3:
            case TutorialMainDef.ID.Scout_Navi:
            case TutorialMainDef.ID.Scout_Navi_Before:
            case TutorialMainDef.ID.Story_Episode_5:
            case TutorialMainDef.ID.Story_Episode_6:
            case TutorialMainDef.ID.Acting_Navi_Before:
            case TutorialMainDef.ID.LessonMain:
            case TutorialMainDef.ID.Acting_Navi_After:
            case TutorialMainDef.ID.ArbeitMain_Navi:
            case TutorialMainDef.ID.Mypage_Navi_1:
                {
                    // A null callback is allowed here; nothing is invoked.
                    if (responseDel != null)
                    {
                        responseDel(Api.enStatusCode.OK);
                    }
                }
                break;
            // 通信で進めるチュートリアル
            default:
                {
                    var request = new Main();
                    request.main_tutorial_id = main_tutorial_id;
                    // Sends only the main id and leaves scene_tutorial_id null, the opposite of
                    // SetSub, which sends only the scene bits.
                    request.scene_tutorial_id = null;
                    SysRequest.Request(Api.enApiType.TutorialProgress, responseDel, request);
                }
                break;
        }
    }

    /// <summary>
    /// Resends the stored main tutorial id without changing it, in the same shape as the default
    /// branch of SetMainTutorialID.
    /// </summary>
    public static void TitleRequest(Action<Api.enStatusCode> responseDel)
    {
        var request = new Main();
        request.main_tutorial_id = SysUser.Instance.main_tutorial_id;
        request.scene_tutorial_id = null;
        SysRequest.Request(Api.enApiType.TutorialProgress, responseDel, request);
    }

    /// <summary>
    /// チュートリアルの種別指定で実行するかどうかの判断する
    /// </summary>
    /// <param name="type">チュートリアルの種別</param>
    public static bool IsSub(TutorialSubDef.ScreenType type)
    {
        long tutorial_bit = SysUser.Instance.scene_tutorial_id;
        // The bit for the screen type; for example, type 3 gives 2^3 = 8. Math.Pow returns a
        // double, which is cast back to long.
        long check_bit = (long)Math.Pow(2, (int)type);
        // True means the bit is clear, so this screen's tutorial has not been marked done yet.
        return ((tutorial_bit & check_bit) == 0);
    }

    /// <summary>
    /// サブチュートリアルの進行IDを設定する
    /// </summary>
    /// <param name="type">チュートリアルの種別</param>
    public static void SetSub(TutorialSubDef.ScreenType type, Action<Api.enStatusCode> responseDel)
    {
        // クライアントのみで進めるチュートリアル
        switch (type)
        {
            // These two types are neither added to the bitmask nor sent; the callback gets OK
            // directly.
            case TutorialSubDef.ScreenType.Main_Tutorial_Acting_TOP:
            case TutorialSubDef.ScreenType.Main_Tutorial_MyPage:
                {
                    if (responseDel != null)
                    {
                        responseDel(Api.enStatusCode.OK);
                    }
                }
                break;
            // 通信で進めるチュートリアル
            default:
                {
                    // Unlike SetMainTutorialID, this method does not change the local
                    // scene_tutorial_id; only the request carries the new mask.
                    long tutorial_bit = SysUser.Instance.scene_tutorial_id;
                    long add_bit = (long)Math.Pow(2, (int)type);
                    
                    // The OR keeps bits that are already set, so screens completed earlier stay
                    // marked; setting a bit that is already set resends the same mask.
                    long new_bit = tutorial_bit | add_bit;
                    
                    var request = new Main();
                    request.main_tutorial_id = null;
                    request.scene_tutorial_id = new_bit;
                    SysRequest.Request(Api.enApiType.TutorialProgress, responseDel, request);
                }
                break;
        }
    }
}
