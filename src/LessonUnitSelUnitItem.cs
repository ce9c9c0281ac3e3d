/*
 * Holds serialized references to NGUI widgets for one selectable unit row: a main plate with a
 * name label, a button with colour containers, a text label, five repeated character slot groups
 * and a list of card icon objects. It has no logic of its own; Start is empty, so other code must
 * fill these widgets.
 */
using UnityEngine;
using System.Collections.Generic;
using Comm;
using Comm.Core.Api.Mypage;

public class LessonUnitSelUnitItem : MonoBehaviour
{
    public GameObject ctrlMainPlate;
    public UILabel labelUnitName;

    public GameObject btnMain;
    public PrideRia.UILabelColorContainer btnMainLabel;

    public PrideRia.WidgetColorContainer btnMainBase;

    public UILabel labelSText;

    /// <summary>
    /// Each of the five chrNN groups has the same shape: a link icon, three gauge sprites paired
    /// with three base sprites, and a number label.
    /// </summary>
    public GameObject chr01LinkIcon;
    public UISprite chr01CtrlGauge01;
    public UISprite chr01CtrlGauge02;
    public UISprite chr01CtrlGauge03;
    public UISprite chr01CtrlGaugeBase01;
    public UISprite chr01CtrlGaugeBase02;
    public UISprite chr01CtrlGaugeBase03;
    public UILabel chr01CtrlGaugeLabelNum;

    public GameObject chr02LinkIcon;
    public UISprite chr02CtrlGauge01;
    public UISprite chr02CtrlGauge02;
    public UISprite chr02CtrlGauge03;
    public UISprite chr02CtrlGaugeBase01;
    public UISprite chr02CtrlGaugeBase02;
    public UISprite chr02CtrlGaugeBase03;
    public UILabel chr02CtrlGaugeLabelNum;

    public GameObject chr03LinkIcon;
    public UISprite chr03CtrlGauge01;
    public UISprite chr03CtrlGauge02;
    public UISprite chr03CtrlGauge03;
    public UISprite chr03CtrlGaugeBase01;
    public UISprite chr03CtrlGaugeBase02;
    public UISprite chr03CtrlGaugeBase03;
    public UILabel chr03CtrlGaugeLabelNum;

    public GameObject chr04LinkIcon;
    public UISprite chr04CtrlGauge01;
    public UISprite chr04CtrlGauge02;
    public UISprite chr04CtrlGauge03;
    public UISprite chr04CtrlGaugeBase01;
    public UISprite chr04CtrlGaugeBase02;
    public UISprite chr04CtrlGaugeBase03;
    public UILabel chr04CtrlGaugeLabelNum;

    public GameObject chr05LinkIcon;
    public UISprite chr05CtrlGauge01;
    public UISprite chr05CtrlGauge02;
    public UISprite chr05CtrlGauge03;
    public UISprite chr05CtrlGaugeBase01;
    public UISprite chr05CtrlGaugeBase02;
    public UISprite chr05CtrlGaugeBase03;
    public UILabel chr05CtrlGaugeLabelNum;

    /// <summary>
    /// Starts empty and is not filled here; other code adds the card icon objects.
    /// </summary>
    public List<GameObject> cardIconList = new List<GameObject>();
    // Use this for initialization
    void Start()
    {

    }

}
