/*
 * Builds store purchase requests for Android and iOS. The check calls send a product id, and the
 * verify calls send the platform's purchase data as strings. Each request goes through
 * SysRequest.Request with the caller's delegate.
 */
using System;

/// <summary>
/// 購入系通信のリクエストクラス
/// </summary>
public class SysRequestPurchase {
    /// <summary>
    /// 購入情報チェック通信API（Android用）
    /// </summary>
    /// <param name="productId">プロダクトID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Androidcheck(int productId, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Shop.Androidcheck.Request.Main request = new Comm.Core.Api.Shop.Androidcheck.Request.Main();
        // The product id is the only field the Android check sends.
        request.product_id = productId;
        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.ShopAndroidcheck, responseDel, request);
    }

    /// <summary>
    /// 購入情報チェック通信API（Android用）
    /// </summary>
    /// <param name="purchaseData">ベリファイデータ.</param>
    /// <param name="signature">署名.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Androidverify(string purchaseData, string signature,Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Shop.Androidverify.Request.Main request = new Comm.Core.Api.Shop.Androidverify.Request.Main();
        // purchaseData and signature are forwarded unchanged; nothing is parsed or checked on this
        // side.
        request.purchase_data = purchaseData;
        request.signature = signature;
        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.ShopAndroidverify, responseDel, request);
    }

    /// <summary>
    /// 購入情報チェック通信API（iOS用）
    /// </summary>
    /// <param name="productId">プロダクトID.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Ioscheck(int productId, Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Shop.Ioscheck.Request.Main request = new Comm.Core.Api.Shop.Ioscheck.Request.Main();
        // The iOS check fills the same product_id field as the Android check, but sends it under
        // its own API type.
        request.product_id = productId;
        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.ShopIoscheck, responseDel, request);
    }

    /// <summary>
    /// 購入情報チェック通信API（iOS用）
    /// </summary>
    /// <param name="receipt">レシート情報.</param>
    /// <param name="responseDel">返却先デリゲート.</param>
    public static void Iosverify(string receipt,Action<Comm.Api.enStatusCode> responseDel) {
        // リクエスト情報生成
        Comm.Core.Api.Shop.Iosverify.Request.Main request = new Comm.Core.Api.Shop.Iosverify.Request.Main();
        // The receipt string is sent as is, and it is the only field.
        request.receipt = receipt;
        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.ShopIosverify, responseDel, request);
    }
}
