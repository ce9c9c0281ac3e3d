using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;

/// <summary>
/// 報酬ダイアログ (DialogContS_Reward): the reward message dialog showing one reward item.
/// </summary>
public class UIDialogReward : UIDialogRewardMessage
{
    /// <summary>
    /// Shows the item's icon, name and count; the message text stays.
    /// </summary>
    public void Additional(int item_type, int num, int? option_id)
    {
        ItemEventInfoObject item = new ItemEventInfoObject { type = item_type, num = num, option_id = option_id };
        ui.GetComponent<UIDialogRewardItem>().Init(item, Text, TagName);
    }
}
