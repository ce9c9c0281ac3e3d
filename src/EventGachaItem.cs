/*
 * Draws one prize cell of an event gacha box list. It combines master data (the prize and its
 * maximum count) with the user's per-prize record, both held on the AppSceneEventGacha scene. Init
 * picks the red, blue or yellow tables by box number, then itemSetting fills the icon, name and
 * remaining-count label and chooses the normal or completed look. The scene-wide
 * boxAllCompleteFlag overrides the per-prize result.
 */
using UnityEngine;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Others;
using Comm.Core.Api;
using PrideRia;

public class EventGachaItem : MonoBehaviour
{
    public UILabel 		labelItemNum	= null;		//số của item
    public UITexture 	imgItem			= null;		//img của item
    public UILabel 		labelName		= null;		//tên của item
    public UILabel 		labelNum		= null;		//số lượng của item sở hữu
    public WidgetColorContainer numBase = null;     //cái plate của số lượng
    public GameObject	mark			= null;		//mark get completed
    public UISprite		baseSprite		= null;		// cái base của item

    //init GachaItem
    public void Init(int eventId_, int selectBox_, int objId_)
    {
        // Only cases 1, 2 and 3 assign these; any other box number leaves both null.
        MEventKameponSheet.MEventKameponSheetObject masterObj = null;
        UEventKameponSheet.UEventKameponSheetObject userObj = null;
        int masterboxKameponId = 0;

        switch (selectBox_)
		{
			//red
			case 1:

				// objId_ is a position in the id list, not an id; the list turns it into the key
				// of the master dictionary.
				masterboxKameponId = AppScene<AppSceneEventGacha>.Instance.masterboxRedKameponIdList[objId_];

				masterObj = AppScene<AppSceneEventGacha>.Instance.masterboxRedKameponSheetDic[masterboxKameponId];

				// The user table is keyed by kamepon_id, not by the list id. A prize with no user
				// record leaves userObj null, which itemSetting shows as untouched.
				if (AppScene<AppSceneEventGacha>.Instance.userboxRedKameponSheetDic.ContainsKey(masterObj.kamepon_id))
				{
					userObj = AppScene<AppSceneEventGacha>.Instance.userboxRedKameponSheetDic[masterObj.kamepon_id];
				}
				break;

			//blue
			case 2:

				masterboxKameponId = AppScene<AppSceneEventGacha>.Instance.masterboxBlueKameponIdList[objId_];

				masterObj = AppScene<AppSceneEventGacha>.Instance.masterboxBlueKameponSheetDic[masterboxKameponId];

				if (AppScene<AppSceneEventGacha>.Instance.userboxBlueKameponSheetDic.ContainsKey(masterObj.kamepon_id))
				{
					userObj = AppScene<AppSceneEventGacha>.Instance.userboxBlueKameponSheetDic[masterObj.kamepon_id];
				}
				break;

			//yellow
			case 3:

				masterboxKameponId = AppScene<AppSceneEventGacha>.Instance.masterboxYellowKameponIdList[objId_];

				masterObj = AppScene<AppSceneEventGacha>.Instance.masterboxYellowKameponSheetDic[masterboxKameponId];

				if (AppScene<AppSceneEventGacha>.Instance.userboxYellowKameponSheetDic.ContainsKey(masterObj.kamepon_id))
				{
					userObj = AppScene<AppSceneEventGacha>.Instance.userboxYellowKameponSheetDic[masterObj.kamepon_id];
				}
				break;
        }

        itemSetting(masterObj, userObj);
    }

    //itemParamSetting
    private void itemSetting(MEventKameponSheet.MEventKameponSheetObject masterObj_, UEventKameponSheet.UEventKameponSheetObject userObj_)
    {
        // Only the first reward entry of the prize is shown.
        ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject rewardObj = masterObj_.reward.item_event_info[0];

        //item img
        imgItem.mainTexture = getItemTexture(rewardObj.type, rewardObj.option_id);

        //item số
        labelItemNum.text = string.Format(SysString.GetCommon(2613), rewardObj.num);

        //itemの種類によってタイトルを分ける
        if (rewardObj.type == 20)
        {
            //20ならカード
            labelName.text = SysString.GetCardNameFull_twoLine(rewardObj.option_id.Value);
        }
        else
        {
            //カード以外
            labelName.text = SysString.GetRewardItem(rewardObj.type, rewardObj.option_id, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine);
        }

        if (userObj_ != null) //所持してるやつか
        {
            // Remaining stock of this prize: max_count 5 and count 2 give 3, shown as "3/5". Zero
            // or below means it is drawn out.
            int itemNum = masterObj_.max_count - userObj_.count;     //最大アイテム数-ユーザーが持ってるから

            //getCompleted数
            if (itemNum <= 0)
            {
                numBase.ApplyColorIndex = 1;    //cái plate thành màu đỏ
                mark.SetActive(true);           //thêm mark complete
                baseSprite.spriteName = "Plate06_01";
            }
            else
            {
                // Each branch sets colour, mark and sprite, so a reused cell never keeps the other
                // state.
                numBase.ApplyColorIndex = 0;    //cái plate màu xanh
                mark.SetActive(false);
                baseSprite.spriteName = "Plate06";
            }

            labelNum.text = itemNum.ToString() + "/" + masterObj_.max_count.ToString();
        }
        else
        {
            numBase.ApplyColorIndex = 0;    //cái plate màu xanh
            mark.SetActive(false);
            baseSprite.spriteName = "Plate06";

            // With no user record nothing has been drawn, so the label reads max over max, e.g.
            // "5/5".
            labelNum.text = masterObj_.max_count.ToString() + "/" + masterObj_.max_count.ToString();
        }

        //全部取得してるかどうか
        if (AppScene<AppSceneEventGacha>.Instance.boxAllCompleteFlag)
        {
            numBase.ApplyColorIndex = 1;
            mark.SetActive(true);
            baseSprite.spriteName = "Plate06_01";

            // Keeps the text from the slash onward and puts "0" in front, so "3/5" becomes "0/5".
            // Both branches above always build a label with a slash.
            labelNum.text = "0" + labelNum.text.Remove(0, labelNum.text.IndexOf("/"));
        }
    }

    //add img
    private Texture getItemTexture(int itemType_, int? optionId_)
    {
        return AppResourceManager.Load<Texture>(SysPath.GetIcon(itemType_, optionId_), "EventGacha");
    }
}
