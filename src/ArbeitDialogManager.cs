/*
 * Holds five dialog objects, one of each dialog type, all created together in the constructor and
 * exposed through get-only properties, so every caller reading a property receives the same shared
 * instance for the manager's lifetime.
 */
using UnityEngine;

/// <summary>
/// アルバイトダイアログマネージャー
/// </summary>
public class ArbeitDialogManager
{
	/// <summary>
	/// These fields are assigned only in the constructor and never replaced, so a reference taken
	/// from a property stays valid as long as the manager does.
	/// </summary>
	private 	ArbeitDialogBelt			m_belt;
	private 	ArbeitDialogReward			m_reward;
	private 	ArbeitDialogCoolTime		m_coolTime;
	private 	ArbeitDialogInJustice		m_injustice;
	private 	AtbeitDialogSuspend			m_suspend;

	//------------------------------------------------------------
	//  コンストラクタ
	//------------------------------------------------------------
	public ArbeitDialogManager(string tagName_)
	{
		// ベルトコンベアダイアログ
		m_belt = new ArbeitDialogBelt();
		// 景品ダイアログ
		m_reward = new ArbeitDialogReward();
		// クールタイムダイアログ
		m_coolTime = new ArbeitDialogCoolTime();
		// 不正ダイアログ
		m_injustice = new ArbeitDialogInJustice();
		// 中断ダイアログ
		m_suspend = new AtbeitDialogSuspend();
	}

    //------------------------------------------------------------
    //  プロパティ
    //------------------------------------------------------------
	// ベルト
	public 	ArbeitDialogBelt			Belt		{ get { return m_belt; } }
	// 景品
	public 	ArbeitDialogReward			Reward		{ get { return m_reward; } }
	// クールタイム
	public 	ArbeitDialogCoolTime		CoolTime	{ get { return m_coolTime; } }
	// 不正
	public 	ArbeitDialogInJustice		Injustice	{ get { return m_injustice; } }
	// 中断
	public	AtbeitDialogSuspend			Suspend		{ get { return m_suspend; } }
}
