/*
 * Static helpers for the digest unit-selection screen: they choose and push title-bar texts, look
 * up event boost cards for single cards and whole units, and fill a DigestData.Info record from
 * master and user data. Every flag property reads the shared
 * AppScene<AppSceneDigest>.Instance.data, so the title-bar and boost methods rely on that record
 * already holding the fields the Set*Data methods write, such as Digest.BasicInfo.type and
 * EventInfo.boostCardList. Title texts pass through three private setTitleBarText overloads in a
 * chain: enum IDs become ints, ints become strings via SysString.GetDigestUnitSel, and strings go
 * to StaticMenu.Instance.SetTitleBarText.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.Master.MProgramEtude;
using Comm.Core.Api.GenericObjects.Master.MProgramPerformance;
using Comm.Core.Api.GenericObjects.Master.MProgramOuting;
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;
using Comm.Core.Api.GenericObjects.User.UEvent;
using Comm.Core.Api.GenericObjects.User.UEventOutingSpot;
using Comm.Core.Api.GenericObjects.User.UEventTrainingCard;
using Comm.Core.Api.GenericObjects.User.UProgramEtude;
using Comm.Core.Api.GenericObjects.User.UProgramPerformance;
using Comm.Core.Api.GenericObjects.User.UProgramOuting;
/// <summary>
/// Stateless holder of static members; all state it reads lives in the digest scene data and the
/// SysUser and SysMaster singletons.
/// </summary>
public class DigestUnitSelUtil
{
    /// <summary>
    /// Picks a title and up to three flow-text IDs by event state, tested in a fixed order: no
    /// event, outing (program type 8), camp (7), and otherwise the performance branch. The order
    /// matters because EmergencyFlag means digest type 4 under outing but type 3 elsewhere, so it
    /// is only read after the outing check has split the cases. The first three cases pass enum
    /// IDs; the last builds strings itself because its texts need format arguments.
    /// </summary>
    public static void SetTitleBarText()
    {
        //イベント開催前
        if (!EventFlag)
        {
            FixedStringAppStringDigestUnitSel.ID titarId = FixedStringAppStringDigestUnitSel.ID.Dg_Title01;
            FixedStringAppStringDigestUnitSel.ID flowText01 = FixedStringAppStringDigestUnitSel.ID.Dg_Title01_FlowText01;
            FixedStringAppStringDigestUnitSel.ID? flowText02 = FixedStringAppStringDigestUnitSel.ID.Dg_Title01_FlowText02;
            FixedStringAppStringDigestUnitSel.ID? flowText03 = FixedStringAppStringDigestUnitSel.ID.Dg_Title01_FlowText03;

            setTitleBarText(titarId, flowText01, flowText02, flowText03);
            return;
        }
        //イベント開催中(レース)
        if (EventOutingFlag)
        {
            //スポット行動
            if (AppScene<AppSceneDigest>.Instance.data.Digest.BasicInfo.type == 99)
            {
                // Digest type 99 is tested before EmergencyFlag, so a type-99 outing always gets
                // this two-line bar and never the emergency one.
                FixedStringAppStringDigestUnitSel.ID titarId = FixedStringAppStringDigestUnitSel.ID.Dg_Title06;
                FixedStringAppStringDigestUnitSel.ID flowText01 = FixedStringAppStringDigestUnitSel.ID.Dg_Title10_FlowText07;
                FixedStringAppStringDigestUnitSel.ID? flowText02 = FixedStringAppStringDigestUnitSel.ID.Dg_Title10_FlowText08;

                // flowText03 falls back to its null default, which the enum overload turns into ID
                // 0 and the int overload into a null third text.
                setTitleBarText(titarId, flowText01, flowText02);
                return;
            }

            if (EmergencyFlag)
            {
                FixedStringAppStringDigestUnitSel.ID titarId = FixedStringAppStringDigestUnitSel.ID.Dg_Title07;
                FixedStringAppStringDigestUnitSel.ID flowText01 = FixedStringAppStringDigestUnitSel.ID.Dg_Title10_FlowText04;
                FixedStringAppStringDigestUnitSel.ID? flowText02 = FixedStringAppStringDigestUnitSel.ID.Dg_Title10_FlowText05;
                FixedStringAppStringDigestUnitSel.ID? flowText03 = FixedStringAppStringDigestUnitSel.ID.Dg_Title10_FlowText06;
                
                setTitleBarText(titarId, flowText01, flowText02, flowText03);
                return;
            }

            {
                // Plain outing case, reached when the type is neither 99 nor 4.
                FixedStringAppStringDigestUnitSel.ID titarId = FixedStringAppStringDigestUnitSel.ID.Dg_Title06;
                FixedStringAppStringDigestUnitSel.ID flowText01 = FixedStringAppStringDigestUnitSel.ID.Dg_Title10_FlowText01;
                FixedStringAppStringDigestUnitSel.ID? flowText02 = FixedStringAppStringDigestUnitSel.ID.Dg_Title10_FlowText02;
                FixedStringAppStringDigestUnitSel.ID? flowText03 = FixedStringAppStringDigestUnitSel.ID.Dg_Title10_FlowText03;

                setTitleBarText(titarId, flowText01, flowText02, flowText03);
            }

            return;
        }
        //イベント開催中(育成)
        if (EventCampFlag)
        {
            if (EmergencyFlag)
            {
                FixedStringAppStringDigestUnitSel.ID titarId = FixedStringAppStringDigestUnitSel.ID.Dg_Title04;
                FixedStringAppStringDigestUnitSel.ID flowText01 = FixedStringAppStringDigestUnitSel.ID.Dg_Title04_FlowText01;
                FixedStringAppStringDigestUnitSel.ID? flowText02 = FixedStringAppStringDigestUnitSel.ID.Dg_Title04_FlowText04;
                FixedStringAppStringDigestUnitSel.ID? flowText03 = FixedStringAppStringDigestUnitSel.ID.Dg_Title04_FlowText05;
                setTitleBarText(titarId, flowText01, flowText02, flowText03);
                return;
            }

            {
                FixedStringAppStringDigestUnitSel.ID titarId = FixedStringAppStringDigestUnitSel.ID.Dg_Title03;
                FixedStringAppStringDigestUnitSel.ID flowText01 = FixedStringAppStringDigestUnitSel.ID.Dg_Title03_FlowText01;
                FixedStringAppStringDigestUnitSel.ID? flowText02 = FixedStringAppStringDigestUnitSel.ID.Dg_Title03_FlowText04;
                FixedStringAppStringDigestUnitSel.ID? flowText03 = FixedStringAppStringDigestUnitSel.ID.Dg_Title03_FlowText05;
                setTitleBarText(titarId, flowText01, flowText02, flowText03);
            }
            return;
        }
        //イベント開催中(公演)
        else
        {
            // Declared without values; every branch below assigns all four IDs and pointName,
            // which definite assignment requires before the reads that follow.
            FixedStringAppStringDigestUnitSel.ID titarId;
            FixedStringAppStringDigestUnitSel.ID flowText01;
            FixedStringAppStringDigestUnitSel.ID? flowText02;
            FixedStringAppStringDigestUnitSel.ID? flowText03;
            string pointName;

            //一般課題
            if (EtudeFlag)
            {
                titarId = FixedStringAppStringDigestUnitSel.ID.Dg_Title05;
                flowText01 = FixedStringAppStringDigestUnitSel.ID.Dg_Title08_FlowText01;
                flowText02 = FixedStringAppStringDigestUnitSel.ID.Dg_Title08_FlowText02;
                flowText03 = FixedStringAppStringDigestUnitSel.ID.Dg_Title06_FlowText01;

                // On the Etude path the third text's placeholder gets the OhineriPt string instead
                // of the event point name.
                pointName = SysString.OhineriPt; //「応援Pt」
            }
            else
            {
                if (EmergencyFlag)
                {
                    titarId = FixedStringAppStringDigestUnitSel.ID.Dg_Title04;
                    flowText01 = FixedStringAppStringDigestUnitSel.ID.Dg_Title04_FlowText01;
                    flowText02 = FixedStringAppStringDigestUnitSel.ID.Dg_Title07_FlowText02;
                    flowText03 = FixedStringAppStringDigestUnitSel.ID.Dg_Title07_FlowText03;
                }
                else 
                {
                    titarId = FixedStringAppStringDigestUnitSel.ID.Dg_Title03;
                    flowText01 = FixedStringAppStringDigestUnitSel.ID.Dg_Title03_FlowText01;
                    flowText02 = FixedStringAppStringDigestUnitSel.ID.Dg_Title06_FlowText02;
                    flowText03 = FixedStringAppStringDigestUnitSel.ID.Dg_Title06_FlowText03;
                }

                // Non-Etude performances, emergency or not, use the event's own point name for the
                // third text.
                pointName = SysString.GetEventPointName(AppScene<AppSceneDigest>.Instance.data.EventInfo.event_point_name_id);
            }

            string titarText = SysString.GetDigestUnitSel(titarId);
            string flowText01Text = SysString.GetDigestUnitSel(flowText01);
            
            // The casts unwrap the nullable IDs; every branch above assigned both a non-null
            // value.
            string flowText02Text = SysString.GetDigestUnitSel((FixedStringAppStringDigestUnitSel.ID)flowText02);
            string flowText03Text = SysString.GetDigestUnitSel((FixedStringAppStringDigestUnitSel.ID)flowText03);

            // The second text is always formatted with the event point name, while the third uses
            // pointName; they differ only on the Etude path, where flowText02 still shows the
            // event point name but flowText03 shows OhineriPt. string.Format ignores the argument
            // when a text has no placeholder.
            flowText02Text = string.Format(flowText02Text, SysString.GetEventPointName(AppScene<AppSceneDigest>.Instance.data.EventInfo.event_point_name_id));
            flowText03Text = string.Format(flowText03Text, pointName);

            // Strings go straight to the string overload, so the positive-ID check and assert in
            // the int overload do not run for this branch.
            setTitleBarText(titarText, flowText01Text, flowText02Text, flowText03Text);
        }
    }

    /// <summary>
    /// Guest variant: the title always comes from the raw ID 1598, and only the three flow lines
    /// change with event state, tested in the same order as SetTitleBarText. It resolves strings
    /// itself and never reaches the int overload's ID check.
    /// </summary>
    public static void SetTitleBarText_Guest()
    {
        string titarText = SysString.GetDigestUnitSel(1598);

        //イベント開催前(通常)
        if (!EventFlag)
        {
            string flowText01 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title02_FlowText01);
            string flowText02 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title02_FlowText02);
            string flowText03 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title02_FlowText03);

            setTitleBarText(titarText, flowText01, flowText02, flowText03);

            return;
        }
        //イベント開催中(レース)
        if (EventOutingFlag)
        {
            //スポット行動
            if (AppScene<AppSceneDigest>.Instance.data.Digest.BasicInfo.type == 99)
            {
                // Type 99 is tested here without any emergency check, and every outing branch
                // fills all three lines.
                string flowText01 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title02_FlowText01);
                string flowText02 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title05_FlowText02);
                string flowText03 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title02_FlowText02);

                setTitleBarText(titarText, flowText01, flowText02, flowText03);

                return;
            }
            else
            {
                
                string flowText01 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title10_FlowText09);
                string flowText02 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title05_FlowText02);
                string flowText03 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title02_FlowText01);

                setTitleBarText(titarText, flowText01, flowText02, flowText03);

                return;
            }
        }
        //イベント開催中(育成)
        if (EventCampFlag)
        {
            // Camp lines are fetched first; the third is then cleared for emergencies.
            string flowText01 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title09_FlowText01);
            string flowText02 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title09_FlowText03);
            string flowText03 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title09_FlowText02);
            // Camp is not outing, so EmergencyFlag here means digest type 3; a null third text
            // leaves that line empty on the bar.
            if (EmergencyFlag)
                flowText03 = null;

            setTitleBarText(titarText, flowText01, flowText02, flowText03);

            return;
        }

        //イベント開催中(公演)

        string pointName = SysString.OhineriPt;//「応援Pt」
        // pointName keeps OhineriPt for Etude and switches to the event point name for every other
        // performance event.
        if (!EtudeFlag)
        {
            pointName = SysString.GetEventPointName(AppScene<AppSceneDigest>.Instance.data.EventInfo.event_point_name_id);
        }
        // Only the first line takes a format argument; the other two are used as stored.
        string flowText1 = string.Format(SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title06_FlowText01), pointName);
        string flowText2 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title05_FlowText02);
        string flowText3 = SysString.GetDigestUnitSel(FixedStringAppStringDigestUnitSel.ID.Dg_Title05_FlowText03);

        setTitleBarText(titarText, flowText1, flowText2, flowText3);

    }

    /// <summary>
    /// ダイジェスト公演ユニット選択画面のタイトルバーのテキストを設定する
    /// </summary>
    private static void setTitleBarText(int titleId, int flowText01 ,int flowText02 = 0, int flowText03 = 0)
    {
        // Both required IDs must be positive. For example, (ID A, ID B, 0, 0) yields texts A, B,
        // null, null, while a title or first line of 0 or less sends the else branch.
        if (titleId > 0 && flowText01 > 0)
        {
            string titleText = SysString.GetDigestUnitSel(titleId);
            string flowText01Text = SysString.GetDigestUnitSel(flowText01);
            // The optional IDs use 0 as "no text" and map it to null, unlike the first two, which
            // must be positive.
            string flowText02Text = flowText02 != 0 ? SysString.GetDigestUnitSel(flowText02) : null;
            string flowText03Text = flowText03 != 0 ? SysString.GetDigestUnitSel(flowText03) : null;
            setTitleBarText(titleText, flowText01Text, flowText02Text, flowText03Text);
        }
        else
        {
            // The bar is set to four empty strings before the assert is raised.
            setTitleBarText(string.Empty, string.Empty, string.Empty, string.Empty);
            App.Assert("公演ユニット選択画面でタイトルバーのテキスト設定ができませんでした");
        }
    }
    private static void setTitleBarText(FixedStringAppStringDigestUnitSel.ID title, FixedStringAppStringDigestUnitSel.ID flowText01, FixedStringAppStringDigestUnitSel.ID? flowText02 = null , FixedStringAppStringDigestUnitSel.ID? flowText03 = null)
    {
        // A null ID becomes 0, which the int overload reads as absent; an enum member whose value
        // is 0 would also be read as absent.
        int flowText02Id = flowText02 == null ? 0 : (int)flowText02;
        int flowText03Id = flowText03 == null ? 0 : (int)flowText03;

        setTitleBarText((int)title, (int)flowText01, flowText02Id, flowText03Id);
    }
    private static void setTitleBarText(string title, string flowText01, string flowText02 = null, string flowText03 = null)
    {
        // Every title-bar path in this class ends in this call.
        StaticMenu.Instance.SetTitleBarText(title, flowText01, flowText02, flowText03);
    }

    /// <summary>
    /// 指定したカードがイベントブースト対象のアイドルか調べる
    /// </summary>
    public static UICardIcon.SeasonBadge GetSeasonBadgeType(int cardId_)
    {
        // A card with no boost entry, or any call outside an event, yields a null object and
        // therefore badge 0.
        MEventBoostCardObject mEventBoostCardObject = DigestUnitSelUtil.GetBoostCardInfo(cardId_);
        return CheckBestSeason(mEventBoostCardObject);
    }

    public static UICardIcon.SeasonBadge CheckBestSeason(MEventBoostCardObject mEventBoostCardObject)
	{

        // boost_type is cast straight to SeasonBadge, so master values must line up with that
        // enum's values; 0 stands for no badge.
        return mEventBoostCardObject == null ? 0 : (UICardIcon.SeasonBadge)mEventBoostCardObject.boost_type;

	}

    /// <summary>
    /// Returns null when checkSeason fails or when SysMaster finds no entry for the card in the
    /// event's boostCardList.
    /// </summary>
    public static MEventBoostCardObject GetBoostCardInfo(int cardId_)
    {
        MEventBoostCardObject cardObj = null;
        if (checkSeason())
        {
            cardObj = SysMaster.GetBoostCardObject(AppScene<AppSceneDigest>.Instance.data.EventInfo.boostCardList, cardId_);
        }
        return cardObj;
    }

    /// <summary>
    /// Gate shared by both boost lookups; when it returns false callers get null or an empty list
    /// instead of reading EventInfo.
    /// </summary>
    private static bool checkSeason()
    {
        bool flag = false;
        if (DigestUnitSelUtil.EventFlag)
        {
            if (AppScene<AppSceneDigest>.Instance.data != null || AppScene<AppSceneDigest>.Instance.data.EventInfo != null)
            {
                flag = true;
            }
        }
        return flag;
    }

    public static List<SysUser.BoostCardParamator> GetBoostCardParamator(int unitNo)
    {
        // Starts as an empty list, so outside events callers get an empty list rather than null;
        // inside events the list comes from SysUser.
        List<SysUser.BoostCardParamator> result = new List<SysUser.BoostCardParamator>();
        if (checkSeason())
        {
            result = SysUser.GetBoostCardObjectList(unitNo, AppScene<AppSceneDigest>.Instance.data.EventInfo.boostCardList);
        }
        return result;
    }

    /// <summary>
    /// Joins the five card numbers of deck entry index with underscores; for card numbers 10, 0, 3,
    /// 7 and 2 the result is "10_0_3_7_2". index must be valid for u_deck_performance.
    /// </summary>
    public static string GetUnitNumString(int index)
    {
        UDeckPerformanceObject pefo = SysUser.Instance.u_deck_performance[index];
        string unitIdList = string.Empty;

        unitIdList += pefo.card_no_1;
        unitIdList += ("_" + pefo.card_no_2);
        unitIdList += ("_" + pefo.card_no_3);
        unitIdList += ("_" + pefo.card_no_4);
        unitIdList += ("_" + pefo.card_no_5);

        return unitIdList;
    }

    /// <summary>
    /// Emergency is judged from the digest type, and the matching type depends on the event kind: 4
    /// for outing events, 3 for every other program type.
    /// </summary>
    public static bool EmergencyFlag
    {
        get
        {
            if (!EventOutingFlag)
            {
                return AppScene<AppSceneDigest>.Instance.data.Digest.BasicInfo.type == 3;
            }
            return AppScene<AppSceneDigest>.Instance.data.Digest.BasicInfo.type == 4;
        }
    }

    /// <summary>
    /// Counts program types 3 through 8 as events; 1, 2 and anything above 8 fall through to the
    /// non-event paths.
    /// </summary>
    public static bool EventFlag
    {
        get
        {
            int programType = AppScene<AppSceneDigest>.Instance.data.BasicInfo.programType;
            return programType == 3 || programType == 4 || programType == 5 || programType == 6 || programType == 7 || programType == 8;
        }
    }

    /// <summary>
    /// Each single-type flag below tests one programType value, and all of them lie inside
    /// EventFlag's 3–8 range, so any of them being true implies EventFlag.
    /// </summary>
    public static bool EventVoteFlag
    {
        get { return AppScene<AppSceneDigest>.Instance.data.BasicInfo.programType == 6; }
    }

    public static bool EtudeFlag
    {
        get { return AppScene<AppSceneDigest>.Instance.data.BasicInfo.programType == 5; }
    }

    public static bool EventSeasonFlag
    {
        get { return AppScene<AppSceneDigest>.Instance.data.BasicInfo.programType == 4; }
    }

    public static bool EventCampFlag
    {
        get { return AppScene<AppSceneDigest>.Instance.data.BasicInfo.programType == 7; }
    }

    public static bool EventOutingFlag
    {
        get { return AppScene<AppSceneDigest>.Instance.data.BasicInfo.programType == 8; }
    }

    /// <summary>
    /// 公演進行情報クラスにデータをセットする
    /// </summary>
    public static void SetDigestData(ref DigestData.Info data, int program_id, int performance_id)
    {
        // Fills performance data: master and user records are fetched and checked, common fields
        // are copied, and for event programs event, boost and per-type data follow. The checks log
        // through App.LogFatal; the code below still dereferences both records.
        MProgramPerformanceObject m_performance = SysMaster.GetProgramPerformanceObject(program_id, performance_id);
        if (null == m_performance)
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "]_mProgramPerformanceObject is null");
        }

        UProgramPerformanceObject u_performance = SysUser.GetProgramPerformanceObject(program_id, performance_id);
        if (null == u_performance)
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "][performanceId][" + performance_id + "]SysUser.GetProgramPerformanceObject is null");
        }
        // Compares the ID in the returned user record with the one asked for.
        if (u_performance.performance_id != performance_id)
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "][performanceId][" + performance_id + "]performance ID is not in the user data");
        }
        // showing_flag is stored as an int and Convert.ToInt32(false) is 0, so this matches a
        // performance whose flag is 0.
        if (u_performance.showing_flag == Convert.ToInt32(false))
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "][performanceId][" + performance_id + "]showing_flag is false");
        }

        // BasicInfo takes name and max level from master data and attribute and current level from
        // user data.
        data.BasicInfo.id = performance_id;
        data.BasicInfo.nameId = m_performance.performance_name_id;
        data.BasicInfo.maxLevel = m_performance.max_performance_level;
        data.BasicInfo.attrType = u_performance.attr_type;
        data.BasicInfo.level = u_performance.performance_level;        
        
        data.Digest.BasicInfo.cardId = m_performance.card_id;
        data.Digest.BasicInfo.type = m_performance.performance_type;
        data.Digest.BasicInfo.teamType = m_performance.team_type;

        data.Digest.Point.need = u_performance.need_satisfy_point;
        data.Digest.Point.gave = u_performance.performed_satisfy_point;
        // Remaining points are need minus gave; for need 1000 and gave 350 the value is 650. No
        // clamping is applied.
        data.Digest.Point.remain = data.Digest.Point.need - data.Digest.Point.gave;

        // The preselected deck number is the performance's attribute type, and the boost choice
        // starts at 1.
        data.PlayInfo.SelectedDeckNo = data.BasicInfo.attrType; 
        data.PlayInfo.SelectedBoostNo = 1;

        // programType is read from data and is not written by this method, so the caller must set
        // it before calling.
        Sys.ProgramType programType = (Sys.ProgramType)data.BasicInfo.programType;

        if (!Sys.IsEventProgram(programType)) 
        {
            return;
        }

        // A blank or null date leaves eventCloseDate as it was; a non-blank one goes through
        // DateTime.Parse, which throws FormatException on text it cannot parse.
        string limitedDate = u_performance.performance_limited_date;
        if (!limitedDate.IsNullOrWhiteSpace())
        {
            data.EventInfo.eventCloseDate = System.DateTime.Parse(limitedDate);
        }

        MEventObject m_event = SysMaster.GetEventObject(program_id);
        if (null == m_event)
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "]m_event is null");
        }

        data.EventInfo.eventId = m_event.event_id;
        data.EventInfo.boostId = m_event.event_boost_id;
        data.EventInfo.unit_name_id = m_event.unit_name_id;
        data.EventInfo.item_icon_id = m_event.item_icon_id;
        data.EventInfo.event_point_name_id = m_event.event_point_name_id;
        // eventPointBefore is taken from SysUser before play.
        data.EventInfo.eventPointBefore = SysUser.GetEventPoint(data.EventInfo.eventId);
        List<MEventBoostCardObject> boostObjectList = SysMaster.GetBoostCardObjectList(m_event.event_boost_id);
        // The event's boost list is narrowed to entries for the performance unit type; this is the
        // list GetBoostCardInfo and GetBoostCardParamator read later.
        data.EventInfo.boostCardList = SysMaster.GetUnitTypeBoostObjList(Sys.UnitType.Performance, boostObjectList);

        //育成イベントの場合
        if (data.BasicInfo.programType == 7)
        {
            // For camp events the training card's fields are copied one by one into
            // CampInfo.beforeCardObject.
            UEventTrainingCardObject eventCard = SysUser.GetEventTrainingCardObject(data.EventInfo.eventId);
            data.Digest.CampInfo.beforeCardObject.card_id = eventCard.card_id;
            data.Digest.CampInfo.beforeCardObject.card_level = eventCard.card_level;
            data.Digest.CampInfo.beforeCardObject.unit_get_point = eventCard.unit_get_point;
            data.Digest.CampInfo.beforeCardObject.star_level = eventCard.star_level;
            data.Digest.CampInfo.beforeCardObject.specialtraining = eventCard.specialtraining;
            data.Digest.CampInfo.beforeCardObject.get_flag = eventCard.get_flag;

            UEventObject uEvent = SysUser.GetEventObject(data.EventInfo.eventId);

            if (null != uEvent)
            {
                // The extra level is set only when the user event flag equals 1 and the master
                // record has a non-null add_performance_level; otherwise addPerformanceLevel and
                // the flag keep their previous values.
                bool addPerformanceLevelFlag = uEvent.add_performance_level_flag == 1;
                bool showingFlag = m_performance.add_performance_level != null;

                if (showingFlag && addPerformanceLevelFlag)
                {
                    // The cast unwraps the nullable master level, which the check above found
                    // non-null.
                    data.BasicInfo.addPerformanceLevel = (int)m_performance.add_performance_level;
                    data.Digest.CampInfo.addPerformanceLevelFlag = addPerformanceLevelFlag;
                }
            }
        }

        // Vote events (type 6) also store the vote point from SysUser before play.
        if (data.BasicInfo.programType == 6)
        {
            data.Vote.EventInfo.eventVoteBefore = SysUser.GetVoteEventPoint(data.EventInfo.eventId);
        }
    }

    /// <summary>
    /// 公演進行情報クラスにデータをセットする
    /// </summary>
    public static void SetEtudeData(ref DigestData.Info data, int program_id, int etude_id)
    {
        // Same flow as SetDigestData, but for etude records: it fills Etude fields instead of
        // Digest ones and sets no digest type, so EmergencyFlag reads whatever
        // Digest.BasicInfo.type already held.
        MProgramEtudeObject m_etude = SysMaster.GetMProgramEtudeObject(program_id, etude_id);
        if (null == m_etude)
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "]m_mProgramEtudeObject is null");
        }

        UProgramEtudeObject u_etude = SysUser.GetProgramEtudeObject(program_id, etude_id);
        if (null == u_etude)
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "][etudeId][" + etude_id + "]SysUser.GetProgramEtudeObject is null");
        }
        // Compares the ID in the returned user record with the one asked for.
        if (u_etude.etude_id != etude_id)
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "][etude_id][" + etude_id + "]etude ID is not in the user data");
        }
        if (u_etude.showing_flag == Convert.ToInt32(false))
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "][etudeId][" + etude_id + "]showing_flag is false");
        }

        data.BasicInfo.id = etude_id;
        data.BasicInfo.nameId = m_etude.etude_name_id;
        data.BasicInfo.attrType = u_etude.attr_type;
        data.BasicInfo.level = u_etude.etude_level;
        data.BasicInfo.maxLevel = m_etude.max_etude_level;

        data.Etude.BasicInfo.rivalLeader = m_etude.boss_resource_string;
        // Indexes 0 through 4 are read directly, so sdchara_resource_list must hold at least five
        // entries or indexing throws.
        data.Etude.BasicInfo.rivalMob1 = m_etude.sdchara_resource_list[0];
        data.Etude.BasicInfo.rivalMob2 = m_etude.sdchara_resource_list[1];
        data.Etude.BasicInfo.rivalMob3 = m_etude.sdchara_resource_list[2];
        data.Etude.BasicInfo.rivalMob4 = m_etude.sdchara_resource_list[3];
        data.Etude.BasicInfo.rivalMob5 = m_etude.sdchara_resource_list[4];

        // Etude keeps a clear target and a gauge maximum and does not compute a remaining value.
        data.Etude.Point.need = u_etude.need_clear_point;
        data.Etude.Point.max = u_etude.gauge_max_point;

        data.PlayInfo.SelectedDeckNo = data.BasicInfo.attrType;
        data.PlayInfo.SelectedBoostNo = 1;

        // As in SetDigestData, programType must already be set on data by the caller.
        Sys.ProgramType programType = (Sys.ProgramType)data.BasicInfo.programType;

        if (!Sys.IsEventProgram(programType))
        {
            return;
        }


        string limitedDate = u_etude.etude_limited_date;
        // Blank dates leave eventCloseDate as it was; non-blank ones are parsed with
        // DateTime.Parse.
        if (!limitedDate.IsNullOrWhiteSpace())
        {
            data.EventInfo.eventCloseDate = System.DateTime.Parse(limitedDate);
        }

        MEventObject m_event = SysMaster.GetEventObject(program_id);
        if (null == m_event)
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "]m_event is null");
        }

        data.EventInfo.eventId = m_event.event_id;
        data.EventInfo.boostId = m_event.event_boost_id;
        data.EventInfo.unit_name_id = m_event.unit_name_id;
        data.EventInfo.item_icon_id = m_event.item_icon_id;
        data.EventInfo.event_point_name_id = m_event.event_point_name_id;
        data.EventInfo.eventPointBefore = SysUser.GetEventPoint(data.EventInfo.eventId);
        List<MEventBoostCardObject> boostObjectList = SysMaster.GetBoostCardObjectList(m_event.event_boost_id);
        data.EventInfo.boostCardList = SysMaster.GetUnitTypeBoostObjList(Sys.UnitType.Performance, boostObjectList);

        // Only Etude events (type 5) record the rival name ID and the remaining event points.
        if (data.BasicInfo.programType == 5)
        {
            data.Etude.EventInfo.m_rivalNameId = m_event.rival_name_id;
            data.Etude.EventInfo.remainingPoint = SysUser.GetRemainingEventPoint(data.EventInfo.eventId);
        }

    }



    /// <summary>
    /// アウティング公演進行情報クラスにデータをセットする
    /// </summary>
    public static void SetOutingData(ref DigestData.Info data, int program_id, int outing_id, int spot_id)
    {
        // Outing counterpart of SetDigestData: it writes the same Digest fields from outing
        // records, then for event programs adds the spot ID, end date, spot points and the extra
        // outing level.
        MProgramOutingObject m_outing = SysMaster.GetProgramOutingObject(program_id, outing_id);
        if (null == m_outing)
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "]_mProgramOutingObject is null");
        }

        UProgramOutingObject u_outing = SysUser.GetProgramOutingObject(program_id, outing_id);
        if (null == u_outing)
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "][performanceId][" + outing_id + "]SysUser.GetProgramOutingObject is null");
        }
        // Compares the ID in the returned user record with the one asked for.
        if (u_outing.outing_id != outing_id)
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "][performanceId][" + outing_id + "]outing ID is not in the user data");
        }
        if (u_outing.showing_flag == Convert.ToInt32(false))
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "][performanceId][" + outing_id + "]showing_flag is false");
        }

        data.BasicInfo.id = outing_id;
        data.BasicInfo.nameId = m_outing.outing_name_id;
        data.BasicInfo.maxLevel = m_outing.max_outing_level;
        data.BasicInfo.attrType = u_outing.attr_type;
        data.BasicInfo.level = u_outing.outing_level;

        data.Digest.BasicInfo.cardId = m_outing.card_id;
        // outing_type becomes Digest.BasicInfo.type, the value EmergencyFlag compares with 4 and
        // the title-bar methods compare with 99.
        data.Digest.BasicInfo.type = m_outing.outing_type;
        data.Digest.BasicInfo.teamType = m_outing.team_type;

        data.Digest.Point.need = u_outing.need_satisfy_point;
        data.Digest.Point.gave = u_outing.outed_satisfy_point;
        // Remaining points are need minus outed points, computed as in SetDigestData.
        data.Digest.Point.remain = data.Digest.Point.need - data.Digest.Point.gave;

        data.PlayInfo.SelectedDeckNo = data.BasicInfo.attrType;
        data.PlayInfo.SelectedBoostNo = 1;

        Sys.ProgramType programType = (Sys.ProgramType)data.BasicInfo.programType;

        if (!Sys.IsEventProgram(programType))
        {
            return;
        }

        // spot_id is stored only for event programs; for non-event programs the method has already
        // returned and spot_id is unused.
        data.Digest.OutingInfo.spot_id = spot_id;

        string limitedDate = u_outing.outing_limited_date;
        if (!limitedDate.IsNullOrWhiteSpace())
        {
            data.EventInfo.eventCloseDate = System.DateTime.Parse(limitedDate);
        }

        MEventObject m_event = SysMaster.GetEventObject(program_id);
        if (null == m_event)
        {
            App.LogFatal(Sys.GetLastScene() + "[programId][" + program_id + "]m_event is null");
        }

        string ed_dt = m_event.ed_date;
        // Only outing data records the event end date, taken from the master event's ed_date;
        // blank values leave eventEndDate unchanged.
        if (!ed_dt.IsNullOrWhiteSpace())
        {
            data.EventInfo.eventEndDate = System.DateTime.Parse(ed_dt);
        }

        data.EventInfo.eventId = m_event.event_id;
        data.EventInfo.boostId = m_event.event_boost_id;
        data.EventInfo.unit_name_id = m_event.unit_name_id;
        data.EventInfo.item_icon_id = m_event.item_icon_id;
        data.EventInfo.event_point_name_id = m_event.event_point_name_id;

        // Points before play come from the user's record for this spot; when it is null,
        // eventPointBefore keeps its previous value.
        UEventOutingSpotObject uSpot = SysUser.GetEventOutingSpotObject(m_event.event_id, spot_id);
        if (uSpot != null)
        {
            data.EventInfo.eventPointBefore = uSpot.event_point;
        }

        List<MEventBoostCardObject> boostObjectList = SysMaster.GetBoostCardObjectList(m_event.event_boost_id);
        data.EventInfo.boostCardList = SysMaster.GetUnitTypeBoostObjList(Sys.UnitType.Performance, boostObjectList);

        // Unlike SetDigestData, this step runs for every event program type, not only camp.
        UEventObject uEvent = SysUser.GetEventObject(data.EventInfo.eventId);

        if (null != uEvent)
        {
            bool addPerformanceLevelFlag = uEvent.add_performance_level_flag == 1;

            bool showingFlag = m_outing.add_outing_level != null;

            if (showingFlag && addPerformanceLevelFlag)
            {
                // The outing level is stored in addPerformanceLevel, and
                // OutingInfo.isAddOutingLevel is set in place of CampInfo's flag.
                data.BasicInfo.addPerformanceLevel = (int)m_outing.add_outing_level;
                data.Digest.OutingInfo.isAddOutingLevel = addPerformanceLevelFlag;
            }
        }
    }
}
