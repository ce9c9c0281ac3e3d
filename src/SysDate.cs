/*
 * Date helpers that compare server-supplied limits with AppUser.Date and count anniversary years
 * from AppYearDate.
 */
using System;

/// <summary>
/// 日付に関する関数定義
/// </summary>
public static partial class Sys
{

    /// <summary>
    /// 年間報酬の対象になるお月が過ぎたか判定
    /// </summary>
    /// <param name="limitDateString">期限の日付</param>
    /// <returns></returns>
    public static bool IsOverDate(string limitDateString)
    {
        // A null or empty limit counts as already past, so missing data reads as expired.
        if ( string.IsNullOrEmpty( limitDateString ) ) return true;
        
        // サーバから受け取った文字列を、DateTime型に変換。
	    DateTime limitDate = SysRequest.StringToDate(limitDateString);
	    
	    // 意味的に日付が超過しているかを返します。
	    return IsOverDate(limitDate);
    }

    /// <summary>
    /// 年間報酬の対象になるお月が過ぎたか判定
    /// </summary>
    /// <param name="limitDate">期限の日付</param>
    /// <returns></returns>
    public static bool IsOverDate( DateTime limitDate )
    {
        // The comparison is strict: when AppUser.Date equals the limit, the date is not yet over.
        return ( AppUser.Date > limitDate );
    }

    /// <summary>
    /// 送られてきた日付が、アプリ起動日から何年後か取得する ※起動１年内：１年後も１年目とする 
    /// </summary>
    /// <param name="targetDate">送られてきた日付(判定したい記念日的な)</param>
    /// <returns></returns>
    public static int GetYearCount(DateTime targetDate)
    {
        // 一年後なら記念日の年-アプリ起動日の年で一年目+1
        int yearGap = targetDate.Year - Sys.AppYearDate.Year;
        yearGap += 1;

        // 記念日のより月が少又は月が同じで日にちが少なかったら日数が足りないので-1年する
        bool isAppDateGap = (targetDate.Month < Sys.AppYearDate.Month);
        bool isAppDateGapDay = (targetDate.Day < Sys.AppYearDate.Day);
        bool isEqualAppDate = (targetDate.Month == Sys.AppYearDate.Month);
        // With a start date of January 28, 2017, the date January 27, 2018 gives 2018-2017+1 = 2,
        // then loses 1 for the same month with an earlier day, giving 1. January 28, 2018 keeps 2.
        if (isAppDateGap || (isEqualAppDate && isAppDateGapDay))
        {
            yearGap -= 1;
        }

        return yearGap;
    }
}
