/*
 * Fills one row of the recovery dialog with an item's picture, held count, name, description and
 * expiry, and wires its tap to the shared UIDialogRecoverManager. Init handles ordinary items
 * looked up by id, and InitDiamond handles diamonds spent on either LP or SP. Both methods end by
 * deciding whether the row can be used. An enabled row gets the on color index and an active
 * collider; a disabled row gets the off index and no collider.
 */
using Comm.Core.Api.GenericObjects.Master.MItem;
using Comm.Core.Api.GenericObjects.User.UItem;
using PrideRia;
using System;
using UnityEngine;

public class UIDialogRecoverItem : MonoBehaviour {
  private const int OnColorIndex = 0;
  private const int OffColorIndex = 1;

  /// <summary>
  /// Used when Init is called without a count, and passed unchanged to PressUseItem.
  /// </summary>
  private const int DefaultItemCount = 1;

  //---------------------------
  // インスペクター
  [ SerializeField]
  private UITexture   m_img ;
  
  [ SerializeField]
  private UILabel     m_labelNum ;
  
  [ SerializeField]
  private UILabel     m_labelName ;
  
  [ SerializeField]
  private UILabel     m_labelInfo ;
  
  [ SerializeField]
  private UILabel     m_labelLimit ;
  
  [ SerializeField]
  private BoxCollider m_col;

  [ SerializeField]
  private WidgetColorContainer m_widgetColor;

  [ SerializeField]
  private UILabelColorContainer m_labelColor;
  //---------------------------
  // 関数
  //--------------------------------------------------------
  public void Init( int id, int count = DefaultItemCount, 
                    string nameLabel = null, string detailLabel = null) {
    
    UItemObject u_item = SysUser.GetItemObject( id );
    MItemObject m_item = SysMaster.GetItemObject( id );
    // The master record's effect type decides below whether the row can be used.
    Sys.ItemEffectType effect_type = ( Sys.ItemEffectType )m_item.effect_type;
    string  path =  SysPath.GetItem( id );
    //--------------------------------------------
    // テクスチャーをセットする..
    setTexture(  path  );
    
    //--------------------------------------------
    // 所持数
    int num = u_item.num;
    setHaveNumLabel( num );
    
    //--------------------------------------------
    // アイテム名
    string name = string.Empty;
    // A name or detail from the caller replaces the master text; only null, not an empty string,
    // selects the master text.
    if (nameLabel == null) 
    {
      name = SysString.GetItem( m_item.item_name_id );
    }
    else 
    {
      name = nameLabel;
    }

    setNameLabel( name );
    
    //--------------------------------------------
    // アイテム詳細
    string detail = string.Empty;
    if (detailLabel == null) 
    {
      detail = SysString.GetItemText( m_item.detail_name_id );
    }
    else 
    {
      detail = detailLabel;
    }
    setDetailLabel( detail );
    
    //--------------------------------------------
    // イベント仕様期限
    if ( u_item.consume_date != null && u_item.consume_date != string.Empty ) {
      // Hyphens become slashes; a null or empty date leaves the limit label blank.
      string limitStr = u_item.consume_date.Replace( "-", "/" );
      setLimitLabel( limitStr );
    }else {
      setLimitLabel( string.Empty );
    }
    
    // id and count are captured, so the tap uses the values from this call.
    setDelegate(()=>{
      MonoSingleton<UIDialogRecoverManager>.Instance.PressUseItem( id, count );
    });
    
    bool enable;
    // LP and SP items are usable only while the current value is below its maximum, EXP items
    // always, and any other item only when at least one is held. For example, Lp 50 with LpMax 50
    // disables an LP item however many are held.
    switch( effect_type )
    {
      case Sys.ItemEffectType.LP:
        enable = (AppUser.Lp < AppUser.LpMax);
        break;
      case Sys.ItemEffectType.SP:
        enable = (AppUser.Sp < AppUser.SpMax);
        break;
      case Sys.ItemEffectType.EXP:
        enable = true;
        break;
      default:
        enable = (0 < num);
        break;
    }
    changeColor( enable );
  }

