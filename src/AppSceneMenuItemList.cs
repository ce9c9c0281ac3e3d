/*
 * Prepares, starts and tears down the item-list menu screen. DownloadResource registers the
 * screen's downloads under TagName. Init waits for the fixed strings, then creates the
 * Menu_ItemList prefab and fills its lists. UpdateStart plays the entry animation; it reads
 * menuItemList, which only Init sets, so Init must run first. UnloadResource frees what is
 * registered under the tag, along with the strings, the rank-up data and the voice cue sheet.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AppSceneMenuItemList : AppScene<AppSceneMenuItemList>, IAppScene
{

  // シーン種別名
  public const string TagName = "MenuItemList";

  //固定文字管理
  private FixedStringAppCategory.ID[] stringList = new FixedStringAppCategory.ID[] {
    FixedStringAppCategory.ID.ItemList
  };

  private GameObject _menuItemList;
  public GameObject menuItemList { get{ return _menuItemList; } private set{ _menuItemList = value; } }

  protected override void onAwake()
  {
  }


  public void FromNext(AppScreen.ScreenType screen,Dictionary<string, object> args)
  {
  }


  public void FromJump(AppScreen.ScreenType screen)
  {
  }


  public void FromBack(int enumId)
  {
  }


  // 非同期ダウンロード
  public IEnumerator DownloadResource()
  {

    // ダウンロード
    download("Prefab/UI/Menu/Menu_ItemList.prefab");
    download("Prefab/UI/Menu/Menu_ItemList_Item.prefab");

    SysDownload.UserItems(TagName);

    // ランクアップ
    SysDownload.CreateRankUp(TagName);

    download("Img/Chr20/Chr20_041_001.png");

    download(SysSound.GetNaviVoice().cueSheetAcbDownloadPath);
    download(SysSound.GetNaviVoice().cueSheetAwbDownloadPath);

    yield return null;
  }
  
  
  /// <summary>
  /// Every download is registered under TagName, so AppTagManager.ReleaseTags in UnloadResource
  /// frees them together.
  /// </summary>
  private void download(string path)
  {
    AppResourceManager.Download(path, TagName, null);
  }

  //リソースアンロード
  public void UnloadResource()
  {
    AppTagManager.ReleaseTags(TagName);

    //固定文字管理
    SysString.UnloadCategory(stringList);

    // ランクアップ
    SysDownload.UnloadCreateRankUp();

    // キューシートの破棄
    MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SysSound.GetNaviVoice().cueSheetName);
  }


  // 初期化
  public IEnumerator Init()
  {
    // The collider switched on here stays on until MenuItemListMain.StartAnimation calls
    // AppUICollider.Off(1) after the character animation ends.
    AppUICollider.On();

    // スタティック共通メニュー追加
    MonoSingleton<StaticMenu>.Instance.AddBack();
    int count = stringList.Length;
    for (int i = 0; i < count; i++)
    {
      // Each category is requested and then polled once per frame until it is loaded, so
      // MenuItemListMain.Start can read its title strings.
      PrideRia.FixedStringManager.Instance.LoadCategoryAsync( stringList[i] );  
      while( !PrideRia.FixedStringManager.Instance.IsLoaded( stringList[i] ) ) 
      {
        yield return null;
      }
    }
    
    string path = "Prefab/UI/Menu/Menu_ItemList";
    _menuItemList = AppUIManager.CreateInstance(path, App.UI.Main, TagName);

    _menuItemList.GetComponent<MenuItemListMain>().itemListInit();

    yield return null;
  }

  public void UpdateStart()
  {
    MenuItemListMain _script = _menuItemList.GetComponent<MenuItemListMain>();
    _script.StartAnimation();
  }
}
