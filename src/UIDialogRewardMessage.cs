/*
 * Exposes the reward item's texture, item label and message label. Each is read from the
 * UIDialogRewardItem component on the dialog's ui on every access. Setters ignore null, so
 * assigning null keeps the current texture or text.
 */
using UnityEngine;

public class UIDialogRewardMessage : UIDialog
{
    public UITexture Texture
    {
        get
        {
            return ui.GetComponent<UIDialogRewardItem>().textureItem;
        }
        set
        {
            if (value != null)
            {
                ui.GetComponent<UIDialogRewardItem>().textureItem = value;
            }
        }
    }

    public string ItemText
    {
        get
        {
            return ui.GetComponent<UIDialogRewardItem>().labelItem.text;
        }
        set
        {
            if (value != null)
            {
                ui.GetComponent<UIDialogRewardItem>().labelItem.text = value;
            }
        }
    }

    public string Text
    {
        get
        {
            return ui.GetComponent<UIDialogRewardItem>().label.text;
        }
        set
        {
            if (value != null)
            {
                ui.GetComponent<UIDialogRewardItem>().label.text = value;
            }
        }
    }

    public void Additional(int itemNum)
    {
    }
}
