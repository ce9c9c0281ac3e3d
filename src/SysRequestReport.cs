using System;

/// <summary>
/// レポート系通信のリクエストクラス
/// </summary>
public static class SysRequestReport {
    /// <summary>
    /// クラッシュレポート送信API
    /// </summary>
    /// <param name="responseDel">返却先デリゲート.</param>
    /// <param name="text">クラッシュレポート内容.</param>
    public static void Crashreport(Action<Comm.Api.enStatusCode> responseDel, string text) {
        // リクエスト情報生成
        Comm.Core.Api.Report.Crashreport.Request.Main request = new Comm.Core.Api.Report.Crashreport.Request.Main();
        // The report text is sent as given. This call uses the request path without error support.
        request.report = text;

        // 通信リクエスト開始
        SysRequest.RequestNoErrorSupport(Comm.Api.enApiType.ReportCrashreport, responseDel, request);
    }


}
