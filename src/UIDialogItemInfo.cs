/*
 * Holds the references of an item information panel. Texture and BodyText pass straight through to
 * the icon texture and the body label. setItemNum writes a held-count caption and the count with a
 * unit suffix.
 */
using System;
using UnityEngine;

/// <summary>
/// プレゼント情報モーダルです
/// </summary>
public class UIDialogItemInfo : MonoBehaviour {


    public UITexture iconTexture;
    public UILabel bodyLabel;
    public UILabel nameLabel;
    public UILabel numLabel;

    public Texture Texture
    {
        get { return this.iconTexture.mainTexture; }

        set { this.iconTexture.mainTexture = value; }
    }

    public String BodyText
    {
        get { return this.bodyLabel.text; }

        set { this.bodyLabel.text = value; }
    }
    public enum SuffixType
    {
        Number,
        Sheet,
    }
    /// <summary>
    /// For example, 3 with Sheet shows the sheet-count caption and "3枚"; the default shows the item
    /// caption and "3個".
    /// </summary>
    public void setItemNum(int num_, SuffixType type = SuffixType.Number)
    {
        string n = "所持数";
        string e = "個";

        if ( type == SuffixType.Sheet ){ n = "所持枚数"; e = "枚"; }

        e = num_.ToString() + e;
        nameLabel.text = n;
        numLabel.text = e;
    }

}
