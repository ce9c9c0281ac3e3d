/*
 * Base for actor-selection dialogs on top of UIDialogScrollView, driving the sort label, the order
 * sprite and the card count label.
 */
using UnityEngine;

public class UIDialogSelectActorMain : UIDialogScrollView
{
  protected const string SpriteNameDown = "SortBtn_Dw" ;
  protected const string SpriteNameUp = "SortBtn_Up" ;
  //---------------------------
  // インスペクター
  public BoxCollider  SortCollider ;
  public UILabel      SortLabel ;
  public BoxCollider  UpDownCollider ;
  public UISprite     UpDownSprite ;
  public UILabel      CardNumLabel ;
  //---------------------------
  public void SetOrderSprite( bool isDescending )
  {
    // Descending shows SortBtn_Dw and ascending shows SortBtn_Up.
    UpDownSprite.spriteName = isDescending ? SpriteNameDown : SpriteNameUp ;
  }
  
  public void SetHaveLabel( int haveNum )
  {
    // Shows the held count over the user's card limit; for example, 12 gives "12/" followed by
    // SysUser.CardCountMax.
    CardNumLabel.text = haveNum + "/" + SysUser.CardCountMax ;
  }
  
  public void SetHaveLabel( int viewNum , int maxNum )
  {
    CardNumLabel.text = viewNum + "/" + maxNum ;
  }
  
  public void SetLabelSortFilter( SortFilterCommon.SortType sortType , SortFilterCommon.FilterType filterType )
  {
    SortLabel.text = SortFilterCommon.SortFilterLabel( sortType,filterType );
  }
  
  public void SetLabelSortFilter( SortFilterCommon.SortType sortType , SortFilterCommon.FilterData filterData )
  {
    SortLabel.text = SortFilterCommon.SortFilterLabel( sortType , filterData );
  }
  
  public void SetLabelSortFilter( SortFilterCommon.SortType sortType )
  {
    // Unlike the other two overloads, this one builds its text from AlbumSortFilterManager using
    // only the sort type.
    SortLabel.text = AlbumSortFilterManager.SortFilterLabel( sortType );
  }
}
