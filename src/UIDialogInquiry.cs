/*
 * Runs the support inquiry dialog. The user picks one of five category buttons, which highlights
 * that button, stores its subject text and unlocks the send button. Pressing send opens a mailto
 * URL: the subject is the stored text, and the body is fixed text plus the player name, public id,
 * device model and OS. In fills the four fixed labels and lays out the table before opening.
 * Additional wires the handlers and starts the send button disabled and red; each call to it adds
 * another set of handlers.
 */
using System;
using UnityEngine;

public class UIDialogInquiry : UIDialog
{
    /// <summary>
    /// The currently highlighted category sprite; it stays null until the first pick.
    /// </summary>
    private UISprite _nowBtnSprite;
    private UISprite _nextBtnSprite;
    /// <summary>
    /// Stays false until a category is picked, and the send handler ignores clicks while it is
    /// false.
    /// </summary>
    private bool _mailFlag = false;
    private string _tagName;
    private string m_currentTitle;

    public UIDialogInquiry()
    {
    }

    public override void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        UIDialogSupportContact item = ui.GetComponent<UIDialogSupportContact>();
        item.lebalText_01.text = Sys.GetFixedString(item.lebalText_01);
        item.lebalText_02.text = Sys.GetFixedString(item.lebalText_02);
        item.lebalText_03.text = Sys.GetFixedString(item.lebalText_03);
        item.lebalText_04.text = Sys.GetFixedString(item.lebalText_04);
        // The table is enabled and repositioned after the label texts change, so the rows are laid
        // out for their new sizes.
        item.uiTable.enabled = true;
        item.uiTable.Reposition();

        // The wrapper forwards go to finishDel only when one was given, so base.In always receives
        // a non-null delegate.
        GameObjectDelegate finishDelegate = delegate (GameObject go)
        {
            if (finishDel != null) finishDel(go);
        };

        base.In(finishDelegate, updateDel);
    }

    public void Additional(string tagname)
    {
        _tagName = tagname;
        UIDialogSupportContact item = ui.GetComponent<UIDialogSupportContact>();

        // Each check button stores its own subject text and moves the highlight to its own sprite.
        AppClickSoundEventClick.Get(item.checkBtn01Col.gameObject).onClick += delegate (GameObject go)
        {
            m_currentTitle = SysString.GetSupport(FixedStringAppStringSupport.ID.Su_Co_Check01);
            mailButtonActive(item, item.checkBtn01Sprite);
        };

        AppClickSoundEventClick.Get(item.checkBtn02Col.gameObject).onClick += delegate (GameObject go)
        {
            m_currentTitle = SysString.GetSupport(FixedStringAppStringSupport.ID.Su_Co_Check02);
            mailButtonActive(item, item.checkBtn02Sprite);
        };

        AppClickSoundEventClick.Get(item.checkBtn03Col.gameObject).onClick += delegate (GameObject go)
        {
            m_currentTitle = SysString.GetSupport(FixedStringAppStringSupport.ID.Su_Co_Check03);
            mailButtonActive(item, item.checkBtn03Sprite);
        };

        AppClickSoundEventClick.Get(item.checkBtn04Col.gameObject).onClick += delegate (GameObject go)
        {
            m_currentTitle = SysString.GetSupport(FixedStringAppStringSupport.ID.Su_Co_Check04);
            mailButtonActive(item, item.checkBtn04Sprite);
        };

        AppClickSoundEventClick.Get(item.checkBtn05Col.gameObject).onClick += delegate (GameObject go)
        {
            m_currentTitle = SysString.GetSupport(FixedStringAppStringSupport.ID.Su_Co_Check05);
            mailButtonActive(item, item.checkBtn05Sprite);
        };

        // Sending is wired with UIEventListener rather than AppClickSoundEventClick and does
        // nothing before a category is picked.
        UIEventListener.Get(item.buttonCol.gameObject).onClick += delegate (GameObject go)
        {
            if (_mailFlag)
            {
                string mailAddress = "support@app-support.example";
                string mailTitle = m_currentTitle;

                // Percent-encoding keeps spaces and symbols in the subject from breaking the
                // mailto query string.
                mailTitle = System.Uri.EscapeDataString(mailTitle);


                //本文の改行はEscapeDataString()で%0A（LF）とするか、もしくは半角記号"^"により改行できます。
                string text1 = SysString.GetSupport(FixedStringAppStringSupport.ID.Su_Mail_Text01);
                string text2 = SysString.GetSupport(FixedStringAppStringSupport.ID.Su_Mail_Text02);

                string line2 = SysUser.Instance.player_name;
                uint line3 = SysUser.Instance.public_id;
                string line4 = SystemInfo.deviceModel; // UnityEngine.Device.SystemInfo も同様のプロパティを持ってる
                string line5 = SystemInfo.operatingSystem;
                // text2 is used as a format string that receives the name, public id, device model
                // and OS as its four arguments.
                string text3 = string.Format(text2, line2, line3, line4, line5);
                
                string text = text1 + text3;

                text = System.Uri.EscapeDataString(text);

                Application.OpenURL("mailto:" + mailAddress + "?subject=" + mailTitle + "&body=" + text);
            }
        };

        // These start red with the collider disabled; mailButtonActive turns them white and
        // enables the collider on the first pick.
        item.baseBtn.ApplyColorIndex = (int)UIColor.Type.Red;
        item.buttonLabel.ApplyColorIndex = (int)UIColor.Type.Red;
        item.buttonCol.enabled = false;
    }

    /// <summary>
    /// Replaces the last character of str_ with color_ as text. For example, "Check0" with 1
    /// becomes "Check1". A value of 10 or more appends more than one character.
    /// </summary>
    private string endStringRemove(string str_, int color_)
    {
        str_ = str_.Substring(0, str_.Length - 1);
        str_ = str_.Insert(str_.Length, color_.ToString());

        return str_;
    }

    /// <summary>
    /// The previous highlight is reset to suffix 0 before the new one gets suffix 1. Picking the
    /// same button twice therefore still ends with it highlighted.
    /// </summary>
    private void mailButtonActive(UIDialogSupportContact item, UISprite nextSprite_)
    {
        if (_nowBtnSprite != null)
            _nowBtnSprite.spriteName = endStringRemove(_nowBtnSprite.spriteName, 0);

        nextSprite_.spriteName = endStringRemove(nextSprite_.spriteName, 1);

        _nowBtnSprite = nextSprite_;

        if (_nowBtnSprite != null)
        {
            item.baseBtn.ApplyColorIndex = (int)UIColor.Type.White;
            item.buttonLabel.ApplyColorIndex = (int)UIColor.Type.White;
            item.buttonCol.enabled = true;
            _mailFlag = true;
        }
    }
}
