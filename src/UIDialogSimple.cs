/*
 * Exposes the text of the dialog's UIDialogText label as a property; assigning null is ignored and
 * keeps the previous text.
 */
using UnityEngine;

public class UIDialogSimple : UIDialog
{
	public string Text
    {
        get
        {
            return this.ui.GetComponent<UIDialogText>().label.text;
        }
        set
        {
            if(value != null)
            {
                this.ui.GetComponent<UIDialogText>().label.text = value;
            }
        }
    }
}
