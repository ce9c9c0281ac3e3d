/// <summary>
/// Requests announcement data from the AnnounceDown API, one public method per kind of
/// announcement. Every method builds a fresh Announce Down request, sets exactly one flag field on
/// it to 1, and passes it to SysRequest.Request with a callback. That callback opens the top
/// network-error dialog for any status other than OK. It then forwards the same status to
/// responseDel, so callers are notified on success and failure alike and do not need to show their
/// own error dialog.
/// </summary>
public static class SysRequestAnnounce
{
    public static void Down(System.Action<Comm.Api.enStatusCode> responseDel)
    {
        // A new request object is made on each call, so flags set by earlier calls cannot carry
        // into this one; only the field set below is given a value here.
        var request = new Comm.Core.Api.Announce.Down.Request.Main();
        // This flag selects the kind of announcement; the other methods in this class differ from
        // this one only in which flag they set.
        request.title_flag = 1;

        SysRequest.Request(
               Comm.Api.enApiType.AnnounceDown,
               (statusCode_) => {
                   // Any status other than OK triggers the dialog before the caller is told the
                   // result.
                   if (statusCode_ != Comm.Api.enStatusCode.OK)
                   {
                       // The error dialog is opened here, so a caller handling the same status
                       // should not open a second one.
                       DialogNetworkError.OpenTop(statusCode_);
                   }
                   else
                   {
                   }
                   // Runs for every status, after the dialog when there was an error, so
                   // responseDel is the single completion signal.
                   responseDel(statusCode_);
               },
               request
           );
    }

    /*
         * 新人タスク通知（ダウンロード）
         */
    public static void RookieAnnounceDown(System.Action<Comm.Api.enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Announce.Down.Request.Main();
        // Same flow as Down, but sets task_rookie_flag instead of title_flag.
        request.task_rookie_flag = 1;

        SysRequest.Request(
               Comm.Api.enApiType.AnnounceDown,
               (statusCode_) => {
                   if (statusCode_ != Comm.Api.enStatusCode.OK)
                   {
                       DialogNetworkError.OpenTop(statusCode_);
                   }
                   else
                   {

                   }
                   // Called whether or not the request succeeded, like every other method here.
                   responseDel(statusCode_);
               },
               request
           );
    }

    /*
         * チャレンジ通知（ダウンロード）
         */
    public static void ChallengeAnnounceDown(System.Action<Comm.Api.enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Announce.Down.Request.Main();
        // Only task_flag is set; the callback below is identical to the one in Down.
        request.task_flag = 1;

        SysRequest.Request(
               Comm.Api.enApiType.AnnounceDown,
               (statusCode_) => {
                   if (statusCode_ != Comm.Api.enStatusCode.OK)
                   {
                       DialogNetworkError.OpenTop(statusCode_);
                   }
                   else
                   {

                   }
                   responseDel(statusCode_);
               },
               request
           );
    }

    /*
        * イベント終了通知（ダウンロード）
        */
    public static void EventFinishAnnounceDown(System.Action<Comm.Api.enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Announce.Down.Request.Main();
        // Only event_finish_flag is set on this request.
        request.event_finish_flag = 1;

        SysRequest.Request(
               Comm.Api.enApiType.AnnounceDown,
               (statusCode_) => {
                   if (statusCode_ != Comm.Api.enStatusCode.OK)
                   {
                       DialogNetworkError.OpenTop(statusCode_);
                   }
                   else
                   {

                   }
                   responseDel(statusCode_);
               },
               request
           );
    }

    /*
        * イベント報酬受取通知（ダウンロード）
        */
    public static void EventRewardReceiptAnnounceDown(System.Action<Comm.Api.enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Announce.Down.Request.Main();
        // Only event_reward_receipt_flag is set on this request.
        request.event_reward_receipt_flag = 1;

        SysRequest.Request(
               Comm.Api.enApiType.AnnounceDown,
               (statusCode_) => {
                   if (statusCode_ != Comm.Api.enStatusCode.OK)
                   {
                       DialogNetworkError.OpenTop(statusCode_);
                   }
                   else
                   {

                   }
                   responseDel(statusCode_);
               },
               request
           );
    }

    /*
         *交換所通知（決済完了）（ダウンロード）
         */
    public static void ChangeItemAnnounceDown(System.Action<Comm.Api.enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Announce.Down.Request.Main();
        // Only change_item_flag is set on this request.
        request.change_item_flag = 1;

        SysRequest.Request(
               Comm.Api.enApiType.AnnounceDown,
               (statusCode_) => {
                   if (statusCode_ != Comm.Api.enStatusCode.OK)
                   {
                       DialogNetworkError.OpenTop(statusCode_);
                   }
                   else
                   {

                   }
                   responseDel(statusCode_);
               },
               request
           );
    }

    /*
         * チュートリアル再確認通知（ダウンロード）
         */
    public static void ReviewTutorialnnounceDown(System.Action<Comm.Api.enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Announce.Down.Request.Main();
        // Only review_tutorial_flag is set on this request.
        request.review_tutorial_flag = 1;

        SysRequest.Request(
               Comm.Api.enApiType.AnnounceDown,
               (statusCode_) => {
                   if (statusCode_ != Comm.Api.enStatusCode.OK)
                   {
                       DialogNetworkError.OpenTop(statusCode_);
                   }
                   else
                   {

                   }
                   responseDel(statusCode_);
               },
               request
           );
    }

    /*
         * ストーリー開放通知（ダウンロード）
         */
    public static void StoryOpenAnnounceDown(System.Action<Comm.Api.enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Announce.Down.Request.Main();
        // Only story_open_flag is set on this request.
        request.story_open_flag = 1;

        SysRequest.Request(
               Comm.Api.enApiType.AnnounceDown,
               (statusCode_) => {
                   if (statusCode_ != Comm.Api.enStatusCode.OK)
                   {
                       DialogNetworkError.OpenTop(statusCode_);
                   }
                   else
                   {

                   }
                   responseDel(statusCode_);
               },
               request
           );
    }

    /*
         * ランクマイグレーション（ダウンロード）
         */
    public static void RankReplaceAnnounceDown(System.Action<Comm.Api.enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Announce.Down.Request.Main();
        // Only rank_replace_flag is set on this request.
        request.rank_replace_flag = 1;

        SysRequest.Request(
               Comm.Api.enApiType.AnnounceDown,
               (statusCode_) => {
                   if (statusCode_ != Comm.Api.enStatusCode.OK)
                   {
                       DialogNetworkError.OpenTop(statusCode_);
                   }
                   else
                   {

                   }
                   // As in the other methods, the status is reported after any error dialog has
                   // been opened.
                   responseDel(statusCode_);
               },
               request
           );
    }

}
