/*
 * Opens the reward status dialog every time, but sets up its content only on the first call, so
 * later calls keep the first event id and attribute type.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MEvent;

public class UIDialogRewardStatus : UIDialog
{
    UIDialogRewardStatusMain        main;

    bool                    initialize;

    public void In(int event_id, Sys.AttrType? atty_type = null, GameObjectDelegate finishDel = null)
    {
        base.In(finishDel);

        if (initialize)
        {
            return;
        }
        initialize = true;

        if (main == null)
        {
            main                    = ui.GetComponent<UIDialogRewardStatusMain>();
        }
        main.Setup(event_id, atty_type, TagName);
    }
}
