/*
 * Shows the prizes from one draw in ten fixed result slots. startAllHideItem hides every slot,
 * then itemSetting is called for each prize index to show the matching slot and fill it from the
 * scene's ScoutKamepon response. The slot number and the response list index are the same value.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Others;
using Comm.Core.Api;

public class EventGachaResultDialog : MonoBehaviour
{
    /// <summary>
    /// One result slot. paramSetting reads entry itemNumber_ of the draw response, so the index
    /// must exist in that response.
    /// </summary>
    [System.Serializable]
    public class ResultItem
    {
        public GameObject ctrlItem          = null;
        public Animator newAnimation        = null;
        public UITexture imgItem            = null;
        public UILabel labelNum             = null;

        //resultItemSetting
        public void paramSetting(int itemNumber_)
        {
            //paramget
            ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject itemInfo = AppScene<AppSceneEventGacha>.Instance.ScoutKamepon.body.kamepon.item_event_info[itemNumber_];

            // Only a new_flag of exactly 1 counts as new; any other value hides the new badge.
            bool newFlag = itemInfo.new_flag == 1 ? true : false;

            //newFlagでオンオフ
            if (newFlag)
            {
                newAnimation.gameObject.SetActive(true);
            }
            else
            {
                newAnimation.gameObject.SetActive(false);
            }

            //paramを反映する
            Texture imgTexture  = AppResourceManager.Load<Texture>(SysPath.GetIcon(itemInfo.type, itemInfo.option_id), "EventGacha");   //img
            imgItem.mainTexture = imgTexture;

            // Uses the same count format string as the list cells in EventGachaItem.
            labelNum.text = string.Format(SysString.GetCommon(2613), itemInfo.num);     //ラベル数
        }
    }

    public ResultItem item01 = null;
    public ResultItem item02 = null;
    public ResultItem item03 = null;
    public ResultItem item04 = null;
    public ResultItem item05 = null;
    public ResultItem item06 = null;
    public ResultItem item07 = null;
    public ResultItem item08 = null;
    public ResultItem item09 = null;
    public ResultItem item10 = null;

    //全部hideに変える
    public void startAllHideItem()
    {
        // Hiding all slots first keeps slots from an earlier, larger draw from staying on screen,
        // e.g. after ten prizes and then a single draw.
        item01.ctrlItem.SetActive(false);
        item02.ctrlItem.SetActive(false);
        item03.ctrlItem.SetActive(false);
        item04.ctrlItem.SetActive(false);
        item05.ctrlItem.SetActive(false);
        item06.ctrlItem.SetActive(false);
        item07.ctrlItem.SetActive(false);
        item08.ctrlItem.SetActive(false);
        item09.ctrlItem.SetActive(false);
        item10.ctrlItem.SetActive(false);
    }

    //itemをshowして情報を反映する
    public void itemSetting(int itemNumber_, int playType_)
    {
        // The index both picks the slot and selects the response entry inside paramSetting.
        ResultItem resultItem = selectItemCheck(itemNumber_);

        //表示する
        resultItem.ctrlItem.SetActive(true);
        resultItem.paramSetting(itemNumber_);
    }

    //select check
    private ResultItem selectItemCheck(int itemNumber_)
    {
        ResultItem selectResultItem = null;

        // Index 0 to 9 maps to item01 to item10; any other value returns null.
        switch (itemNumber_)
        {
            case 0:
                selectResultItem = item01;
            break;

            case 1:
                selectResultItem = item02;
            break;

            case 2:
                selectResultItem = item03;
            break;

            case 3:
                selectResultItem = item04;
            break;

            case 4:
                selectResultItem = item05;
            break;

            case 5:
                selectResultItem = item06;
            break;

            case 6:
                selectResultItem = item07;
            break;

            case 7:
                selectResultItem = item08;
            break;

            case 8:
                selectResultItem = item09;
            break;

            case 9:
                selectResultItem = item10;
            break;
        }

        return selectResultItem;
    }
}
