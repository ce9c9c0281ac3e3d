/*
 * Picks and plays character voices on the my-page for each filled favourite slot. Initialize must
 * run first. It builds four time-of-day windows from the date captured in now. Then, for each of
 * six favourite slots, it filters the voice master by character, date window, birthday and time of
 * day. Per slot it stores the full list, a queue of non-zero-priority voices and two cue sheet
 * infos. AddCueSheet registers those cue sheets and RemoveCueSheet releases them. VoicePlay stops
 * the previous voice through VoiceStop, drains the priority queue one voice per call, and then
 * picks random voices that are not login voices.
 */
using Comm.Core.Api.GenericObjects.Master.MVoice;
using static Sys;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MypageVoiceManager : MonoSingleton<MypageVoiceManager>
{
    /// <summary>
    /// 優先度
    /// </summary>
    private enum VoicePriority
    {
        General = 0,    // 一般
        UserBirthday = 30,  // ユーザー誕生日
        CharaBirthday = 40,  // キャラ誕生日
        Special = 50,  // 特別
        Login = 60,  // ログイン
    }

    /// <summary>
    /// 時間帯区分
    /// </summary>
    private enum TimeZone
    {
        /// <summary>
        /// Values match the time_period_type column tested in generalVoiceCheck.
        /// </summary>
        Morning = 1,    // 朝
        Noon = 2,    // 昼
        Night = 3,     // 夜
        LateNight = 4,    // 深夜
    }

    /// <summary>
    /// 朝の始まり
    /// </summary>
    private DateTime startMorning;

    /// <summary>
    /// 朝の終わり
    /// </summary>
    private DateTime endMorning;

    /// <summary>
    /// 昼の始まり
    /// </summary>
    private DateTime startNoon;

    /// <summary>
    /// 昼の終わり
    /// </summary>
    private DateTime endNoon;

    /// <summary>
    /// 夜の始まり
    /// </summary>
    private DateTime startNight;

    /// <summary>
    /// 夜の終わり
    /// </summary>
    private DateTime endNight;

    /// <summary>
    /// 深夜の始まり
    /// </summary>
    private DateTime startLateNight;

    /// <summary>
    /// 深夜の終わり
    /// </summary>
    private DateTime endLateNight;

    /// <summary>
    /// 日付用
    /// </summary>
    private DateTime now = AppUser.Date;

    /// <summary>
    /// 一日
    /// </summary>
    private TimeSpan oneDaySpan = new TimeSpan(1, 0, 0, 0);

    /// <summary>
    /// キャラごとのCueSheetを保存する
    /// </summary>
    public Dictionary<int, AppCueSheet> charaCueSheetDic = new Dictionary<int, AppCueSheet>();

    /// <summary>
    /// キャラごとのCueSheetInfoを保存する
    /// </summary>
    public Dictionary<int, List<SysSound.CueSheetInfo>> charaCueSheetInfoDic = new Dictionary<int, List<SysSound.CueSheetInfo>>();

    /// <summary>
    /// キャラごとのマイページ用ボイスを保存する
    /// </summary>
    public Dictionary<int, List<MVoiceObject>> charaVoiceDic = new Dictionary<int, List<MVoiceObject>>();

    /// <summary>
    /// キャラごとのprio0以上のデータを持っておく
    /// </summary>
    public Dictionary<int, List<MVoiceObject>> priorityVoiceDic = new Dictionary<int, List<MVoiceObject>>();

    /// <summary>
    /// 今再生中のボイス
    /// </summary>
    private string m_playingCueName = string.Empty;

    /// <summary>
    /// ユーザー誕生日フラグ
    /// </summary>
    private int? userBirthdayFlag = null;

    /// <summary>
    /// 初期化
    /// </summary>
    public void Initialize()
    {
        // All windows use the calendar day of now, which is read once when the instance is
        // created, so a long session keeps the first day's windows. Each window ends at :59:59;
        // for example, morning runs from 04:00:00 to 09:59:59.
        startMorning = new DateTime(now.Year, now.Month, now.Day, 4, 0, 0);
        endMorning = new DateTime(now.Year, now.Month, now.Day, 9, 59, 59);

        startNoon = new DateTime(now.Year, now.Month, now.Day, 10, 0, 0);
        endNoon = new DateTime(now.Year, now.Month, now.Day, 15, 59, 59);

        startNight = new DateTime(now.Year, now.Month, now.Day, 16, 0, 0);
        endNight = new DateTime(now.Year, now.Month, now.Day, 21, 59, 59);

        startLateNight = new DateTime(now.Year, now.Month, now.Day, 22, 0, 0);
        // Late night crosses midnight. The end is built as 03:59:59 of the same day and then moved
        // one day forward, giving 22:00:00 today to 03:59:59 tomorrow.
        endLateNight = new DateTime(now.Year, now.Month, now.Day, 3, 59, 59);
        endLateNight = endLateNight.Add(oneDaySpan);

        // 編成しているキャラの名前を保存する
        searchFavoriteList();
    }

    /// <summary>
    /// お気に入りリストを探す
    /// </summary>
    private void searchFavoriteList()
    {
        // Six favourite slots are scanned. The slot index, not the character id, becomes the key
        // in every per-slot dictionary, and empty slots get no entries.
        const int ARRAY_LENGTH = 6;

        for (int i = 0; i < ARRAY_LENGTH; i++)
        {
            if (AppScene<AppSceneMypage>.Instance.favoriteUnitArray[i] != null)
            {
                // Resolves slot, then owned card, then card master row, then chara_id.
                var cardId = SysUser.GetCardObject(AppScene<AppSceneMypage>.Instance.favoriteUnitArray[i].Value).card_id;
                var charaId = SysMaster.GetCardObject(cardId).chara_id;

                var mypageVoiceObjectList = getMypageVoiceObjectList(charaId);

                setVoiceList(i, charaId, mypageVoiceObjectList);
            }
        }
    }

    /// <summary>
    /// マイページで使用できるボイスのリストを返す
    /// </summary>
    /// <param name="chara_id"></param>
    /// <returns></returns>
    private List<MVoiceObject> getMypageVoiceObjectList(int chara_id)
    {
        List<MVoiceObject> returnList = new List<MVoiceObject>();

        // With no voice master at all, this returns null rather than an empty list.
        if (SysMaster.Instance.m_voice == null || SysMaster.Instance.m_voice.Length == 0)
        {
            return null;
        }

        foreach (MVoiceObject obj in SysMaster.Instance.m_voice)
        {
            // 表示対象キャラか
            if (chara_id == obj.chara_id)
            {
                // 現在の時間内なら表示する
                DateTime opDate = DateTime.Parse(obj.op_date);
                // Both ends are inclusive: a voice is kept when op_date <= now <= ed_date.
                if (opDate <= now)
                {
                    DateTime edDate = DateTime.Parse(obj.ed_date);
                    if (now <= edDate)
                    {
                        // 誕生日ボイスだったら
                        if (obj.priority == ((int)VoicePriority.UserBirthday))
                        {
                            // ユーザー誕生日だったら
                            if (userBirthdayCheck() == 1)
                            {
                                // A priority-30 row is only ever kept through the birthday test;
                                // it never reaches the general or special checks.
                                returnList.Add(obj);
                            }
                        }
                        // 一般ボイスだったら
                        else if (generalVoiceCheck(obj))
                        {
                            // Rows that pass no check are dropped, for example a priority-60 login
                            // voice outside its time zone whose package voice_type is 1.
                            returnList.Add(obj);
                        }
                        // 特殊なボイスだったら
                        else if (specialVoiceCheck(obj))
                        {
                            // Any other priority, such as 40 or 50, lands here and is kept
                            // whenever its package voice_type is not 1.
                            returnList.Add(obj);
                        }
                    }
                }
            }
        }

        // 優先度順に並べる
        returnList.Sort(delegate (MVoiceObject a, MVoiceObject b) { return a.priority - b.priority; });

        // Sorted ascending, so priorities 60, 0, 40 become 0, 40, 60, and VoicePlay's queue plays
        // lower non-zero priorities first. List.Sort is not stable, so equal priorities may change
        // places.
        return returnList;
    }

    /// <summary>
    /// 一般ボイスのチェック
    /// </summary>
    /// <param name="obj_"></param>
    /// <returns></returns>
    private bool generalVoiceCheck(MVoiceObject obj_)
    {
        switch (obj_.priority)
        {
            // 「60:ログイン」は時間帯が合っていれば表示する
            case (int)VoicePriority.Login:

                // A login voice without time_period_type never passes here.
                if (obj_.time_period_type.HasValue)
                {
                    switch (obj_.time_period_type.Value)
                    {
                        case (int)TimeZone.Morning:
                            // Window bounds are inclusive at both ends.
                            if (startMorning <= now && endMorning >= now)
                            {
                                return true;
                            }
                            break;
                        case (int)TimeZone.Noon:
                            if (startNoon <= now && endNoon >= now)
                            {
                                return true;
                            }
                            break;
                        case (int)TimeZone.Night:
                            if (startNight <= now && endNight >= now)
                            {
                                return true;
                            }
                            break;
                        case (int)TimeZone.LateNight:
                            // startLateNightはマイページ開始日付のため、ログインアタックに表示されなくなるので1つ前の日付を代入する
                            var prevStartDate = startLateNight.Subtract(oneDaySpan);
                            // Two late-night windows are tried because a login may fall on either
                            // side of midnight. At 02:00, now lies in the window from 22:00 of the
                            // previous day to 03:59:59 today. At 23:00, it lies in today's 22:00
                            // to tomorrow's 03:59:59.
                            var prevEndDate = endLateNight.Subtract(oneDaySpan);

                            // マイページ開始日の前日と、前日+1
                            if (prevStartDate <= now && prevEndDate >= now)
                            {
                                return true;
                            }

                            // マイページ開始日と、翌日
                            if (startLateNight <= now && endLateNight >= now)
                            {
                                return true;
                            }
                            break;
                    }
                }
                break;
            // 「0:一般」はそのまま通す
            case (int)VoicePriority.General:
                // Priority-0 voices always pass, whatever their time fields.
                return true;
        }

        // Login voices outside their zone, and every priority other than 0 and 60, return false
        // here.
        return false;
    }

    /// <summary>
    /// 特殊なボイスのチェック
    /// </summary>
    /// <param name="obj_"></param>
    /// <returns></returns>
    private bool specialVoiceCheck(MVoiceObject obj_)
    {
        // voice_type comes from the voice package master row for the voice's package id;
        // getCueSheetInfo uses the same value 1 to pick a cue sheet.
        int voiceType = SysMaster.GetVoicePackageObject(obj_.voice_package_id).voice_type;

        // 「1:一般ボイス」は通さない
        if (voiceType == 1)
        {
            return false;
        }

        // それ以外は表示する
        return true;
    }

    /// <summary>
    /// 0: ユーザーの誕生日ではない　１:ユーザーの誕生日
    /// </summary>
    /// <returns></returns>
    private int? userBirthdayCheck()
    {
        // The answer is computed on the first call and cached in userBirthdayFlag for the life of
        // the instance.
        if (userBirthdayFlag != null)
        {
            return userBirthdayFlag;
        }

        // Defaults to 0, so a missing birthday counts as not the user's birthday.
        userBirthdayFlag = 0;

        if (SysUser.Instance.birthday != null)
        {
            // Only the month and day of the birthday are used to build today's window.
            var birthdayYear = SysRequest.StringToDate(SysUser.Instance.birthday).Year;
            var birthdayMonth = SysRequest.StringToDate(SysUser.Instance.birthday).Month;
            var birthdayDay = SysRequest.StringToDate(SysUser.Instance.birthday).Day;

            DateTime startDate = new DateTime();
            DateTime endDate = new DateTime();

            // 今年が閏年の場合
            if (DateTime.IsLeapYear(now.Year))
            {
                // In a leap year the birthday is used as is, including 29 February.
                startDate = new DateTime(now.Year, birthdayMonth, birthdayDay, 0, 0, 0);
                endDate = new DateTime(now.Year, birthdayMonth, birthdayDay, 23, 59, 59);
            }
            // 今年が閏年ではない場合かつ、誕生日が閏年だった場合
            else if (birthdayMonth == 2 && birthdayDay == 29)
            {
                // A 29 February birthday in a non-leap year is matched on 1 March instead.
                startDate = new DateTime(now.Year, 3, 1, 0, 0, 0);
                endDate = new DateTime(now.Year, 3, 1, 23, 59, 59);
            }
            // 今年が閏年ではない場合かつ、誕生日が閏年ではなかった場合
            else
            {
                startDate = new DateTime(now.Year, birthdayMonth, birthdayDay, 0, 0, 0);
                endDate = new DateTime(now.Year, birthdayMonth, birthdayDay, 23, 59, 59);
            }

            // The window spans the whole day, 00:00:00 to 23:59:59, inclusive.
            if (startDate <= now && endDate >= now)
            {
                userBirthdayFlag = 1;
            }
        }

        return userBirthdayFlag;
    }

    /// <summary>
    /// 辞書に格納する
    /// </summary>
    /// <param name="charaNumber_"></param>
    /// <param name="charaId_"></param>
    /// <param name="mypageVoiceObjectList_"></param>
    private void setVoiceList(int charaNumber_, int charaId_, List<MVoiceObject> mypageVoiceObjectList_)
    {
        // 辞書に格納
        List<SysSound.CueSheetInfo> list = new List<SysSound.CueSheetInfo>();

        // 常時ボイス
        SysSound.CueSheetInfo generalVoiceInfo = null;
        // list[0] is always the general cue sheet info (year count 0); getCueSheetInfo returns it
        // for voices whose package voice_type is 1.
        generalVoiceInfo = SysSound.GetMyPageVoice(0, charaId_, MypageVoiceType.General);
        list.Add(generalVoiceInfo);

        // 優先度の高いボイス
        var priorityVoiceCount = mypageVoiceObjectList_.Count;
        List<MVoiceObject> priorityVoice = new List<MVoiceObject>();

        for (int i = 0; i < priorityVoiceCount; i++)
        {
            // Every non-zero-priority voice is queued in the ascending order from the sort.
            // VoicePlay drains this queue before falling back to random picks.
            if (mypageVoiceObjectList_[i].priority != 0)
            {
                priorityVoice.Add(mypageVoiceObjectList_[i]);
            }
        }

        // Dictionary.Add throws if the slot key already exists, so these dictionaries are filled
        // only once per instance.
        priorityVoiceDic.Add(charaNumber_, priorityVoice);

        int yearCount = 0;
        if (priorityVoice.Count > 0)
        {
            // The year count comes only from the op_date of the first queued voice, which has the
            // lowest non-zero priority.
            yearCount = Sys.GetYearCount(DateTime.Parse(priorityVoice[0].op_date));
        }

        // 優先度の高いボイス
        if (yearCount <= 0)
        {
            // list[1] is a second general info when there is no priority voice or the year count
            // is 0 or less; otherwise it is the Others info for that year count.
            generalVoiceInfo = SysSound.GetMyPageVoice(0, charaId_, MypageVoiceType.General);
        }
        else
        {
            generalVoiceInfo = SysSound.GetMyPageVoice(yearCount, charaId_, MypageVoiceType.Others);
        }
        list.Add(generalVoiceInfo);

        charaCueSheetInfoDic.Add(charaNumber_, list);

        // The full filtered list, including the priority voices, is what VoicePlay samples
        // randomly once the queue is empty.
        charaVoiceDic.Add(charaNumber_, mypageVoiceObjectList_);
    }

    /// <summary>
    /// CueSheetを追加する
    /// </summary>
    public void AddCueSheet()
    {
        // count keeps running across slots, so keys stay consecutive; RemoveCueSheet relies on
        // this when it walks keys 0 to Count - 1.
        int count = 0;
        // Sorting the keys makes the flattened order independent of the dictionary's enumeration
        // order.
        foreach (int i in charaCueSheetInfoDic.Keys.OrderBy(k => k).ToList())
        {
            // Only the filled favourite slots are visited, in ascending slot order.
            for (int j = 0, max2 = MonoSingleton<MypageVoiceManager>.Instance.charaCueSheetInfoDic[i].Count; j < max2; j++)
            {
                // Cue sheets are flattened into consecutive keys, two per filled slot: the first
                // filled slot uses keys 0 and 1, the next uses 2 and 3.
                charaCueSheetDic.Add(count, AppCueSheetManager.Instance.addCueSheetList(charaCueSheetInfoDic[i][j].cueSheetName, false, charaCueSheetInfoDic[i][j].cueSheetPath));
                count++;
            }
        }
    }

    /// <summary>
    /// CueSheetを削除する
    /// </summary>
    public void RemoveCueSheet()
    {
        // Walks keys 0 to Count - 1 as built by AddCueSheet; a null sheet is skipped.
        int max = charaCueSheetDic.Count;
        for (int i = 0; i < max; i++)
        {
            if (charaCueSheetDic[i] != null)
            {
                AppCueSheetManager.Instance.removeCueSheet(charaCueSheetDic[i].cueSheetName);
            }
        }
    }

    /// <summary>
    /// キャラごとのCueSheetInfoを切り替えて返す
    /// </summary>
    /// <returns></returns>
    private SysSound.CueSheetInfo getCueSheetInfo(int charaNumber_)
    {
        // charaNumber_ must be a filled slot, because empty slots have no entries and the lookup
        // would throw.
        var list = charaCueSheetInfoDic[charaNumber_];
        var voiceObjectList = charaVoiceDic[charaNumber_];

        SysSound.CueSheetInfo cueSheetInfo = null;

        var voiceListCount = voiceObjectList.Count;
        for (int i = 0; i < voiceListCount; i++)
        {
            // 今鳴っているキューが何なのか調べて、常時ボイスなら常時CueSheetInfoを、優先度高めならそっち用のCueSheetInfoを返す
            // 停止するさいには何のボイスかを取得する必要性があるため
            if (m_playingCueName == string.Empty || m_playingCueName == voiceObjectList[i].queue_name.ToString())
            {
                // The loop does not stop at the first match, so the last matching voice decides.
                // With nothing played yet, every voice matches: voice types [1, 2] give list[1],
                // and [2, 1] give list[0].
                int voiceType = SysMaster.GetVoicePackageObject(voiceObjectList[i].voice_package_id).voice_type;

                if (voiceType == 1)
                {
                    cueSheetInfo = list[0];
                    continue;
                }

                cueSheetInfo = list[1];
            }
        }

        // Null when no voice in the slot's list has the playing cue name.
        return cueSheetInfo;
    }

    /// <summary>
    /// ボイスを停止
    /// </summary>
    /// <param name="priorityVoiceDicCount_"></param>
    /// <param name="charaNumber_"></param>
    /// <param name="changeFlag_"></param>
    public void VoiceStop(int priorityVoiceDicCount_, int charaNumber_, bool changeFlag_ = false)
    {
        if (changeFlag_)
        {
            // changeFlag_ means the slot has just changed, so the voice to stop belongs to the
            // previous slot. For example, with 3 entries, slot 0 steps back to 2.
            charaNumber_--;

            if (charaNumber_ < 0)
            {
                charaNumber_ = priorityVoiceDicCount_ - 1;
            }
        }

        var cueSheetInfo = getCueSheetInfo(charaNumber_);

        // 常時ボイスなら止めない。
        if (m_playingCueName != string.Empty && cueSheetInfo != null)
        {
            // Reached only after some voice has played (m_playingCueName is set) and its cue sheet
            // info was found; before the first VoicePlay nothing is stopped.
            var cueSheet = AppCueSheetManager.Instance.getCueSheet(cueSheetInfo.cueSheetName);

            if (cueSheet != null)
            {
                cueSheet.stop();
            }
        }
    }

    /// <summary>
    /// 再生
    /// </summary>
    /// <returns></returns>
    public string VoicePlay(int charaNumber_, bool changeFlag_ = false)
    {
        // ボイスを止めてから再生する
        VoiceStop(priorityVoiceDic.Count, charaNumber_, changeFlag_);

        string serif = string.Empty;

        // 再生するボイスを決める処理
        if (priorityVoiceDic[charaNumber_] != null && priorityVoiceDic[charaNumber_].Count > 0)
        {
            // 再生中のキュー名を保存
            m_playingCueName = priorityVoiceDic[charaNumber_][0].queue_name.ToString();

            // getCueSheetInfo runs after m_playingCueName is updated, so it picks the sheet for
            // the voice about to play, not the one just stopped.
            var cueSheetInfo = getCueSheetInfo(charaNumber_);
            if (cueSheetInfo != null)
            {
                var cueSheet = AppCueSheetManager.Instance.getCueSheet(cueSheetInfo.cueSheetName);

                // 再生
                if (cueSheet != null)
                {
                    cueSheet.playVoice(m_playingCueName, null);
                }

                // サーバーから渡された文字列
                serif = priorityVoiceDic[charaNumber_][0].serif;

                // 再生し終わったのでリストから外す
                priorityVoiceDic[charaNumber_].RemoveAt(0);

                // Each priority voice therefore plays at most once per slot per instance, in queue
                // order.
                return serif;
            }
        }
        else
        {
            // Reached only when the queue is empty. It picks among all filtered voices, which
            // still include the priority ones already played.
            int max = charaVoiceDic[charaNumber_].Count;
            // The int overload excludes max, so rand lies in 0..max-1. With max 0, rand is 0 and
            // the guard below skips the lookup.
            int rand = UnityEngine.Random.Range(0, max);

            if (max > 0 && charaVoiceDic[charaNumber_].Any(v => v.priority != ((int)VoicePriority.Login)))
            {
                // ログインアタック用だったら選ばれないように
                while (charaVoiceDic[charaNumber_][rand].priority == ((int)VoicePriority.Login))
                {
                    // Terminates because the Any check guarantees at least one non-login voice;
                    // each retry is a fresh uniform draw.
                    rand = UnityEngine.Random.Range(0, max);
                }

                // 再生中のキュー名を保存
                m_playingCueName = charaVoiceDic[charaNumber_][rand].queue_name.ToString();

                var cueSheetInfo = getCueSheetInfo(charaNumber_);
                if (cueSheetInfo != null)
                {
                    var cueSheet = AppCueSheetManager.Instance.getCueSheet(cueSheetInfo.cueSheetName);

                    if (cueSheet != null)
                    {
                        cueSheet.playVoice(m_playingCueName, null);
                    }

                    // サーバーから渡された文字列
                    serif = charaVoiceDic[charaNumber_][rand].serif;

                    return serif;
                }
            }
        }

        // Returned when nothing was played, for example when only login voices exist or no cue
        // sheet info matched. A queued priority voice then stays queued, although m_playingCueName
        // already holds its cue name.
        return string.Empty;
    }
}
