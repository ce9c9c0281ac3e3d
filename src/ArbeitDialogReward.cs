/*
 * Reward dialog for one item type and count: Set(type, num, option) must be called before In,
 * because Create builds the window from those values on first showing.
 */
using UnityEngine;

// 報酬ダイアログ
public class ArbeitDialogReward : ArbeitDialogBase {
  private UIDialogReward m_reward;
  private string m_title;
  private int m_itemType;
  private int m_num;
  private int? m_optionId;

  // コンストラクタ
  public ArbeitDialogReward() {
  }

  // ダイアログを作る
  protected override UIDialog Create( GameObjectDelegate finish_ ) {
    m_title = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ArbeitMain, 2139 );
    m_reward = UIDialogManager.CreateReward( m_title, m_itemType, m_num, m_optionId, () => {
      finish_( null );
      return;
    }, App.UI.Fore, "Arbeit" );
    return m_reward;
  }

  // In
  protected override void Set( UIDialog dialog_ ) {
    // Runs on every showing, including the first right after Create, passing the stored values to
    // Additional.
    m_reward.Additional( m_itemType, m_num, m_optionId );
  }

  // アイテム種別セット
  public ArbeitDialogReward Set( int itemType_, int num_, int? optionId_ ) {
    m_itemType = itemType_;
    m_num = num_;
    m_optionId = optionId_;
    return this;
  }
};
