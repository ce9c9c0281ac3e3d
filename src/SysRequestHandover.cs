/*
 * Wraps the account transfer APIs. Check and Register send a public ID with a transfer code, two
 * methods call TransferChange, and the SNS methods call their own APIs with no request body. Every
 * method passes responseDel straight to SysRequest.Request, so any handling of the result happens
 * in the caller.
 */
using Comm.Api;

public static class SysRequestHandover
{
    /// <summary>
    /// 引き継ぎ実行APIリクエスト尻
    /// </summary>
    /// <param name="responseDel"></param>
    public static void Confirmation(System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Transfer.Change.Request.Main();
        // Confirmation sets task_rookie_flag to 1; Publication calls the same TransferChange API
        // with a request that never assigns this field.
        request.task_rookie_flag = 1;

        SysRequest.Request(
                enApiType.TransferChange,
                responseDel,
                request
            );
    }

    /// <summary>
    /// 新端末で引き継ぎ
    /// </summary>
    /// <param name="responseDel"></param>
    public static void Publication(System.Action<enStatusCode> responseDel)
    {
        // The request is created but no field is set on it, which is the only difference from
        // Confirmation.
        var request = new Comm.Core.Api.Transfer.Change.Request.Main();

        SysRequest.Request(
                enApiType.TransferChange,
                responseDel,
                request
            );
    }

    /// <summary>
    /// 引き継ぎ情報チェック
    /// </summary>
    /// <param name="public_id">ユーザーID</param>
    /// <param name="transfer_code">引き継ぎコード</param>
    /// <param name="responseDel">コールバック</param>
    public static void Check(uint public_id, string transfer_code, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Transfer.Check.Request.Main();
        request.public_id = public_id;
        // transfer_code is passed as given; it is not checked or changed here.
        request.transfer_code = transfer_code;

        SysRequest.Request(
                enApiType.TransferCheck,
                responseDel,
                request
            );
    }

    /// <summary>
    /// SNS引き継ぎ切り替え
    /// </summary>
    /// <param name="responseDel"></param>
    public static void SnsChange(System.Action<enStatusCode> responseDel)
    {
        // SnsChange, SnsCancel and SnsRegister pass null as the request body, so they send no
        // parameters from this class.
        SysRequest.Request(
               enApiType.TransferSnschange,
               responseDel,
               null
           );
    }

    /// <summary>
    /// SNS引き継ぎ解除
    /// </summary>
    /// <param name="responseDel"></param>
    public static void SnsCancel(System.Action<enStatusCode> responseDel)
    {
        SysRequest.Request(
               enApiType.TransferSnscancel,
               responseDel,
               null
           );
    }

    /// <summary>
    /// 引き継ぎ情報登録
    /// </summary>
    public static void Register(uint public_id, string transfer_code, System.Action<enStatusCode> responseDel)
    {
        var request = new Comm.Core.Api.Transfer.Register.Request.Main();
        request.public_id = public_id;
        // Register fills the same two fields as Check but sends them to TransferRegister.
        request.transfer_code = transfer_code;

        SysRequest.Request(
               enApiType.TransferRegister,
               responseDel,
               request
           );
    }

    /// <summary>
    /// SNS引き継ぎ情報登録
    /// </summary>
    public static void SnsRegister(System.Action<enStatusCode> responseDel)
    {
        SysRequest.Request(
               enApiType.TransferSnsregister,
               responseDel,
               null
           );
    }
}
