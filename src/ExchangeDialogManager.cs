/*
 * Drives every pop-up dialog of the exchange screen: item info, card detail, count input,
 * confirmation, result, limit notices, voice-set lists and the filter. Each dialog is built lazily
 * on first use, kept in a field, and re-filled and re-opened on later calls. The exchange flow
 * runs InCountExchange, then InConfirmExchange, then the exchange request, then InResultExchange,
 * each step starting the next from a close callback. Because the button callbacks are bound only
 * when a dialog is first built, the per-call arguments are copied into fields that those callbacks
 * read.
 */
using UnityEngine;
using System.Collections.Generic;

public class ExchangeDialogManager : MonoSingleton<ExchangeDialogManager>
{
    const string PathWebView = "Prefab/UI/Dialog/DialogContW_WebView";

    /// <summary>
    /// Shared by both InItemInfo overloads, so item info from either entry point reuses one dialog
    /// instance.
    /// </summary>
    UIDialogContM_ItemInfo m_dialogItemInfo = null;

    UIDialog m_dialogCount = null;
    UIDialog m_dialogConfirm = null;
    UIDialog m_dialogViceSet = null;
    UIDialogSimple m_dialogSimple = null;
    UIDialogSimple m_dialogExchangeVoice = null;
    UIDialogFilterScroll m_dialogFilter = null;

    /// <summary>
    /// Close callback of m_dialogSimple; the dialog's Close button reads this field, so each
    /// InSimpleMi call replaces it.
    /// </summary>
    System.Action simpleDialogOutDel = null;
    /// <summary>
    /// Close callback of m_dialogExchangeVoice, replaced on each InResultExchangeVoice call for the
    /// same reason.
    /// </summary>
    System.Action exchangeVoiceDialogOutDel = null;
    System.Action exchangeVoiceDialogNextDel = null;

    Menu_DialogContM_CountExchange m_countMain = null;
    Menu_DialogContM_ConfirmExchange m_confirmMain = null;
    Menu_DialogContM_VoiceSet_Scroll m_viceSetMain = null;

    // 引数の保持用.
    int m_count_exchange_id;
    /// <summary>
    /// Copies of the InCountExchange arguments, kept because the count dialog's OK handler is bound
    /// once and must see the latest call's values.
    /// </summary>
    Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject m_count_bf01;
    Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject m_count_bf02;
    Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject m_count_af;
    /// <summary>
    /// Copies of the InConfirmExchange arguments, read by the confirm dialog's request and close
    /// callbacks that were bound on the first call.
    /// </summary>
    int m_exchange_id;
    int m_count;
    Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject m_af;

