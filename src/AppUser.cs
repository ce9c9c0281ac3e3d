/*
 * Extrapolates per-player values between server calls: a server-anchored clock and two
 * time-recovering pools, Lp and Sp. Each pool keeps the server amount, the seconds until its next
 * point and the local UTC time those were copied. The static getters add points from elapsed time,
 * using Sys intervals and caps from the rank master or Sys. BeforeRequest records the user-status
 * update counter and AfterRequest compares it, refreshing both pools from SysUser and rescheduling
 * their full-recovery notifications only when it changed.
 */
using System;
using UnityEngine;

/// <summary>
/// プレイヤー情報です.
/// </summary>
public class AppUser : MonoSingleton<AppUser>
{
    /// <summary>
    /// レビュー環境ですか？
    /// </summary>
    [SerializeField]
    private bool m_isReview = false;

    /// <summary>
    /// レビュー環境ですか？
    /// </summary>
    public bool IsReview
    {
        get { return m_isReview; }
        set { m_isReview = value; }
    }

    /// <summary>
    /// 引継ぎに成功したら呼ぶ.
    /// </summary>
    public static void SuccessHandover()
    {
        // サーバで保持しているステータスが不正で上書きされるもの対策でローカルに開いているタブ系は保存している
        AppSaveDataManager.SetInt(SysOption.localKeyJukebox1, 0);
        AppSaveDataManager.SetInt(SysOption.localKeyJukebox2, 0);
        AppSaveDataManager.SetInt(SysOption.localKeyJukebox3, 0);
        AppSaveDataManager.SetInt("KEYUPDATELOBIICON", 0);
        AppSaveDataManager.SetInt("KEYUPDATELOBINAME", 0);
        AppSaveDataManager.SetInt(SysOption.localKeyTitleScreen, SysOption.optionTitleScreenInit);
        // These two keys are deleted rather than reset, and Save then writes all changes together.
        AppSaveDataManager.DeleteInt("OutingMap_SelectedOutingSpot");
        AppSaveDataManager.DeleteInt("OutingMap_AccessedOutingEvent");
        AppSaveDataManager.Save();
    }

    // 日付管理
    private DateTime m_LASTSERVERDATE = DateTime.UtcNow;    //< サーバ上の最終日付
    /// <summary>
    /// Local UTC moment at which m_LASTSERVERDATE was stored; time elapsed since then is added to
    /// the server date.
    /// </summary>
    private DateTime m_LASTDATETIME = DateTime.UtcNow;      //< m_LASTSERVERDATEを取得したタイミングの日付
    public static DateTime Date { get { return MonoSingleton<AppUser>.Instance.getDate(); } }
    /// <summary>
    /// 日付を取得する
    /// ローカルの日付変更に対応しています
    /// </summary>
    /// <returns>日時</returns>
    private DateTime getDate()
    {
        DateTime date;
        TimeSpan subtime = DateTime.UtcNow - m_LASTDATETIME;
        // Only whole seconds are added, and nothing below one: a server date S stored 2.7 s ago
        // gives S plus 2 s.
        if (subtime.TotalSeconds >= 1)
        {
            date = m_LASTSERVERDATE.AddSeconds((long)subtime.TotalSeconds);
        }
        else
        {
            date = m_LASTSERVERDATE;
        }

        return date;
    }
    /// <summary>
    /// サーバでの最短更新処理後に呼ぶ
    /// ローカルの日付変更にも対応しています
    /// </summary>
    /// <param name="dateString"></param>
    public void SaveServerTime(string dateString)
    {
        // The anchor resets only on a changed date, so a repeated string keeps the clock running
        // from the earlier anchor.
        if (m_LASTSERVERDATE != SysRequest.StringToDate(dateString))
        {
            m_LASTSERVERDATE = SysRequest.StringToDate(dateString);
            m_LASTDATETIME = DateTime.UtcNow;
        }
    }

