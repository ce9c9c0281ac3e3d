/*
 * Shows two cards side by side, a before card on the left and an after card on the right, and
 * marks how each of three parameters changed between them. The dialog's public methods forward to
 * a CardDetailField, which holds two CardDetail panels assigned in the inspector. Setup must run
 * first, because each panel creates its card icon there and both Draw and Reset use that icon.
 * DrawAfrer compares against whatever the left panel currently holds, so draw the left card before
 * the right one. A null card resets a panel and leaves its parameters at zero. The nested
 * Closeness, Mark, Param and Skill classes each drive one group of widgets.
 */
using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.User.UCardIntimacy;
using UnityEngine;

/// <summary>
/// Takes the sort label, order sprite and card count label from UIDialogSelectActorMain and adds
/// the two-card detail field.
/// </summary>
public class UIDialogCompareActorMain : UIDialogSelectActorMain
{
  //----------------------------------------------------------------------
  // インスペクター情報
  //----------------------------------------------------------------------
  [ SerializeField]
  private CardDetailField  m_detailField ;
  
  //----------------------------------------------------------------------
  // 関数
  //----------------------------------------------------------------------
  public void Setup( string tagName,Action<UCardObject> onLongTap )
  {
    // Must run before any draw call: each panel creates its card icon here, and both panels get
    // the same tag name and long-tap callback.
    m_detailField.Setup( tagName, onLongTap );
  }
  
  //----------------------------------------------------------------------
  // 強化人事Urlでの描画
  public void BeforeIn( List<MEventBoostCardObject> boostList = null ,
                        bool isBoostParam = false )
  {
    m_detailField.BeforeIn( boostList, isBoostParam );
  }
  
  public void DrawBefore( UCardObject      u_card, 
                          List< MEventBoostCardObject> boostCardList = null ,
                          bool    isBoost = false )
  {
    // A null card resets the left panel to its empty state instead of drawing it.
    m_detailField.DrawBefore( u_card,boostCardList, isBoost );
  }
  
  public void DrawAfrer( UCardObject        u_card ,
                         List< MEventBoostCardObject> boostCardList = null ,
                         bool    isBoost = false )
  {
    // Draws the right panel and then marks each parameter against the left panel's current values,
    // so call DrawBefore first when both cards change.
    m_detailField.DrawAfrer( u_card,boostCardList, isBoost );
  }
  
  //----------------------------------------------------------------------
  // カード詳細
  //----------------------------------------------------------------------
  [System.Serializable]
  public class CardDetailField
  {
    /// <summary>
    /// Left panel; its parameter values are the baseline that compare reads.
    /// </summary>
    [ SerializeField]
    private CardDetail m_before ;
    
    /// <summary>
    /// Right panel; compare rewrites its number labels with a color tag and sets its arrows.
    /// </summary>
    [ SerializeField]
    private CardDetail m_after ;
    
    private List< MEventBoostCardObject > m_boostList ;
    private bool                          m_isBoostParam ;
    private string                        m_tagName ;
    
    public void Setup( string tagName, Action< UCardObject > onLongTap )
    {
      m_before.Setup( tagName, onLongTap );
      m_after.Setup( tagName, onLongTap );
    }
    
    //----------------------------------------------------------------------
    // 強化人事Url
    public void BeforeIn(  List< MEventBoostCardObject> boostList = null ,
                           bool isBoostParam = false )
    {
      m_boostList = boostList ;
      m_isBoostParam = isBoostParam ;
    }
    
    /// <summary>
    /// Gives each parameter a change type by comparing the right panel with the left: greater is
    /// Up, equal is Keep, less is Down. For example, left comedy 100 and right comedy 120 give Up,
    /// so the right label becomes "[FF0099FF]120" with the ArrowUp sprite. Only the right panel is
    /// changed and the left keeps its plain numbers. A reset left panel holds 0, so any positive
    /// right value shows Up.
    /// </summary>
    private void compare()
    {
      Param.ChangeType comedy_cheange = Param.ChangeType.Keep;
      
      if ( m_after.paramCo.num > m_before.paramCo.num ) {
        comedy_cheange = Param.ChangeType.Up;
      } else if ( m_after.paramCo.num == m_before.paramCo.num ) {
        comedy_cheange = Param.ChangeType.Keep;
      } else if ( m_after.paramCo.num < m_before.paramCo.num ) {
        comedy_cheange = Param.ChangeType.Down;
      }
      
      m_after.paramCo.SetNumAndSprite( comedy_cheange );
      
      Param.ChangeType action_change = Param.ChangeType.Keep;
      
      if ( m_after.paramAc.num > m_before.paramAc.num ) {
        action_change = Param.ChangeType.Up;
      } else if ( m_after.paramAc.num == m_before.paramAc.num ) {
        action_change = Param.ChangeType.Keep;
      } else if ( m_after.paramAc.num < m_before.paramAc.num ) {
        action_change = Param.ChangeType.Down;
      }
      
      m_after.paramAc.SetNumAndSprite( action_change );
      
      Param.ChangeType serious_change = Param.ChangeType.Keep;
      
      if ( m_after.paramSr.num > m_before.paramSr.num ) {
        serious_change = Param.ChangeType.Up;
      } else if ( m_after.paramSr.num == m_before.paramSr.num ) {
        serious_change = Param.ChangeType.Keep;
      } else if ( m_after.paramSr.num < m_before.paramSr.num ) {
        serious_change = Param.ChangeType.Down;
      }
      
      m_after.paramSr.SetNumAndSprite( serious_change );
    }
    
