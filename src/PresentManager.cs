/// <summary>
/// Wraps the three present-box requests (list, history and receive) in one pattern. On a non-OK
/// status it calls error_ with the status as an int and then opens the network error dialog; on OK
/// it calls success_. Callers' error handlers therefore never need to show a dialog themselves, and
/// success_ is never called after a failure.
/// </summary>
public class PresentManager : MonoSingleton<PresentManager>
{
    protected override void onAwake()
    {

    }

    /// <summary>
    /// そのままキャッシュに所持アイテム情報を取得.
    /// </summary>
    /// <param name="success_">成功時デリゲート.</param>
    /// <param name="error_">失敗時デリゲート.</param>
    public void ConnectBoxList( System.Action success_, System.Action<int> error_ ) {
        SysRequestBox.List((Comm.Api.enStatusCode statusCode_) => {
            if (statusCode_ != Comm.Api.enStatusCode.OK) {
                // error_ runs before the dialog opens, and the return skips success_.
                error_((int)statusCode_);
                DialogNetworkError.OpenTop(statusCode_); 
                return;
            }
            success_();
            return;
        });
    }

    public void ConnectBoxHistory(System.Action success_, System.Action<int> error_) {
        SysRequestBox.History((Comm.Api.enStatusCode statusCode_) => {
            if (statusCode_ != Comm.Api.enStatusCode.OK) {
                error_((int)statusCode_);
                DialogNetworkError.OpenTop(statusCode_);
                return;
            }
            success_();
            return;
        });
    }

    /// <summary>
    /// プレゼントボックス内にある所持アイテムを一つ、もしくはボックス位置指定で取得.
    /// </summary>
    /// <param name="success_">成功時に呼ぶデリゲート.</param>
    public void ConnectBoxGet(long[] boxNoList_, System.Action success_, System.Action<int> error_) {
        // boxNoList_ holds box numbers: PresentMain passes one for a single receive, or the list's
        // selection for receive-all.
        SysRequestBox.Get(boxNoList_, (Comm.Api.enStatusCode statusCode_) => {
            if (statusCode_ != Comm.Api.enStatusCode.OK) {
                error_((int)statusCode_);
                DialogNetworkError.OpenTop(statusCode_);
                return;
            }
            success_();
            return;
        });
    }
    protected override void onDestroy()
    {
    }
}
