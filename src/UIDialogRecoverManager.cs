/*
 * Runs the confirm, request and result dialog flow that recovers LP, SP or EXP with a consumable
 * item or with diamonds. PressUseItem or PressUseJewel fills the shared m_item record, and
 * inConfirmUse then builds a confirmation text and opens the reusable yes/no dialog. Its Yes
 * button runs lastCheck, which stops on a full gauge or too few diamonds and otherwise sends the
 * matching SysRequestRecover request. On success, response refreshes the menu and the user status,
 * closes the open dialogs one after another, and shows an LP/SP or EXP result; an EXP result may
 * first pass through rank-up, rank-limit, story or event-point dialogs. Every step reads m_item,
 * so it must be filled before inConfirmUse and left unchanged until the flow ends.
 */
using System;
using UnityEngine;

public class UIDialogRecoverManager : MonoSingleton<UIDialogRecoverManager> {
    private const int MinDiamondUsage = 1;
    private const int MaxDiamondUsage = 5;
    private const int DefaultItemCount = 1;
    private const int MaxItemUsage = 5;
    public UIDialogSimple uiDialogSimpleNePo;
    public UIDialogLPResult uiDialogLPResult;
    public UIDialogEXPResult uiDialogEXPResult;
    public UIDialogSimple uiDialogSimpleMi;
    public UIDialogRankUp uiDialogRankUp;
    public UIDialogBuy uiDialogBuyJewel;
    /// <summary>
    /// The one record shared by the whole flow. setItem and setDiamond overwrite its fields in
    /// place instead of allocating a new one, and the result dialogs also receive this same
    /// instance.
    /// </summary>
    private UIDialogRecoverManager.UseItemInfo m_item;
    /// <summary>
    /// Petit event points read before and after an EXP request. m_is_event is true only when the
    /// value after is larger, and inResult uses it to route through the petit result dialog.
    /// </summary>
    private long m_event_point_before;
    private long m_event_point_after;
    private bool m_is_event;
    /// <summary>
    /// Used as the finish action of the result dialogs and of the close-only message dialog. When
    /// the LP/SP result display option is 0, it is also called directly instead of showing a
    /// result.
    /// </summary>
    public Action OnRefreshCallBack;
    private UIDialogSimple m_dialogStoryOpen;
    private UIDialogResult_Petit m_dialogResult_Petit;
    /// <summary>
    /// Action for the Yes button of uiDialogSimpleNePo. The button closure reads this field on
    /// every press, so inSimpleNePo can point the one shared dialog at a new action by replacing
    /// it.
    /// </summary>
    private Action ok;
    public UIDialogRecoverManager() {
    }
    /// <summary>
    /// Passed to every dialog creator. The dialogs are created once, so the tag in effect at
    /// creation time is the one they keep.
    /// </summary>
    public string TagName { get; set; }
    public int TempSpValue { get; set; }
    public int TempDiamondValue { get; set; }
    /// <summary>
    /// Player rank recorded just before an EXP request, later passed to InRankUp as the rank
    /// before.
    /// </summary>
    public int LastRank { get; set; }
    /// <summary>
    /// When set, response and inLackJewel close this dialog after the confirmation dialog has
    /// closed; it is checked before BaseDialogSP.
    /// </summary>
    public UIDialogRecoverBase BaseDialog { get; set; }
    public UIDialogRecoverSP BaseDialogSP { get; set; }
    /// <summary>
    /// Re-read from the data store on each access, so it reflects the last stored shop EXP response
    /// and only matches this flow after RequestEXP succeeds.
    /// </summary>
    public Comm.Core.Api.Shop.Exp.Response.Main Respose { get { return Comm.ApiCommManager.Instance.DataStoreReader.ShopExp.body; } }
    public void PressUseItem(int itemID, int count = 1) {
        // Gives the dialogs a tag when the caller has set none; a TagName that is already set is
        // kept.
        if (TagName == null) {
            TagName = "TagDynamic";
        }
        this.setItem(itemID, count);
        MonoSingleton<UIDialogRecoverManager>.Instance.inConfirmUse(Sys.RecoverType.Item);
    }
    public void PressUseJewel(int useNum, Sys.ItemEffectType effectType) {
        if (TagName == null) {
            TagName = "TagDynamic";
        }
        this.setDiamond(useNum, effectType);
        MonoSingleton<UIDialogRecoverManager>.Instance.inConfirmUse(Sys.RecoverType.Diamond);
    }
    /// <summary>
    /// Fills m_item from both the user's item row and the master item row. The assignments below
    /// run whatever the result of the category check.
    /// </summary>
    private void setItem(int itemID, int count) {
        if (this.m_item == null) {
            this.m_item = new UIDialogRecoverManager.UseItemInfo();
        }
        Comm.Core.Api.GenericObjects.User.UItem.UItemObject itemObject = SysUser.GetItemObject(itemID);
        Comm.Core.Api.GenericObjects.Master.MItem.MItemObject itemObject2 = SysMaster.GetItemObject(itemID);
        if (itemObject2.item_category != 1) {
            App.Assert("回復マネージャーが消費アイテム以外に対して呼び出されています // itemid : " + itemID);
        }
        this.m_item.recoverType = Sys.RecoverType.Item;
        this.m_item.effectType = (Sys.ItemEffectType)itemObject2.effect_type;
        this.m_item.ID = new int?(itemID);
        this.m_item.count = count;
        this.m_item.itemName = SysString.GetItemName(itemID);
        this.m_item.unitString = SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece);
        this.m_item.typeString = SysString.GetItemTypeString(this.m_item.effectType);
        this.m_item.limit = itemObject.consume_date;
        // effect_value is nullable, and Value throws InvalidOperationException when the master row
        // has none.
        this.m_item.value = itemObject2.effect_value.Value;
        // The number of this item the user owns, taken from the user item row.
        this.m_item.haveNum = itemObject.num;
    }
    private void setDiamond(int useNum, Sys.ItemEffectType effectType) {
        if (this.m_item == null) {
            this.m_item = new UIDialogRecoverManager.UseItemInfo();
        }
        // Accepts 1 to 5 inclusive; for example 0 or 6 reaches the assert.
        if (useNum < 1 || 5 < useNum) {
            App.Assert(string.Concat(new object[] {
                "ダイヤの使用は",
                1,
                "～",
                5,
                "の間に限られます"
            }));
        }
        this.m_item.recoverType = Sys.RecoverType.Diamond;
        this.m_item.effectType = effectType;
        // Diamonds have no item ID, so the ID switch in inConfirmItem matches nothing.
        this.m_item.ID = default(int?);
        this.m_item.count = useNum;
        this.m_item.itemName = SysString.Diamond;
        this.m_item.unitString = SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece);
        this.m_item.typeString = SysString.GetItemTypeString(this.m_item.effectType);
        // Diamonds carry no consume date and no effect value; the amounts they show come from
        // count and AppUser in inConfirmDiamond.
        this.m_item.limit = string.Empty;
        this.m_item.value = 0;
    }
    /// <summary>
    /// Item recovery with the EXP effect goes to its own confirmation, and other item effects share
    /// inConfirmItem. A recover type that is neither Item nor Diamond opens nothing.
    /// </summary>
    public void inConfirmUse(Sys.RecoverType itemType) {
        if (itemType != Sys.RecoverType.Item) {
            if (itemType == Sys.RecoverType.Diamond) {
                this.inConfirmDiamond();
            }
        } else if (this.m_item.effectType == Sys.ItemEffectType.EXP) {
            this.inConfirmEXPItem();
        } else {
            this.inConfirmItem();
        }
    }
    private void inConfirmItem() {
        bool isAccurate = false;
        int? iD = this.m_item.ID;
        if (iD != null) {
            // Item IDs 7 and 37 show a fixed amount of 5 instead of the count being used.
            switch (iD.GetValueOrDefault()) {
            case 7:
            case 37:
                isAccurate = true;
                break;
            }
        }
        string itemName = this.m_item.itemName;
        int count = this.m_item.count;
        string unitString = this.m_item.unitString;
        string typeString = this.m_item.typeString;
        int num;
        if (this.m_item.effectType == Sys.ItemEffectType.LP) {
            // For LP, value is a percentage of LpMax and the cast truncates; for example value 50
            // with LpMax 121 gives 60.5, shown as 60.
            num = (int)((double)this.m_item.value / 100.0 * (double)AppUser.LpMax);
        } else {
            num = ((!isAccurate) ? this.m_item.count : 5);
        }
        string dialog = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Text02_01);
        string dialog2 = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Title02_01);
        // Arguments fill placeholders 0 to 4 in this order: item name, count used, unit, gauge
        // type and amount recovered.
        string uiText = string.Format(dialog, new object[] {
            itemName,
            count,
            unitString,
            typeString,
            num
        });
        // Runs only when the player presses Yes on the confirmation dialog.
        Action okDel = delegate {
            MonoSingleton<UIDialogRecoverManager>.Instance.lastCheck();
        };
        MonoSingleton<UIDialogRecoverManager>.Instance.inSimpleNePo(dialog2, uiText, okDel);
    }
    private void inConfirmDiamond() {
        string uiText = string.Empty;
        // SP case where Sp plus the diamonds used equals 5. The other text is used and shows SpMax
        // - Sp; for example Sp 3 and SpMax 5 show 2.
        if (this.m_item.effectType == Sys.ItemEffectType.SP && AppUser.Sp + this.m_item.count == 5) {
            uiText = string.Format(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Text02_02), new object[] {
                this.m_item.itemName,
                AppUser.SpMax - AppUser.Sp,
                this.m_item.unitString,
                this.m_item.typeString
            });
        } else {
            uiText = string.Format(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Text02_01), new object[] {
                this.m_item.itemName,
                this.m_item.count,
                this.m_item.unitString,
                this.m_item.typeString,
                (this.m_item.effectType != Sys.ItemEffectType.SP) ? AppUser.LpMax : this.m_item.count
            });
        }
        MonoSingleton<UIDialogRecoverManager>.Instance.inSimpleNePo(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Title02_02), uiText, new Action(this.lastCheck));
    }
    /// <summary>
    /// EXP confirmation shows the EXP amount from value and, when a rank-up is expected, an extra
    /// line.
    /// </summary>
    private void inConfirmEXPItem() {
        string name = this.m_item.itemName;
        string unitString = SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece);
        string typeString = SysString.GetCommon(FixedStringAppStringCmn.ID.GetExp);
        int value = this.m_item.value;
        string text = string.Empty;
        int rankUpNum = SysUser.GetRankUpNum(this.m_item.value);
        // GetRankUpNum returning 0 leaves text empty, so the last placeholder adds nothing.
        if (rankUpNum != 0) {
            string dialog = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Rankup_Text);
            text = string.Format(dialog, rankUpNum);
        }
        string dialog2 = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Exp_Title01);
        string uiText = string.Format(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Exp_Text01), new object[] {
            name,
            unitString,
            typeString,
            value,
            text
        });
        MonoSingleton<UIDialogRecoverManager>.Instance.inSimpleNePo(dialog2, uiText, new Action(this.lastCheck));
    }
    /// <summary>
    /// Reached from the Yes button. An effect type other than LP, SP or EXP passes the checks but
    /// sends no request.
    /// </summary>
    private void lastCheck() {
        if (this.isErrorCheck()) {
            return;
        }
        if (this.m_item.effectType == Sys.ItemEffectType.LP) {
            this.RequestLP();
        } else if (this.m_item.effectType == Sys.ItemEffectType.SP) {
            this.RequestSP();
        } else if (this.m_item.effectType == Sys.ItemEffectType.EXP) {
            this.RequestEXP();
        }
    }
    /// <summary>
    /// Returns true after closing the confirmation dialog and queuing the matching message, which
    /// stops lastCheck. The full-gauge check runs before the diamond check, and EXP has no full
    /// check.
    /// </summary>
    private bool isErrorCheck() {
        if (this.m_item.effectType == Sys.ItemEffectType.LP) {
            if (AppUser.Lp >= AppUser.LpMax) {
                this.uiDialogSimpleNePo.Out(delegate(GameObject go) {
                    MonoSingleton<UIDialogRecoverManager>.Instance.inFull();
                }, null);
                return true;
            }
        } else if (this.m_item.effectType == Sys.ItemEffectType.SP && AppUser.Sp >= AppUser.SpMax) {
            this.uiDialogSimpleNePo.Out(delegate(GameObject go) {
                MonoSingleton<UIDialogRecoverManager>.Instance.inFull();
            }, null);
            return true;
        }
        // Only diamond payments are checked for balance; item counts are not checked here.
        if (this.m_item.recoverType == Sys.RecoverType.Diamond && this.lackDiamondNum()) {
            this.uiDialogSimpleNePo.Out(delegate(GameObject go) {
                MonoSingleton<UIDialogRecoverManager>.Instance.inLackJewel();
            }, null);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Compares only for LP and SP; for example a DiamondCount of 2 with count 3 returns true.
    /// Other effect types always return false.
    /// </summary>
    private bool lackDiamondNum() {
        Sys.ItemEffectType effectType = this.m_item.effectType;
        if (effectType != Sys.ItemEffectType.LP) {
            if (effectType != Sys.ItemEffectType.SP) {
                return false;
            }
        }
        return SysUser.DiamondCount < this.m_item.count;
    }
    /// <summary>
    /// Maps the server status. OK continues to the result, UpperLimit shows the full message, and
    /// ConsumeLimit shows the time-out message. Any other code opens the network error dialog
    /// without closing the confirmation.
    /// </summary>
    private void RequestLP() {
        SysRequestRecover.Lp(this.m_item, delegate(Comm.Api.enStatusCode statusCode) {
            switch (statusCode) {
            case Comm.Api.enStatusCode.OK:
                this.response();
                break;
            case Comm.Api.enStatusCode.UpperLimit:
                this.uiDialogSimpleNePo.Out(delegate(GameObject go) {
                    this.inFull();
                }, null);
                break;
            case Comm.Api.enStatusCode.ConsumeLimit:
                this.uiDialogSimpleNePo.Out(delegate(GameObject go) {
                    this.inTimeOut();
                }, null);
                break;
            default:
                DialogNetworkError.OpenTop(statusCode);
                break;
            }
        });
    }
    /// <summary>
    /// Handles statuses in the same way as RequestLP, using the SP request.
    /// </summary>
    private void RequestSP() {
        SysRequestRecover.Sp(this.m_item, delegate(Comm.Api.enStatusCode statusCode) {
            switch (statusCode) {
            case Comm.Api.enStatusCode.OK:
                this.response();
                break;
            case Comm.Api.enStatusCode.UpperLimit:
                this.uiDialogSimpleNePo.Out(delegate(GameObject go) {
                    this.inFull();
                }, null);
                break;
            case Comm.Api.enStatusCode.ConsumeLimit:
                this.uiDialogSimpleNePo.Out(delegate(GameObject go) {
                    this.inTimeOut();
                }, null);
                break;
            default:
                DialogNetworkError.OpenTop(statusCode);
                break;
            }
        });
    }
    private void RequestEXP() {
        // Both values are read before sending so the callback can compare them with the values
        // after the request.
        this.m_event_point_before = SysUser.GetPetitEventPoint();
        this.LastRank = SysUser.Instance.u_status.player_rank;
        SysRequestRecover.Exp(this.m_item, delegate(Comm.Api.enStatusCode statusCode) {
            // Only OK is told apart; every other status, including UpperLimit and ConsumeLimit,
            // goes to the network error dialog.
            if (statusCode == Comm.Api.enStatusCode.OK) {
                this.m_event_point_after = SysUser.GetPetitEventPoint();
                this.m_is_event = (this.m_event_point_before < this.m_event_point_after);
                this.response();
            } else {
                DialogNetworkError.OpenTop(statusCode);
            }
        });
    }
    /// <summary>
    /// Menu and user status are refreshed before any result dialog opens. Each dialog opens from
    /// the Out callback of the one before it, so the next dialog appears only after the previous
    /// one has finished closing.
    /// </summary>
    private void response() {
        // Copied to a local so the delayed closures use the effect type as it is at this point.
        Sys.ItemEffectType effType = this.m_item.effectType;
        MonoSingleton<StaticMenu>.Instance.Refresh();
        MonoSingleton<AppUser>.Instance.RefreshStatus();
        if (MonoSingleton<UIDialogRecoverManager>.Instance.BaseDialog != null) {
            this.uiDialogSimpleNePo.Out(delegate(GameObject go) {
                if (effType == Sys.ItemEffectType.EXP) {
                    MonoSingleton<UIDialogRecoverManager>.Instance.BaseDialog.Out(delegate(GameObject ou) {
                        MonoSingleton<UIDialogRecoverManager>.Instance.inResultEXP();
                    }, null);
                } else {
                    MonoSingleton<UIDialogRecoverManager>.Instance.BaseDialog.Out(delegate(GameObject ou) {
                        MonoSingleton<UIDialogRecoverManager>.Instance.inResultLPSP();
                    }, null);
                }
            }, null);
        } else if (MonoSingleton<UIDialogRecoverManager>.Instance.BaseDialogSP != null) {
            this.uiDialogSimpleNePo.Out(delegate(GameObject go) {
                MonoSingleton<UIDialogRecoverManager>.Instance.BaseDialogSP.Out(delegate(GameObject ou) {
                    MonoSingleton<UIDialogRecoverManager>.Instance.inResultLPSP();
                }, null);
            }, null);
        } else if (effType == Sys.ItemEffectType.EXP) {
            this.uiDialogSimpleNePo.Out(delegate(GameObject ou) {
                MonoSingleton<UIDialogRecoverManager>.Instance.inResultEXP();
            }, null);
        } else {
            this.uiDialogSimpleNePo.Out(delegate(GameObject ou) {
                MonoSingleton<UIDialogRecoverManager>.Instance.inResultLPSP();
            }, null);
        }
    }
    /// <summary>
    /// The option value 0 skips the result dialog and calls OnRefreshCallBack straight away.
    /// </summary>
    private void inResultLPSP() {
        if (SysOption.GetOptionLpSp() == 0) {
            if (this.OnRefreshCallBack != null) {
                this.OnRefreshCallBack();
            }
            return;
        }
        // Created once, so the dialog keeps the OnRefreshCallBack delegate from that moment; later
        // changes to the field do not reach it.
        if (this.uiDialogLPResult == null) {
            this.uiDialogLPResult = UIDialogManager.CreateResultLpSp(this.OnRefreshCallBack, App.UI.Front, this.TagName);
        }
        this.uiDialogLPResult.In(this.m_item);
    }
    /// <summary>
    /// The EXP result is hidden first and shown last, at the end of whichever chain is taken:
    /// rank-up, rank limit, story notice, petit event result or none.
    /// </summary>
    private void inResultEXP() {
        if (this.uiDialogEXPResult == null) {
            this.uiDialogEXPResult = UIDialogManager.CreateResultEXP(this.OnRefreshCallBack, App.UI.Front, this.TagName);
        }
        this.uiDialogEXPResult.gameObject.SetActive(false);
        // The flags read 1 when set. rank_up_flag takes precedence over loop_rank_up_flag.
        if (this.Respose.rank_up_flag == 1) {
            MonoSingleton<AppUser>.Instance.RefreshStatus();
            // Stays null unless the response includes rank-up item event info; InRankUp accepts
            // null.
            Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemEventInfoObject = null;
            if (this.Respose.rank_up != null && this.Respose.rank_up.item_event_info != null) {
                itemEventInfoObject = this.Respose.rank_up.item_event_info;
            }
            this.InRankUp(delegate {
                this.uiDialogEXPResult.In(this.m_item);
            }, this.LastRank, SysUser.Instance.u_status.player_rank, this.Respose.rank_up_event_info.story_open_flag, this.Respose.rank_up_event_info.program_open_flag, this.Respose.rank_up_event_info.spot_open_flag, this.Respose.rank_up_event_info.friend_open_flag, itemEventInfoObject, this.Respose, this.m_event_point_before, this.m_event_point_after);
        } else if (this.Respose.loop_rank_up_flag == 1) {
            MonoSingleton<AppUser>.Instance.RefreshStatus();
            this.InRankLimit(delegate {
                this.uiDialogEXPResult.In(this.m_item);
            }, this.Respose, this.m_event_point_before, this.m_event_point_after);
        } else {
            int rank_exp_story_open_flag = this.Respose.rank_exp_story_open_flag;
            if (rank_exp_story_open_flag == 1) {
                this.in_openStory();
            } else {
                this.inResult(null);
            }
        }
    }
    /// <summary>
    /// Shows a close-only notice whose close handler goes on to inResult. The dialog is created
    /// once and only its text is refreshed on each use.
    /// </summary>
    private void in_openStory() {
        if (this.m_dialogStoryOpen == null) {
            this.m_dialogStoryOpen = UIDialogManager.CreateSimple_Close(UIDialog.Icon.None, SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Title01), string.Empty, delegate(GameObject go) {
                this.m_dialogStoryOpen.Out(new GameObjectDelegate(this.inResult), null);
            }, App.UI.Front, this.TagName);
        }
        this.m_dialogStoryOpen.Text = SysString.GetNeedEXPForAct2();
        this.m_dialogStoryOpen.In(null, null);
    }
    /// <summary>
    /// The GameObject parameter lets this method act as the close delegate in in_openStory; the
    /// value is ignored.
    /// </summary>
    private void inResult(GameObject go = null) {
        if (this.m_is_event) {
            this.inResult_Petit();
        } else {
            this.uiDialogEXPResult.In(this.m_item);
        }
    }
    /// <summary>
    /// Shows the event points before and after with the achievement data from the response, then
    /// opens the EXP result when it finishes.
    /// </summary>
    private void inResult_Petit() {
        if (this.m_dialogResult_Petit == null) {
            this.m_dialogResult_Petit = UIDialogManagerEvent.CreateDialogResult_Petit(App.UI.Front, this.TagName);
        }
        Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject event_point_achievement = this.Respose.event_point_achievement;
        this.m_dialogResult_Petit.In(this.m_event_point_before, this.m_event_point_after, null, event_point_achievement, delegate {
            this.uiDialogEXPResult.In(this.m_item);
        });
    }
    /// <summary>
    /// On Yes, closes the confirmation dialog, then the base dialog, then opens the jewel purchase
    /// dialog. If neither base dialog is set, nothing opens after the confirmation closes.
    /// </summary>
    private void inLackJewel() {
        string titleText = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Title05);
        string text = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Text08);
        Action okDel = delegate {
            this.uiDialogSimpleNePo.Out(delegate(GameObject go) {
                if (this.BaseDialog != null) {
                    this.BaseDialog.Out(delegate(GameObject go2) {
                        this.InBuyJewel();
                    }, null);
                } else if (this.BaseDialogSP != null) {
                    this.BaseDialogSP.Out(delegate(GameObject go2) {
                        this.InBuyJewel();
                    }, null);
                }
            }, null);
        };
        MonoSingleton<UIDialogRecoverManager>.Instance.inSimpleNePo(titleText, text, okDel);
    }
    /// <summary>
    /// Created once with an empty callback, so nothing in this class runs when the purchase dialog
    /// finishes.
    /// </summary>
    public void InBuyJewel() {
        if (this.uiDialogBuyJewel == null) {
            this.uiDialogBuyJewel = UIDialogManager.CreateBuy(delegate {
            }, App.UI.Front, this.TagName);
        }
        this.uiDialogBuyJewel.In(null, null);
    }
    /// <summary>
    /// Message for the ConsumeLimit status, naming the item; closing it runs OnRefreshCallBack.
    /// </summary>
    private void inTimeOut() {
        string titleText = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Title04);
        string text = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Text06);
        string uiText = string.Format(text, this.m_item.itemName);
        MonoSingleton<UIDialogRecoverManager>.Instance.inSimpleMi(titleText, uiText, this.OnRefreshCallBack);
    }
    /// <summary>
    /// Message for a full gauge, naming the gauge type. It is used both by the local check and by
    /// the UpperLimit status.
    /// </summary>
    private void inFull() {
        string arg = this.m_item.typeString;
        string dialog = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Title04);
        string uiText = string.Format(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Text07), arg);
        MonoSingleton<UIDialogRecoverManager>.Instance.inSimpleMi(dialog, uiText, this.OnRefreshCallBack);
    }
    /// <summary>
    /// InRankUp and InRankLimit share one rank-up dialog, created on first use by either method.
    /// </summary>
    public void InRankUp(Action finishDel, int beforeRank, int afterRank, int isOpenNewMainStory, int isOpenNewAct, int isOpenNewArbeitSpot, int isUpMaxFriend, Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemEventInfoObject = null, Comm.Core.Api.Shop.Exp.Response.Main body = null, long event_point_before = 0L, long event_point_after = 0L) {
        if (this.uiDialogRankUp == null) {
            this.uiDialogRankUp = UIDialogManager.CreateRankUp(this.TagName);
        }
        this.uiDialogRankUp.In(finishDel, beforeRank, afterRank, isOpenNewMainStory, isOpenNewAct, isOpenNewArbeitSpot, isUpMaxFriend, itemEventInfoObject, body, event_point_before, event_point_after);
    }
    public void InRankLimit(Action finishDel, Comm.Core.Api.Shop.Exp.Response.Main body = null, long event_point_before = 0L, long event_point_after = 0L) {
        if (this.uiDialogRankUp == null) {
            this.uiDialogRankUp = UIDialogManager.CreateRankUp(this.TagName);
        }
        this.uiDialogRankUp.InLimit(finishDel, body, event_point_before, event_point_after);
    }
    /// <summary>
    /// One dialog serves every yes/no prompt: No only closes it, and Yes runs whatever ok holds at
    /// that moment. The title, text and action are set again on each call before it opens.
    /// </summary>
    private void inSimpleNePo(string titleText, string uiText, Action okDel) {
        if (this.uiDialogSimpleNePo == null) {
            this.uiDialogSimpleNePo = UIDialogManager.CreateSimple_Ne_Po(UIDialog.Icon.Caution, string.Empty, string.Empty, SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_No), delegate(GameObject obj) {
                this.uiDialogSimpleNePo.Out(null, null);
            }, SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Yes), delegate(GameObject obj) {
                if (this.ok != null) {
                    this.ok();
                }
            }, App.UI.Fore, this.TagName);
        }
        this.uiDialogSimpleNePo.title.label.text = titleText;
        this.uiDialogSimpleNePo.Text = uiText;
        this.ok = okDel;
        this.uiDialogSimpleNePo.In(null, null);
    }
    /// <summary>
    /// Close-only dialog reused for the message-only results. FinishOut is replaced on each call,
    /// so only the latest finish action runs.
    /// </summary>
    private void inSimpleMi(string titleText, string uiText, Action finishDel) {
        if (this.uiDialogSimpleMi == null) {
            this.uiDialogSimpleMi = UIDialogManager.CreateSimple_Mi(UIDialog.Icon.Caution, string.Empty, string.Empty, SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close), delegate(GameObject obj) {
                this.uiDialogSimpleMi.Out(null, null);
            }, App.UI.Fore, this.TagName);
        }
        this.uiDialogSimpleMi.title.label.text = titleText;
        this.uiDialogSimpleMi.Text = uiText;
        this.uiDialogSimpleMi.FinishOut = finishDel;
        this.uiDialogSimpleMi.In(null, null);
    }
    /// <summary>
    /// The state of one recovery request, passed to SysRequestRecover and to the result dialogs.
    /// </summary>
    public class UseItemInfo {
        public Sys.RecoverType recoverType;
        public Sys.ItemEffectType effectType;
        /// <summary>
        /// Null for diamond payments, otherwise the item ID.
        /// </summary>
        public int? ID;
        public string itemName;
        public string unitString;
        public string typeString;
        public string limit;
        /// <summary>
        /// For LP items, a percentage of LpMax; for EXP items, the EXP amount. It is 0 for
        /// diamonds.
        /// </summary>
        public int value;
        public int haveNum;
        /// <summary>
        /// The number of items or diamonds to spend; the diamond check compares it with
        /// DiamondCount.
        /// </summary>
        public int count;
        public UseItemInfo() {
        }
    }
}