    //----------------------------------------------------------------------
    // 描画
    // 左
    public void DrawBefore( UCardObject u_card , 
                            List< MEventBoostCardObject> boostList = null ,
                            bool isBoostParam = false)
    {
      // Resets instead of drawing because Draw reads the card's ids.
      if ( u_card == null ) {
        m_before.Reset( );
        return;
      }
      m_before.Draw( u_card, boostList, isBoostParam );
      
    }
    
    // 右
    public void DrawAfrer( UCardObject u_card ,
                           List< MEventBoostCardObject> boostList = null ,
                            bool isBoostParam = false  )
    {
      if ( u_card == null ) {
        m_after.Reset( );
        return;
      }
      m_after.Draw( u_card, boostList, isBoostParam  );
      // The comparison runs only after a real draw; a null right card is reset and gets no arrows.
      compare();
    }
    
  }
  
  //----------------------------------------------------------------------
  // カードでーた
  [System.Serializable]
  public class CardDetail
  {
    //---------
    // インスペクター
    [ SerializeField]
    private GameObject   m_linkItem ;
    [ SerializeField]
    private Closeness        m_closeness ;
    [ SerializeField]
    private Mark        m_evolution ;
    [ SerializeField]
    private Mark        m_training ;
    [ SerializeField]
    private Param m_paramCo ;
    [ SerializeField]
    private Param m_paramAc ;
    [ SerializeField]
    private Param m_paramSr;
    
    [ SerializeField]
    private Skill  m_leadSkill ;
    [ SerializeField]
    private Skill  m_adlibSkill ;
    
    //---------
    // 変数
    private UICardIcon m_cardIcon ;
    /// <summary>
    /// Holds the card from the most recent Draw. The long-tap handler reads it when the gesture
    /// fires, not when Setup registers the handler, and Reset leaves it unchanged.
    /// </summary>
    private UCardObject  m_current_card_num ;
    private string    m_tagName ;
    public Param paramCo {
      get {
        return m_paramCo ;
      }
    }
    public Param paramAc {
      get {
        return m_paramAc ;
      }
    }
    public Param paramSr {
      get {
        return m_paramSr ;
      }
    }
    
    
    //---------
    // 関数
    public void Setup( string tagName,Action<UCardObject> onLongTap )
    {
      m_tagName = tagName ;
      // Instantiates the card icon prefab with m_linkItem and the tag name, then keeps its
      // UICardIcon component for Draw and Reset.
      m_cardIcon = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", m_linkItem, m_tagName).GetComponent< UICardIcon >();
      //無効にする 
      m_cardIcon.DisabledScrollViewItem();
      // The lambda reads the panel's field rather than a fixed card, so each long tap reports the
      // card drawn last.
      LongTapHelper.Get(m_cardIcon.gameObject).OnLongTap= ()=>{
        onLongTap( m_current_card_num );
      };
    }
    