    // スタミナ.
    private int m_serverLp = 0;
    /// <summary>
    /// Server-sent seconds from the last update until the next Lp point.
    /// </summary>
    private int m_nextRecoveryTimeLp = 0;
    private DateTime m_LASTUPDATETIME_LP;
    /// <summary>経過秒数取得.</summary>
    private static double lp_subSecound { get { return (DateTime.UtcNow - MonoSingleton<AppUser>.Instance.m_LASTUPDATETIME_LP).TotalSeconds; } }
    /// <summary>Lp実値.</summary>
    public static int Lp
    {
        get
        {
            // At or above the cap the server amount is returned unchanged, even when it exceeds
            // LpMax.
            if (MonoSingleton<AppUser>.Instance.m_serverLp >= LpMax)
            {
                return MonoSingleton<AppUser>.Instance.m_serverLp;
            }
            else
            {
                // 時間があったらMaxにする
                double sub = lp_subSecound - MonoSingleton<AppUser>.Instance.m_nextRecoveryTimeLp;
                int value = (sub >= 0 ? 1 : 0); // 次回回復時間を過ぎている分を足しておく
                // Past the first recovery time, one point plus one per full interval after it is
                // added, then capped. Server 10, cap 20, next 30 s, interval 300 s, 700 s elapsed:
                // sub 670, value 1 + 2, Lp 13.
                value += Mathf.Clamp((int)sub / Sys.LpRecoveryTime, 0, LpMax);
                int lp = MonoSingleton<AppUser>.Instance.m_serverLp + value;
                return lp >= LpMax ? LpMax : lp;
            }
        }
    }
    /// <summary>Lp上限値.</summary>
    public static int LpMax
    {
        get
        {
            // With no user, status or rank row the cap is 0, so Lp returns a non-negative server
            // amount as is.
            if (SysUser.Instance != null)
            {
                if (SysUser.Instance.u_status != null)
                {
                    int playerRank = SysUser.Instance.u_status.player_rank;
                    var PlayerRankObject = SysMaster.GetPlayerRankObject(playerRank);
                    if (PlayerRankObject != null)
                    {
                        return PlayerRankObject.lp_max;
                    }
                    return 0;
                }
            }
            return 0;
        }
    }
    /// <summary>Lp次回回復までの残り秒数.（最大値での計算）</summary>
    public static int Lp_remainingTime
    {
        get
        {
            // 計算
            double sub = lp_subSecound - MonoSingleton<AppUser>.Instance.m_nextRecoveryTimeLp;
            // Before the first recovery this is the time left to it; after, the rest of the
            // current interval: sub 670 with interval 300 leaves 230 s.
            if (sub < 0)
            {
                return (int)(MonoSingleton<AppUser>.Instance.m_nextRecoveryTimeLp - lp_subSecound);
            }

            double restTime = sub % Sys.LpRecoveryTime; // 余り
            return (int)(Sys.LpRecoveryTime - restTime);
        }
    }
    /// <summary>スタミナ全回復までの必要秒数取得.</summary>
    public static int GetFullTimeLp
    {
        get
        {
            int result = 0;
            if (Lp < LpMax)
            {
                // The point now recovering is covered by Lp_remainingTime, so the rest count as
                // whole intervals: cap 20, Lp 13 gives 6 × 300 + 230 = 2030 s.
                int work = LpMax - (Lp + 1);    // 自分をひく
                result = work * Sys.LpRecoveryTime + Lp_remainingTime;
            }
            return result;
        }
    }

    /// <summary>
    /// サーバ通信後に値を最新化する.
    /// </summary>
    private void updateLp()
    {
        if (SysUser.Instance != null)
        {
            if (SysUser.Instance.u_status != null)
            {
                // The local stamp becomes the zero point for all Lp extrapolation.
                m_serverLp = SysUser.Instance.u_status.lp;
                m_nextRecoveryTimeLp = SysUser.Instance.u_status.lp_next_recovery_time;
                m_LASTUPDATETIME_LP = DateTime.UtcNow;

            }
        }
        // Runs even when no status was copied, so the reminder follows the current values.
        LocalPush_lp();
    }
    
    public void LocalPush_lp()
    {
        if (MonoSingleton<UTNotificationsManager>.Instance != null)
        {
            // Slot 1 is cancelled before reserving, and nothing is reserved when the pool is
            // already full.
            MonoSingleton<UTNotificationsManager>.Instance.LocalPushCancel(1);
            int MaxTime = GetFullTimeLp;
            if (MaxTime > 0)
            {
                MonoSingleton<UTNotificationsManager>.Instance.LocalPushReservation(MaxTime, 1);
            }
        }
    }

