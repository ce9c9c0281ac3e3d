/*
 * Holds references to the story screen's UI: the menu bar and its buttons, the message window with
 * its name and voice parts, the title and subtitle displays, and the choice panel. Apart from
 * these public fields, its only behavior is ClearMessageWindow, which resets the message window.
 */
using PrideRia;
using UnityEngine;

public class StoryMain : MonoBehaviour
{
    public Animator menuBarAnimator;
    public Animator menuAnimator;
    public GameObject menuBtnBack;
    public GameObject menuBtnSkip;
    public GameObject menuBtnAuto;
    public GameObject menuBtnLog;
    public GameObject menuBtnDisp;
    public GameObject menuBtnMenu;
    public GameObject menuBtnMenu2;
    public WidgetColorContainer menuBtnLogBase;
    public UILabelColorContainer menuBtnLogLabelSLog;
    public WidgetColorContainer menuBtnBackBase;
    public UILabelColorContainer menuBtnBackLabelSLog;
    public GameObject menuBtnAutoStop;
    public Animator menuAutoStopAnimator;
    public Animator windowAnimator;
    public UILabel windowUILabel;
    /// <summary>
    /// 名前のウィンドウのGameObject。
    /// </summary>
    public GameObject windowName;
    public UISprite windowNameUISprite;
    public UILabel windowNameUILabel;
    public GameObject windowVoice;
    public GameObject windowChgtxt;
    public GameObject title;
    public Animator titleAnimator;
    public UILabel titleUILabel;
    public GameObject subTitle;
    public UITable subTitleUITable;
    public Animator subTitleAnimator;
    public UISprite subTitleNum01UISprite;
    public UISprite subTitleNum02UISprite;
    public UISprite subTitleNum03UISprite;
    public UILabel subTitleUILabel;
    public GameObject txtDai01;
    public GameObject txtMaku;
    public GameObject txtDai02;
    public GameObject txtWa;
    public GameObject choiceBase;
    public GameObject choiceBtn;
    public Animator choiceAnimator;
    
    /// <summary>
    /// Empties the body and name labels and hides the name and voice windows. It does not touch
    /// windowChgtxt or any animator. Each of the four fields it uses must be assigned, because a
    /// null reference throws before the later steps run.
    /// </summary>
    public void ClearMessageWindow()
    {
        this.windowUILabel.text = string.Empty;
        this.windowNameUILabel.text = string.Empty;
        this.windowName.SetActive(false);
        this.windowVoice.SetActive(false);
    }
}