  // 虹の石
  public void InitDiamond( int num , bool isLP ) {
    // This id only selects the texture path; the count shown is the diamond total.
    int item_id = 1 ;
    Sys.ItemEffectType effect_type = isLP ? 
                                     Sys.ItemEffectType.LP : Sys.ItemEffectType.SP ;
    string  path =  SysPath.GetItem( item_id );
    //--------------------------------------------
    // テクスチャーをセットする..
    setTexture(  path  );
    
    //--------------------------------------------
    // 所持数
    int having_num = SysUser.DiamondCount;
    setHaveNumLabel( having_num );
    
    //--------------------------------------------
    // アイテム名
    string formatted_name = SysString.GetDialog( FixedStringAppStringDialog.ID.Diamond_Number );
    string name = string.Format( formatted_name, num );
    setNameLabel( name );
    
    //--------------------------------------------
    // アイテム詳細
    string detail = string.Empty;
    if ( isLP ) {
      detail = SysString.GetDialog( FixedStringAppStringDialog.ID.Diamond_Text01 );
    } else {
      string formatted_detail = SysString.GetDialog( FixedStringAppStringDialog.ID.Diamond_Text02 );
      string sp = SysString.GetCommon(FixedStringAppStringCmn.ID.Sp);
      detail = string.Format(formatted_detail, sp, num);
    }
    setDetailLabel( detail  );
    
    setLimitLabel( string.Empty );
    
    setDelegate(()=>{
      MonoSingleton<UIDialogRecoverManager>.Instance.PressUseJewel( num, effect_type );
    });
    // Depends only on LP or SP being below its maximum, not on how many diamonds are held.
    bool enable = isLP 
      ? (AppUser.Lp < AppUser.LpMax) 
      : (AppUser.Sp < AppUser.SpMax);
    changeColor( enable );
  }
  
 
  //--------------------------------------------------------
  /// <summary>
  ///  テクスチャーをセットする
  /// </summary>
  private void setTexture( string path )
  {
    m_img.mainTexture = AppResourceManager.Load<Texture>( path ,MonoSingleton<UIDialogRecoverManager>.Instance.TagName );
  }
  
  private void setHaveNumLabel( int haveNum )
  {
    // Adding an empty string turns the int into text.
    m_labelNum.text =haveNum + string.Empty;
  }
  /// <summary>
  ///  アイテムの名前 文言にアタッチ
  /// </summary>
  /// <param name="name"></param>
  private void setNameLabel( string name )
  {
    m_labelName.text = name;
  }
  
  /// <summary>
  ///  アイテムの詳細 文言にアタッチ
  /// </summary>
  private void setDetailLabel( string name )
  {
    m_labelInfo.text = name;
  }
  
  private void setLimitLabel( string str )
  {
    if ( str == null || str == string.Empty ) {
      m_labelLimit.text = string.Empty;
    } else {
      // A non-empty date goes through Sys.GetFixedString together with the label.
      m_labelLimit.text = Sys.GetFixedString( m_labelLimit, str , string.Empty );
    }
  }
  
  
  /// <summary>
  ///  タップイベント
  /// </summary>
  private void setDelegate( Action onPress )
  {
    // Assigns rather than adds, so each Init replaces the previous handler.
    UIEventListener.Get(m_col.gameObject).onClick = delegate(GameObject go)
    {
      if ( onPress!= null) onPress();
    };
    AppClickSoundEventClick.Get( m_col.gameObject );
  }

   private void changeColor( bool enable )
   {
     // Both color containers and the collider switch together.
     m_labelColor.ApplyColorIndex = (enable ? OnColorIndex : OffColorIndex);
     m_widgetColor.ApplyColorIndex = (enable ? OnColorIndex : OffColorIndex);
     m_col.enabled = enable;
   }
}
