/*
 * Sends recovery purchase requests for LP, SP and EXP, each built from a UseItemInfo's recover
 * type, id and count. The SP call also records the current SP and diamond counts on the recover
 * dialog manager before sending.
 */
using System;

public static class SysRequestRecover {

    public static void Lp(UIDialogRecoverManager.UseItemInfo m_item, Action<Comm.Api.enStatusCode> responseDel)
    {
        Comm.Core.Api.Shop.Lp.Request.Main request = new Comm.Core.Api.Shop.Lp.Request.Main();
        // The recover type is sent as its int value.
        request.consume_type = (int)m_item.recoverType;
        request.id = m_item.ID;
        request.count = m_item.count;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.ShopLp, responseDel, request);
        return;
    }

    public static void Sp(UIDialogRecoverManager.UseItemInfo m_item, Action<Comm.Api.enStatusCode> responseDel)
    {
        Comm.Core.Api.Shop.Sp.Request.Main request = new Comm.Core.Api.Shop.Sp.Request.Main();
        request.consume_type = (int)m_item.recoverType;
        request.id = m_item.ID;
        request.count = m_item.count;
        // These are stored before the request is issued, so they hold the SP and diamond values
        // from before this recovery.
        MonoSingleton<UIDialogRecoverManager>.Instance.TempSpValue = AppUser.Sp;
        MonoSingleton<UIDialogRecoverManager>.Instance.TempDiamondValue = SysUser.DiamondCount;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.ShopSp, responseDel, request);
        return;
    }


    public static void Exp(UIDialogRecoverManager.UseItemInfo m_item, Action<Comm.Api.enStatusCode> responseDel)
    {
        Comm.Core.Api.Shop.Exp.Request.Main request = new Comm.Core.Api.Shop.Exp.Request.Main();
        request.consume_type = (int)m_item.recoverType;
        // A null item id raises an assert, and the request is then still sent with id 0.
        if (m_item.ID == null)
        {
            App.Assert(" Expアイテムがnullの為、通信ができません");
            request.id = 0;
        }
        else
        {
            request.id = m_item.ID.Value;
        }
        request.count = m_item.count;

        // 通信リクエスト開始
        SysRequest.Request(Comm.Api.enApiType.ShopExp, responseDel, request);
        return;
    }
}
