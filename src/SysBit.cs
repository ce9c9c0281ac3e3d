/*
 * Classifies program types and team types with plain equality checks. The program checks overlap:
 * Event, EventSeason, EventVote and EventCamp count as both digest and event programs, Normal is a
 * digest program only, and Etude and EventOuting are event programs only. Week and None match none
 * of these checks. The team checks fold each season's ensemble into its base troupe, and
 * ConvertTeam chains them in spring, summer, autumn, winter, others order to map a TeamType back
 * to a base value.
 */
using UnityEngine;
using Comm;

public static partial class Sys
{
    /// <summary>
    /// 広場の番組か判別
    /// </summary>
    /// <param name="programType"></param>
    public static bool IsOutingProgram(ProgramType programType)
    {
        return programType == Sys.ProgramType.EventOuting;
    }

    /// <summary>
    /// ダイジェストのある番組か判別
    /// </summary>
    /// <param name="programType"></param>
    public static bool IsDigestProgram(ProgramType programType)
    {
        // Week, Etude, EventOuting and None are left out, so an Etude program gives false here
        // while IsEventProgram gives true.
        return programType == Sys.ProgramType.Normal ||
               programType == Sys.ProgramType.Event ||
               programType == Sys.ProgramType.EventSeason ||
               programType == Sys.ProgramType.EventVote ||
               programType == Sys.ProgramType.EventCamp;
    }

    /// <summary>
    /// エチュードの番組か判別
    /// </summary>
    /// <param name="programType"></param>
    public static bool IsEtudeProgram(ProgramType programType)
    {
        return programType == Sys.ProgramType.Etude;
    }

    /// <summary>
    /// イベントの番組か判別
    /// </summary>
    /// <param name="programType"></param>
    public static bool IsEventProgram(ProgramType programType)
    {
        return programType == Sys.ProgramType.Event ||
               programType == Sys.ProgramType.EventSeason ||
               programType == Sys.ProgramType.Etude ||
               programType == Sys.ProgramType.EventVote ||
               programType == Sys.ProgramType.EventCamp ||
               programType == Sys.ProgramType.EventOuting;
    }


    /// <summary>
    /// チームの種類を判別
    /// </summary>
    /// <param name="team_type"></param>
    public static bool IsSpring(TeamType team_type)
	{
		// Ensemble values 6 to 9 pair with base values 1 to 4, so SpringEnsemble (6) is treated as
		// Spring (1); the next two methods use the same pairing, while IsOthers has no ensemble
		// partner.
		return team_type == Sys.TeamType.Spring || team_type == Sys.TeamType.SpringEnsemble;
	}

	/// <summary>
	/// チームの種類を判別
	/// </summary>
	/// <param name="team_type"></param>
	public static bool IsSummer(TeamType team_type)
	{
		return team_type == Sys.TeamType.Summer || team_type == Sys.TeamType.SummerEnsemble;
	}

	/// <summary>
	/// チームの種類を判別
	/// </summary>
	/// <param name="team_type"></param>
	public static bool IsAutumn(TeamType team_type)
	{
		return team_type == Sys.TeamType.Autumn || team_type == Sys.TeamType.AutumnEnsemble;
	}

	/// <summary>
	/// チームの種類を判別
	/// </summary>
	/// <param name="team_type"></param>
	public static bool IsWinter(TeamType team_type)
	{
		return team_type == Sys.TeamType.Winter || team_type == Sys.TeamType.WinterEnsemble;
	}

	/// <summary>
	/// チームの種類を判別
	/// </summary>
	/// <param name="team_type"></param>
	public static bool IsOthers(TeamType team_type)
	{
		return team_type == Sys.TeamType.Others;
	}

	/// <summary>
	/// チームの種類を判別
	/// </summary>
	/// <param name="team_type"></param>
	public static bool IsEnsemble(TeamType team_type)
	{
		// True only for values 6 to 9; the four base troupes and Others give false.
		return  team_type == Sys.TeamType.SpringEnsemble ||
				team_type == Sys.TeamType.SummerEnsemble ||
				team_type == Sys.TeamType.AutumnEnsemble ||
				team_type == Sys.TeamType.WinterEnsemble;
	}

	/// <summary>
	/// アンサンブルを含むチームを基本の組に変換する
	/// </summary>
	/// <param name="team_type"></param>
	/// <returns>変換後の組</returns>
	public static TeamType ConvertTeam(TeamType team_type)
	{
		// 春組系は春組
		if (IsSpring(team_type))
		{
			// The checks cover disjoint values, so their order does not change the result for
			// defined values; for example, SpringEnsemble ends here as Spring.
			return Sys.TeamType.Spring;
		}
		// 夏組系は夏組
		if (IsSummer(team_type))
		{
			return Sys.TeamType.Summer;
		}
		// 秋組系は秋組
		if (IsAutumn(team_type))
		{
			return Sys.TeamType.Autumn;
		}
		// 冬組系は冬組
		if (IsWinter(team_type))
		{
			return Sys.TeamType.Winter;
		}
		// その他は、その他
		if (IsOthers(team_type))
		{
			return Sys.TeamType.Others;
		}

        // Reached only by a value outside 1 to 9, such as a cast integer; after the assert the
        // method still returns Spring, so every path yields a base value.
        App.Assert("予期しない分岐");
        return Sys.TeamType.Spring;
	}
}