    public void InItemInfo(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject info)
    {
        MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
        if (m_dialogItemInfo == null)
        {
            m_dialogItemInfo = UIDialogManager.CreateDialogContM_ItemInfo(null, App.UI.Front, "MenuExchange");
        }
        m_dialogItemInfo.In(info);
    }
    /// <summary>
    /// Same as the other overload, but the item is given as a type and optional option id instead
    /// of an event info object.
    /// </summary>
    public void InItemInfo(int type, int? option_id)
    {
        MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
        if (m_dialogItemInfo == null)
        {
            m_dialogItemInfo = UIDialogManager.CreateDialogContM_ItemInfo(null, App.UI.Front, "MenuExchange");
        }
        m_dialogItemInfo.In(type, option_id);
    }
    public void InCardDetail(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject info)
    {
        // Only card items open a detail view; any other type returns before the click sound plays.
        if (!Sys.CheckItemType(info.type, Sys.ItemType.Card))
        { return; }
        MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();

        // option_id.Value throws if option_id is null, so a card item must carry one. When no
        // boost card matches, the badge falls back to None.
        var objCard = SysMaster.GetBoostCardObject(AppScene<AppSceneExchange>.Instance.BoostList, info.option_id.Value);
		UICardIcon.SeasonBadge season_badge = objCard != null ? (UICardIcon.SeasonBadge)objCard.boost_type : UICardIcon.SeasonBadge.None;
		
		StaticDialog.CardDetail_InScoutCard(info.option_id.Value, null, null, season_badge);
    }
    public void InCountExchange(int max_count_bf, int? max_count_limit ,int exchange_id, Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject bf01,
        Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject bf02, Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject af)
    {
        m_count_exchange_id = exchange_id;
        m_count_bf01 = bf01;
        m_count_bf02 = bf02;
        m_count_af = af;

        // Reads the fields rather than the parameters, since this delegate from the first call
        // stays bound to the OK button for the dialog's lifetime.
        var onOK = new GameObjectDelegate(go =>
        {
            InConfirmExchange(m_countMain.Count, m_count_exchange_id, m_count_bf01, m_count_bf02, m_count_af);
        });

        if (m_dialogCount == null)
        {
            m_dialogCount = UIDialogManager.Create(UIDialog.Window.Middle, UIDialog.Icon.Info, SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_Dialog_Title06)
                , "Prefab/UI/Menu/DialogContM_CountExchange.prefab", UIDialog.Button.S_Ne_Po, SysString.Cancel
                , go_ => { m_dialogCount.Out(); }
                , SysString.OK, go_ => { m_dialogCount.Out(onOK); }, App.UI.Front, "MenuExchange");
        }
        // The component is fetched and initialised once; later calls only reset its defaults via
        // SetDefault.
        if (m_countMain == null)
        {
            m_countMain = m_dialogCount.ui.GetComponent<Menu_DialogContM_CountExchange>();
            m_countMain.Init();
        }
        m_countMain.SetDefault(max_count_bf, max_count_limit);
        m_dialogCount.In();
    }

    public void InConfirmExchange(int count, int exchange_id, Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject bf01, 
        Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject bf02, Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject af)
    {
        m_count = count;
        m_exchange_id = exchange_id;
        m_af = af;

        // Runs after the confirm dialog has closed, passing the request's over_flag on to the
        // result dialog.
        var afterCloseConfirm = new System.Action<int>(over_flag=>
        {
            InResultExchange(m_count, m_af, over_flag);
        });

        var onRequestOkDel = new System.Action<int>(over_flag =>
        {
            m_dialogConfirm.Out(go => afterCloseConfirm(over_flag));
        });

        // Bound as the OK handler only when the dialog is first built. It sends the exchange
        // request with the stored id and count, and on success closes the dialog, which then shows
        // the result.
        var onOK = new GameObjectDelegate(go => 
        {
            AppSceneExchange.RequestExchange(m_exchange_id, m_count, onRequestOkDel, m_dialogConfirm);
        });

        if (m_dialogConfirm == null)
        {
            m_dialogConfirm = UIDialogManager.Create(UIDialog.Window.Middle, UIDialog.Icon.Info, SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_Dialog_Title01)
                , "Prefab/UI/Menu/DialogContM_ConfirmExchange.prefab", UIDialog.Button.S_Ne_Po, SysString.Cancel
                , go_ => { m_dialogConfirm.Out(); }
                , SysString.OK, onOK, App.UI.Front, "MenuExchange");
        }

        if(m_confirmMain == null)
        {
            m_confirmMain = m_dialogConfirm.ui.GetComponent<Menu_DialogContM_ConfirmExchange>();
        }

        // Type 20 uses the card layout of the confirm content; every other type uses the plain
        // layout.
        if (af.type == 20)
        {
            m_confirmMain.SetupCard(count, bf01, bf02, af);
        }
        else
        {
            m_confirmMain.Setup(count, bf01, bf02, af);
        }

        m_dialogConfirm.In();
    }
    public void InResultExchange(int count, Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject info, int over_flag)
    {
        // Builds the display name, then appends the count and unit only for multiple units. For
        // example, count 3 gives the name followed by "3" and the unit, while count 1 gives the
        // bare name.
        string strItemName = SysString.GetRewardItem(info.type, info.option_id, AppSceneExchange.CardNameOnly, SysString.TitleNameType.TwoLine);

        if (1 < count)
        {
            string unit = SysString.GetRewardUnit(info.type, info.option_id);
            strItemName += count + unit;
        }

        var icon = UIDialog.Icon.Reward;
        var isGetVotePoint = info.type == (int)Sys.ItemType.VotePoint;
        var isGetVoiceSet = info.type == (int)Sys.ItemType.VoiceSet;
        var title = SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_Dialog_Title02);
        var text = string.Empty;

        // over_flag 1 or a card result always uses Text02, ahead of the vote point and voice set texts.
        if (over_flag == 1 || info.type == (int)Sys.ItemType.Card)
        {
            text = SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_Dialog_Text02);
        }
        else if(isGetVotePoint)
        {
            text = SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_Dialog_Text07);
        }
        else if (isGetVoiceSet)
        {
            text = SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_Dialog_Text08);
        }
        else
        {
            text = SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_Dialog_Text01);
        }
        // The chosen text is a format string; the item name is inserted by string.Format.
        var uiText = string.Format(text, strItemName);

        // Only a voice set opens the dialog with the extra button. A vote point picks its own text but
        // still shows the simple dialog.
        if (isGetVoiceSet)
        {
            InResultExchangeVoice(title, uiText
                , AppScene<AppSceneExchange>.Instance.RefreshList
                );
        }
        else
        {
            InSimpleMi(icon, title, uiText
                , AppScene<AppSceneExchange>.Instance.RefreshList
                );
        }
    }
    /// <summary>
    /// 声交換結果表示専用ダイアログを表示.
    /// </summary>
    /// <param name="titleText">タイトルテキスト.</param>
    /// <param name="uiText">メッセージ本文テキスト.</param>
    /// <param name="outDel">交換結果OUT後.</param>
    public void InResultExchangeVoice(string titleText, string uiText, System.Action outDel)
    {
        // 交換結果ダイヤログ用.
        exchangeVoiceDialogOutDel = () =>
        {
            if (outDel != null)
            {
                outDel();
            }
        };

        if (m_dialogExchangeVoice == null)
        {
            // Built once, with the first call's title and text. The lines after this block
            // overwrite both on every call.
            m_dialogExchangeVoice = UIDialogManager.CreateSimple_LMi_LPo(UIDialog.Icon.Reward, titleText, uiText
                       , SysString.Close
                       , obj => m_dialogExchangeVoice.Out(go => { if (exchangeVoiceDialogOutDel != null) exchangeVoiceDialogOutDel(); })
                       , SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_ToVoice)
                       , obj => m_dialogExchangeVoice.Out(go => {
                            // The go-to-voice button leaves the exchange screen first and opens
                            // the voice menu only once EndScreen has finished.
                            AppSceneExchange.EndScreen(() =>
                           {
                               AppSceneMenuVoice.Next(-1);
                           });
                       })
                       , App.UI.Fore, "MenuExchange");
        }
        m_dialogExchangeVoice.title.label.text = titleText;
        m_dialogExchangeVoice.Text = uiText;
        m_dialogExchangeVoice.In();
    }

    /// <summary>
    /// Shows the caution notice with Title03/Text03; outDel runs after it closes.
    /// </summary>
    public void InCloseLimited(System.Action outDel = null)
    {
        var icon = UIDialog.Icon.Caution;
        var title = SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_Dialog_Title03);
        var text = SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_Dialog_Text03);

        InSimpleMi(icon, title, text, outDel);
    }

    /// <summary>
    /// Same as InCloseLimited, but with the Title04/Text04 strings.
    /// </summary>
    public void InEndLimited(System.Action outDel = null)
    {
        var icon = UIDialog.Icon.Caution;
        var title = SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_Dialog_Title04);
        var text = SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_Dialog_Text04);

        InSimpleMi(icon, title, text, outDel);
    }

    /// <summary>
    /// [応援するセット]専用ダイアログ.
    /// </summary>
    /// <param name="info">交換対象アイテム.</param>
    public void InViceSet(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject info)
    {
        MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();

        if (m_dialogViceSet == null)
        {
            // Single-button dialog whose Close only hides it; nothing else happens on close.
            m_dialogViceSet = UIDialogManager.Create(UIDialog.Window.Middle, UIDialog.Icon.Info, SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_Dialog_Title05)
                , "Prefab/UI/Menu/DialogContM_VoiceSet_Scroll.prefab", UIDialog.Button.S_Mi, SysString.Close
                , go_ => { m_dialogViceSet.Out(go => { }); }
                , App.UI.Front, "MenuExchange");
            m_viceSetMain = m_dialogViceSet.ui.GetComponent<Menu_DialogContM_VoiceSet_Scroll>();
        }
        // Re-initialised with the given item on every open, so the scroll content always matches
        // the latest info.
        m_viceSetMain.Init(info);
        m_dialogViceSet.In();
    }

    /// <summary>
    /// フィルター管理ダイアログを表示.
    /// </summary>
    /// <param name="enumList">チェックを付けたいフィルターのenumリスト.単純なenumなら描画側で自動的に判定してくれる.</param>
    /// <param name="finishDel">終了時処理デリゲート.</param>
    public void InFilterDialog(List<System.Enum> enumList, System.Action<List<System.Enum>> finishDel)
    {
        if (m_dialogFilter == null)
        {
            // finishDel is bound only here, so only the first call's callback receives filter
            // results; later callbacks are ignored.
            m_dialogFilter = UIDialogManager.CreateFilterScroll(UIDialog.Window.Wide, SysString.GetExchange(FixedStringAppStringExchange.ID.Ec_Dialog_Title07)
                , GetFilterDialogState(), finishDel, App.UI.Front, "MenuExchange");
        }

        // A null selection defaults to All in each of the three filter groups.
        if (enumList == null)
        {
            enumList = new List<System.Enum>()
                {Sys.Filter.Year.All, Sys.Filter.Class.All, Sys.Filter.ObtainState.All};
        }
        m_dialogFilter.SetEnumList(enumList);
        m_dialogFilter.In();
    }

    /// <summary>
    /// Does nothing until the filter dialog has been opened once. After that it restores the three
    /// All selections.
    /// </summary>
    public void ResetFilterDialog()
    {
        if(m_dialogFilter != null)
        {
            m_dialogFilter.SetEnumList(new List<System.Enum>()
                { Sys.Filter.Year.All, Sys.Filter.Class.All, Sys.Filter.ObtainState.All });
        }
    }

    /// <summary>
    /// Defines three filter rows, each with five button slots. A null slot is left empty, and the
    /// All button, created selected, sits in the last slot of every row.
    /// </summary>
    UIDialogFilterScroll.State GetFilterDialogState()
    {
        var year0017 = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Year.y2017, SysString.Year2017, false);
        var year0018 = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Year.y2018, SysString.Year2018, false);
        var yearAll = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Year.All, SysString.All, true);

        var classSpring = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Class.Spring, SysString.ClassSpring, false);
        var classSummer = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Class.Summer, SysString.ClassSummer, false);
        var classAutumn = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Class.Autumn, SysString.ClassAutumn, false);
        var classWinter = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Class.Winter, SysString.ClassWinter, false);
        var classAll = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.Class.All, SysString.All, true);

        var obtainYet = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.ObtainState.Yet, SysString.NotGet, false);
        var obtainAll = new UIDialogFilterScroll.State.Item.Button(Sys.Filter.ObtainState.All, SysString.All, true);

        var state = new UIDialogFilterScroll.State(new UIDialogFilterScroll.State.Item[] {
            new UIDialogFilterScroll.State.Item(typeof(Sys.Filter.Year), SysString.ReleaseYear, 1, true, true, new UIDialogFilterScroll.State.Item.Button[]
                { year0017, year0018 , null , null, yearAll }),
            new UIDialogFilterScroll.State.Item(typeof(Sys.Filter.Class), SysString.ClassType, 1, true, true, new UIDialogFilterScroll.State.Item.Button[]
                { classSpring, classSummer , classAutumn , classWinter, classAll }),
            new UIDialogFilterScroll.State.Item(typeof(Sys.Filter.ObtainState), SysString.GetSituation, 1, false, true, new UIDialogFilterScroll.State.Item.Button[]
                { obtainYet, null , null , null, obtainAll }) });

        return state;
    }

    public void InSimpleMi(UIDialog.Icon icon, string titleText, string uiText, System.Action outDel)
    {
        // シンプルダイアログ用.
        simpleDialogOutDel = () =>
        {
            if (outDel != null)
            {
                outDel();
            }
        };
        // Built once with placeholder icon and empty strings; the icon, title and text are set on
        // every call below.
        if (m_dialogSimple == null)
        {
            m_dialogSimple = UIDialogManager.CreateSimple_Mi(UIDialog.Icon.Caution, string.Empty, string.Empty
                        , SysString.Close
                        , obj => m_dialogSimple.Out(go => { if (simpleDialogOutDel != null) simpleDialogOutDel(); })
                        , App.UI.Fore, "MenuExchange");
        }

        // The icon argument only changes the belt sprite; the Caution icon given at creation is
        // replaced each time.
        m_dialogSimple.title.icon.spriteName = UIDialogManager.GetBeltIconName(icon);
        m_dialogSimple.title.label.text = titleText;
        m_dialogSimple.Text = uiText;
        m_dialogSimple.In();
    }
}