    private int m_serverSp = 0;
    private int m_nextRecoveryTimeSp = 0;
    private DateTime m_LASTUPDATETIME_SP;
    /// <summary>経過秒数取得.</summary>
    private static double sp_subSecound { get { return (DateTime.UtcNow - MonoSingleton<AppUser>.Instance.m_LASTUPDATETIME_SP).TotalSeconds; } }
    /// <summary>スタミナ実値.</summary>
    public static int Sp
    {
        get
        {
            if (MonoSingleton<AppUser>.Instance.m_serverSp >= SpMax)
            {
                return MonoSingleton<AppUser>.Instance.m_serverSp;
            }
            else
            {
                // 時間があったらMaxにする
                double sub = sp_subSecound - MonoSingleton<AppUser>.Instance.m_nextRecoveryTimeSp;
                int value = (sub >= 0 ? 1 : 0); // 次回回復時間を過ぎている分を足しておく
                // Dividing in double before truncating gives the same count as Lp's integer form,
                // since a negative sub clamps to 0 either way.
                value += Mathf.Clamp((int)(sub / Sys.SpRecoveryTime), 0, SpMax);

                int sp = MonoSingleton<AppUser>.Instance.m_serverSp + value;
                return sp >= SpMax ? SpMax : sp;
            }
        }
    }
    /// <summary>スタミナ上限値.</summary>
    public static int SpMax { get { return Sys.SpMaxNum; } }
    /// <summary>Sp次回回復までの残り秒数.（最大値での計算）</summary>
    public static int Sp_remainingTime
    {
        get
        {
            // 計算
            double sub = sp_subSecound - MonoSingleton<AppUser>.Instance.m_nextRecoveryTimeSp;
            if (sub < 0)
            {
                return (int)(MonoSingleton<AppUser>.Instance.m_nextRecoveryTimeSp - sp_subSecound);
            }

            double restTime = sub % Sys.SpRecoveryTime; // 余り
            // Same remaining-time rule as Lp_remainingTime, using the Sp interval.
            return (int)(Sys.SpRecoveryTime - restTime);
        }
    }
    /// <summary>スタミナ全回復までの必要秒数取得.</summary>
    public static int GetFullTimeSp
    {
        get
        {
            int result = 0;
            if (Sp < SpMax)
            {
                int work = SpMax - (Sp + 1);    // 自分をひく
                // Same count as GetFullTimeLp, using the Sp interval and cap.
                result = work * Sys.SpRecoveryTime + Sp_remainingTime;
            }
            return result;
        }
    }

    /// <summary>
    /// サーバ通信後に値を最新化する.
    /// </summary>
    private void updateSp()
    {
        // サーバから値を取得
        if (SysUser.Instance != null)
        {
            if (SysUser.Instance.u_status != null)
            {
                // Same refresh as updateLp, with Sp values and notification slot 2.
                m_serverSp = SysUser.Instance.u_status.sp;
                m_nextRecoveryTimeSp = SysUser.Instance.u_status.sp_next_recovery_time;
                m_LASTUPDATETIME_SP = DateTime.UtcNow;

            }
        }
        localPush_sp();
    }

    private void localPush_sp()
    {
        if (MonoSingleton<UTNotificationsManager>.Instance != null)
        {
            MonoSingleton<UTNotificationsManager>.Instance.LocalPushCancel(2);
            int MaxTime = GetFullTimeSp;
            if (MaxTime > 0)
            {
                MonoSingleton<UTNotificationsManager>.Instance.LocalPushReservation(MaxTime, 2);
            }
        }
    }

    /// <summary>
    /// ランク.
    /// </summary>
    public static int Rank
    {
        get
		{
			if (SysUser.Instance != null)
			{
				if (SysUser.Instance.u_status != null)
				{
					return SysUser.Instance.u_status.player_rank;
				}
				return 0;
			}
			return 0;
        }
    }
    /// <summary>
    /// 上限ランク.
    /// </summary>
    public static int RankMax
    {
        get
        {
            // The last row's player_rank is taken as the highest rank, so the master must be
            // non-empty.
            int max = SysMaster.Instance.m_player_rank.Length;
            var rankObject = SysMaster.Instance.m_player_rank[ max - 1 ];
            return rankObject.player_rank;
        }
    }

    /// <summary>
    /// リクエスト前から
    /// </summary>
    public void BeforeRequest()
    {
        // Must run before the request so AfterRequest can tell whether the response updated user
        // status.
        m_lastCountOfUpdatedUStatus = Comm.ApiCommManager.Instance.DataStoreReader.CountOfUpdatedUStatus;
    }
    /// <summary>
    /// リクエスト後に値を最新化する.
    /// </summary>
    public void AfterRequest()
    {
        // サーバから値を取得できていれば
        if (m_lastCountOfUpdatedUStatus != Comm.ApiCommManager.Instance.DataStoreReader.CountOfUpdatedUStatus)
        {
            // Pools refresh only when the counter moved, so responses without user status keep the
            // earlier extrapolation.
            updateLp();
            updateSp();
        }
    }

    private int m_lastCountOfUpdatedUStatus;

    // フレンド.
    /// <summary>
    /// フレンド要求用の招待IDを取得していることの宣言（外部からも参照可能に）
    /// </summary>
    public bool IsRequiredPlayerInfo { get; set; }

    //未読情報保持用
    public string DateFriendList { get; set; }//招待情報
    public string DateFriendAccept { get; set; }//承認情報
    public void RefreshStatus()
    {
    }
}