    public void Draw( UCardObject u_card ,
                      List< MEventBoostCardObject> boostList = null,
                      bool isBoost = false )
    {
      // Stored first so the long-tap handler already sees this card.
      m_current_card_num = u_card ;
      MCardObject           m_card = SysMaster.GetCardObject(u_card.card_id);
      // Intimacy is keyed by the master card's bloom group id. When there is no record, the panel
      // shows 0 against the card's maximum.
      UCardIntimacyObject  u_intimacy = SysUser.GetUCardIntimacyObject(m_card.bloom_group_id);
      int max_intimacy = SysMaster.GetIntimacyMax_01(u_card.card_id);
      
      //--------------------
      // カード画像
      m_cardIcon.SetTexture( u_card.card_id ,true , m_tagName );
      m_cardIcon.col.enabled = true ;
      //--------------------
      // 親密度
      if ( u_intimacy == null ) {
        m_closeness.Set( 0, max_intimacy );
      } else {
        m_closeness.Set( u_intimacy.intimacy, max_intimacy );
      }
      
      //--------------------
      // 進化
      m_evolution.Set( m_card.bloom );
      
      //--------------------
      // 特訓
      m_training.Set( u_card.specialtraining );
      
      //-----------
      // パラメーター
      SysMaster.CardParamator param = null ;
      // The boosted formula is used only when the card is found in boostList and isBoost is true;
      // otherwise the plain level and special-training calculation runs. The coefficient string is
      // parsed with the invariant culture, so a decimal point reads the same under any device
      // locale, and a non-numeric string makes double.Parse throw.
      var boostCard= SysMaster.GetBoostCardObject( boostList,u_card.card_id );
      if ( boostCard != null && isBoost ) {
        // ブーストのやつ
        param = SysMaster.GetCardParamator( u_card.card_id, 
                                            u_card.card_level, 
                                            u_card.specialtraining,
                                            double.Parse(boostCard.parameter_coefficient, System.Globalization.CultureInfo.InvariantCulture) );
      } else {
        param = SysMaster.GetCardParamator( u_card.card_id, 
                                            u_card.card_level, 
                                            u_card.specialtraining );
      }
      
      m_paramCo.SetNum( param.comedy );
      m_paramAc.SetNum( param.action );
      m_paramSr.SetNum( param.serious );
      
      //--------------------
      // スキル
      int star_level = u_card.star_level ;
      
      // With no star skill id the text is blank, but the level label below is still written.
      if ( m_card.skill_star_id == null ) {
        m_leadSkill.SetText( string.Empty );
      } else {
        m_leadSkill.SetText( SysMaster.GetStarSkillEffectString(u_card.card_id, star_level,m_tagName ));
      }
      // The level text is SysString.Level followed by the number; for example, star_level 3
      // appends "3".
      m_leadSkill.SetLevel( SysString.Level + star_level );
      
      // The ad-lib level comes from the special-training value, not from the star level.
      int level = SysUser.GetAdlibSkillLevel( u_card.specialtraining );
      
      if ( m_card.skill_adlib_id == null ) {
        m_adlibSkill.SetText( string.Empty );
      } else {
        m_adlibSkill.SetText( SysMaster.GetAdlibSkillEffectString(u_card.card_id, level ,m_tagName ) );
      }
      
      m_adlibSkill.SetLevel( SysString.Level+level  );
    }
    public void Reset()
    {
      // Blanks the icon and disables its collider for the empty slot.
      m_cardIcon.SetTexture( 0 ,true,  m_tagName   );
      m_cardIcon.col.enabled = false ;
      
      //--------------------
      // 親密度
      m_closeness.Set( 0, 0 );
      
      //--------------------
      // 進化
      m_evolution.Enable( false );
      
      //--------------------
      // 特訓
      m_training.Enable( false );
      
      //-----------
      // パラメーター
      m_paramCo.SetNum(0);
      // The arrows are cleared with Keep, but unlike compare the label gets no color tag, so it
      // reads a plain 0.
      m_paramCo.SetSprite( Param.ChangeType.Keep );
      m_paramAc.SetNum( 0 );
      m_paramAc.SetSprite( Param.ChangeType.Keep );
      m_paramSr.SetNum( 0 );
      m_paramSr.SetSprite( Param.ChangeType.Keep );
      
      //-----------
      // スキル
      m_leadSkill.SetDefault( );
      m_adlibSkill.SetDefault( );
      
    }
    //---------------------------------------------------------
  }
  
  //----------------------------------------------------------------------
  // 親密度
  //----------------------------------------------------------------------
  [System.Serializable]
  public class Closeness
  {
    [ SerializeField]
    private UISprite m_gauge01 ;
    [ SerializeField]
    private UISprite m_gauge02 ;
    [ SerializeField]
    private UISprite m_gauge03 ;
    [ SerializeField]
    private UISprite m_gaugeBase01 ;
    [ SerializeField]
    private UISprite m_gaugeBase02 ;
    [ SerializeField]
    private UISprite m_gaugeBase03 ;
    
    public void Set( int closenessNum, int max ) {
      // SysUser.SetIntimacy draws all three gauges and their bases; Reset passes 0 for both the
      // value and the maximum.
      SysUser.SetIntimacy( closenessNum, max,
                           
                           m_gauge01, m_gauge02, m_gauge03,
                           m_gaugeBase01, m_gaugeBase02, m_gaugeBase03,
                           true );
    }
  }
  
