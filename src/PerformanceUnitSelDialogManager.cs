/*
 * Creates one instance of each of the seven dialog objects used by the unit selection screen when
 * it is constructed, and hands them out through read-only properties. Every caller holding the
 * same manager therefore works with the same dialog objects. TagName is a shared constant that the
 * main screen copies and passes on as its tag for card icons and data loading.
 */
using UnityEngine;

/// <summary>
/// 寸劇前Unit選択ダイアログクラス
/// </summary>
public class PerformanceUnitSelDialogManager
{
	private PerformanceUnitSelDialogMember						m_member;
	private PerformanceUnitSelDialogStart						m_start;
	private PerformanceUnitSelDialogReward						m_reward;
	private PerformanceUnitSelDialogCast						m_cast;
	private PerformanceUnitSelDialogSynopsis					m_synopsis;
	private PerformanceUnitSelDialogOriCast						m_oriCast;
	private PerformanceUnitSelDialogOriCastNot					m_oriCastNot;

	/// <summary>
	/// Copied by the main screen in onAwake and passed to slot icon creation and to
	/// PerformanceDataManager when the performance starts.
	/// </summary>
	public const string TagName									= "PerformanceUnitSel";

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public PerformanceUnitSelDialogManager()
	{
		// All dialogs are built here, so the properties below never return null for a manager made
		// through this constructor.
		m_member			= new PerformanceUnitSelDialogMember();
		m_start				= new PerformanceUnitSelDialogStart();
		m_reward			= new PerformanceUnitSelDialogReward();
		m_cast				= new PerformanceUnitSelDialogCast();
		m_synopsis			= new PerformanceUnitSelDialogSynopsis();
		m_oriCast			= new PerformanceUnitSelDialogOriCast ();
		m_oriCastNot		= new PerformanceUnitSelDialogOriCastNot ();
	}

	/// <summary>
	/// Member
	/// </summary>
	public PerformanceUnitSelDialogMember Member
	{
		get { return m_member; }
	}

	/// <summary>
	/// Start
	/// </summary>
	public PerformanceUnitSelDialogStart Start
	{
		get { return m_start; }
	}

	/// <summary>
	/// Reward
	/// </summary>
	public PerformanceUnitSelDialogReward Reward
	{
		get { return m_reward; }
	}

	/// <summary>
	/// Cast
	/// </summary>
	public PerformanceUnitSelDialogCast Cast
	{
		get { return m_cast; }
	}

	/// <summary>
	/// Synopsis
	/// </summary>
	public PerformanceUnitSelDialogSynopsis Synopsis
	{
		get { return m_synopsis; }
	}

	/// <summary>
	/// OriCast
	/// </summary>
	public PerformanceUnitSelDialogOriCast OriCast
	{
		get{ return m_oriCast; }
	}

	/// <summary>
	/// OriCastNot
	/// </summary>
	public PerformanceUnitSelDialogOriCastNot OriCastNot
	{
		get{ return m_oriCastNot; }
	}
}