  //----------------------------------------------------------------------
  // 星
  // 進化 , 特訓
  //----------------------------------------------------------------------
  [System.Serializable]
  public class Mark
  {
    [ SerializeField]
    private UISprite m_mark01 ;
    [ SerializeField]
    private UISprite m_mark02 ;
    [ SerializeField]
    private UISprite m_mark03 ;
    [ SerializeField]
    private UISprite m_markBase01 ;
    [ SerializeField]
    private UISprite m_markBase02 ;
    [ SerializeField]
    private UISprite m_markBase03 ;
    
    /// <summary>
    /// Turns all marks and bases on, then keeps each mark lit only up to markNum. A value of 2
    /// lights the first two and leaves the third dark over its base, and 0 or less lights none. The
    /// third mark is optional, for two-mark widgets.
    /// </summary>
    public void Set( int markNum )
    {
      Enable( true );
      
      m_mark01.enabled = ( markNum >= 1 );
      m_mark02.enabled = ( markNum >= 2 );
      if ( m_mark03 != null ) {
        m_mark03.enabled = ( markNum >= 3 );
      }
    }
    
    public void Enable( bool enable ) {
      m_mark01.enabled = enable ;
      m_markBase01.enabled = enable ;
      m_mark02.enabled = enable ;
      m_markBase02.enabled = enable ;
      
      // Both third sprites must be assigned before either of them is toggled.
      if ( m_mark03 != null && m_markBase03 != null ){
        m_mark03.enabled = enable ;
        m_markBase03.enabled = enable ;
      }
    }
    
    
  }
  
  //----------------------------------------------------------------------
  // パラメーター
  //----------------------------------------------------------------------
  [System.Serializable]
  public class Param
  {
    [ SerializeField]
    private UILabel  m_labelNum ;
    [ SerializeField]
    private UISprite m_upDownSprite ;
    
    private string m_color ;
    /// <summary>
    /// The last value given to SetNum; compare reads it from both panels.
    /// </summary>
    public int num { get ; private set; }
    
    public void SetSprite( ChangeType Type )
    {
      // A Param without an arrow sprite ignores change types.
      if ( m_upDownSprite == null ) {
        return;
      }
      switch ( Type ) {
        case ChangeType.Up :
          {
            m_upDownSprite.spriteName = "ArrowUp";
          }
          break;
        case ChangeType.Keep : 
          {
            // Keep shows no arrow by clearing the sprite name.
            m_upDownSprite.spriteName = string.Empty;
          }
          break;
        case ChangeType.Down : 
          {
            m_upDownSprite.spriteName = "ArrowDw";
          }
          break;
      }
    }
    
    public void SetNum( int paramNum )
    {
      num = paramNum ;
      // Writes plain text with no color tag; SetNumColor later rewrites the same label with one.
      m_labelNum.text = num.ToString();
    }
    //----------------------------------------------------------------------
    // up   FF0099FF
    // keep 323232FF
    // down 1374E1FF
    public void SetNumColor( ChangeType Type )
    {
      // Prefixes an NGUI color tag to the stored num; for example, Down with num 85 gives
      // "[1374E1FF]85".
      switch ( Type ) {
        case ChangeType.Up :
          {
            m_labelNum.text = "[FF0099FF]" + num;
          }
          break;
        case ChangeType.Keep : 
          {
            m_labelNum.text = "[323232FF]" + num;
          }
          break;
        case ChangeType.Down : 
          {
            m_labelNum.text = "[1374E1FF]" + num;
          }
          break;
      }
    }
    
    public enum ChangeType{
      Up =0 ,
      Keep ,
      Down ,
    }
    
    /// <summary>
    /// Reads num, so SetNum must already have run for this draw.
    /// </summary>
    public void SetNumAndSprite( ChangeType Type ){
      SetNumColor( Type );
      SetSprite( Type  );
    }
  }
  
  
  //----------------------------------------------------------------------
  // スキル
  //----------------------------------------------------------------------
  [System.Serializable]
  public class Skill
  {
    [ SerializeField]
    private UILabel  m_labelLevel ; 
    [ SerializeField]
    private UILabel   m_labelText ;
    
    /// <summary>
    /// Reset uses this to blank both labels, whereas Draw always sets a level even when the skill
    /// text is empty.
    /// </summary>
    public void SetDefault()
    {
      m_labelLevel.text = string.Empty;
      m_labelText.text = string.Empty ;
    }
    public void SetText( string str ){
      m_labelText.text = str ;
    }
    
    public void SetLevel( string str ){
      m_labelLevel.text = str ;
    }
  }
}
