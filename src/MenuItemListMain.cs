/*
 * Builds and drives the item-list screen, which has three tabs of item rows taken from SysUser's
 * item array and the item master. itemListInit creates one row per held item. Consumption rows get
 * an in-place use flow, and the other rows jump to other screens. Start wires up the title bar,
 * the tabs and the exit hooks, and StartAnimation plays the entry animations. Every exit goes
 * through setBeginDelegate, which plays the exit animations and drops the voice cue before running
 * its continuation.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MenuItemListMain : MonoBehaviour
{
  /// <summary>
  /// These tab numbers equal the BtnType values, so an int holding one can be cast to BtnType in
  /// the switches.
  /// </summary>
  private const int _consumptionFlagNum = 1;
  private const int _trainingFlagNum = 2;
  private const int _otherFlagNum = 3;

  private UIDialog _appDialog;
  private UIDialog _app2ndDialog;

  /// <summary>
  /// The selected tab's number, page and button sprite, starting on the consumption tab in Start.
  /// </summary>
  private int _nowBtnType;
  private GameObject _nowPageAnimation;
  private UISprite _nowBtnBase;
  /// <summary>
  /// Counts the consumption rows still shown; when it is 1 or less at use time, using the last unit
  /// shows the blank text.
  /// </summary>
  private int _consumptionItemCount = 0;

  public GameObject ctrlTabRAnimation;

  public GameObject ctrlConsumptionAnimation;
  public GameObject ctrlTrainingAnimation;
  public GameObject ctrlOtherAnimation;
  public GameObject ctrlInfoRAnimation;
  public GameObject ctrlChrAnimation;

  public UITexture ctrlImgChr;

  public GameObject ctrlTabRBtn01;
  public UISprite ctrlTabRBtn01Base;
  public GameObject ctrlTabRBtn02;
  public UISprite ctrlTabRBtn02Base;
  public GameObject ctrlTabRBtn03;
  public UISprite ctrlTabRBtn03Base;

  public UIScrollViewCamera ctrlConsumptionCamera;
  public GameObject ctrlConsumptionLinkItem;
  public GameObject ctrlConsumptionBlankText;

  public UIScrollViewCamera ctrlTrainingCamera;
  public GameObject ctrlTrainingLinkItem;
  public GameObject ctrlTrainingBlankText;

  public UIScrollViewCamera ctrlOtherCamera;

  public GameObject ctrlOtherLinkItem;
  public GameObject ctrlOtherBlankText;

  /// <summary>
  /// The row most recently created by itemListInit.
  /// </summary>
  private GameObject obj = null;
  private bool haveFlag = false;
  private bool blankFlag = false;

  /// <summary>
  /// The row and the user-item index of the last use tap; the refresh callback reads these fields
  /// when it runs.
  /// </summary>
  private GameObject _obj;
  private int itemCnt;
  /// <summary>
  /// Cached in Start and read when a use button is tapped, which is after Start has run.
  /// </summary>
  private Comm.Core.Api.GenericObjects.User.UItem.UItemObject[] _uItem;

  private enum BtnType : int
  {
    Consumption = 1,
    Training = 2,
    Other = 3,
  }

  /// <summary>
  /// Adds the dialog managers that generalTextDialog and the use flow reach through
  /// UIDialogManager.Create and MonoSingleton&lt;UIDialogRecoverManager&gt;.Instance.
  /// </summary>
  private void Awake()
  {
    transform.gameObject.AddComponent<UIDialogManager>();
    transform.gameObject.AddComponent<UIDialogRecoverManager>();
  }

  private void Start()
  {


    // 共通メニュー表示
    MonoSingleton<StaticMenu>.Instance.SetTitleBarText(
    PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ItemList , 2055) , 
    PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ItemList , 2056) ,
    PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ItemList , 2057) ,
    PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ItemList , 2058) 
    );
    // Same path and tag as the download queued in AppSceneMenuItemList.DownloadResource.
    ctrlImgChr.mainTexture = AppResourceManager.Load<Texture>(
      "Img/Chr20/Chr20_041_001.png", AppSceneMenuItemList.TagName
      );

    _nowBtnType = _consumptionFlagNum;
    _nowPageAnimation = ctrlConsumptionAnimation;
    _nowBtnBase = ctrlTabRBtn01Base;
    // Marks the first tab as selected by swapping the last character of its sprite name for 1.
    ctrlTabRBtn01Base.spriteName = endStringRemove(ctrlTabRBtn01Base.spriteName, _consumptionFlagNum);

    AppClickSoundEventTab.Get(ctrlTabRBtn01).onClick += (o) => {tabChangeAnimation(ctrlConsumptionAnimation,ctrlTabRBtn01Base,_consumptionFlagNum);};
    AppClickSoundEventTab.Get(ctrlTabRBtn02).onClick += (o) => {tabChangeAnimation(ctrlTrainingAnimation,ctrlTabRBtn02Base,_trainingFlagNum);};
    AppClickSoundEventTab.Get(ctrlTabRBtn03).onClick += (o) => {tabChangeAnimation(ctrlOtherAnimation,ctrlTabRBtn03Base,_otherFlagNum);};

    // Back and page-top both run the exit sequence first; page-top then also moves to Menu_Top.
    MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() =>
    {
      setBeginDelegate(() =>
      {
        MonoSingleton<StaticMenu>.Instance.Finish();
      });
    });
    MonoSingleton<StaticMenu>.Instance.SetPageTop(() =>
    {
      setBeginDelegate(() =>
      {
        MonoSingleton<StaticMenu>.Instance.Finish();
        AppSceneManager.Next(AppScreen.ScreenType.Menu_Top, null);
      });
    });

    _uItem = SysUser.Instance.u_item;
  }

  /// <summary>
  /// Touch on the consumption list is enabled only when its In animation ends. When the character
  /// animation ends, the UI collider is released and voice cue "3" plays if the system-voice option
  /// is on.
  /// </summary>
  public void StartAnimation()
  {
    AnimatorHelper.Get(ctrlTabRAnimation).Play("In");
    
    AnimatorHelper.Get(ctrlConsumptionAnimation).Play("In",(o) =>
    {
      ctrlConsumptionCamera.SetTouchEnable(true);
    });

    AnimatorHelper.Get(ctrlInfoRAnimation).Play("In");
    
    AnimatorHelper.Get(ctrlChrAnimation).Play("In",(o) =>
    {
      AppUICollider.Off(1);
      SysSound.CueSheetInfo haskaSEInfo = SysSound.GetNaviVoice();
      AppCueSheet haskaSE = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(haskaSEInfo.cueSheetName, false, haskaSEInfo.cueSheetPath, null);
      if (SysOption.IsOptionSystemVoice) haskaSE.playVoice("3");
    });
  }

  /// <summary>
  /// Shared exit sequence. It switches the collider on and disables scrolling on the current tab,
  /// then plays Out on every panel. When the character's Out ends, it stops cue "3" if that cue is
  /// playing, removes the cue sheet and then calls finishDel_, if one is given.
  /// </summary>
  private void setBeginDelegate(Action finishDel_)
  {
      AppUICollider.On();

      switch ((BtnType)_nowBtnType)
      {
        case BtnType.Consumption:
              ctrlConsumptionCamera.SetTouchEnable(false);
              break;

        case BtnType.Training:
              ctrlTrainingCamera.SetTouchEnable(false);
              break;

        case BtnType.Other:
              ctrlOtherCamera.SetTouchEnable(false);
              break;

        default:
              break;
      }
      
      AnimatorHelper.Get(ctrlTabRAnimation).Play("Out");
      AnimatorHelper.Get(ctrlConsumptionAnimation).Play("Out");
      AnimatorHelper.Get(ctrlTrainingAnimation).Play("Out");
      AnimatorHelper.Get(ctrlOtherAnimation).Play("Out");
      AnimatorHelper.Get(ctrlInfoRAnimation).Play("Out");

      AnimatorHelper.Get(ctrlChrAnimation).Play("Out",(o) =>
      {
          SysSound.CueSheetInfo haskaSEInfo = SysSound.GetNaviVoice();
          AppCueSheet haskaSE = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(haskaSEInfo.cueSheetName, false, haskaSEInfo.cueSheetPath, null);
          if (haskaSE.getCueState("3") == CriAtomExPlayback.Status.Playing)
          {
            haskaSE.stop();
          }
          MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(haskaSEInfo.cueSheetName);
          if (finishDel_!=null)finishDel_();
      });
  }

  /// <summary>
  /// アイテムのリスト表示の初期化
  /// </summary>
  public void itemListInit()
  {
    bool isColomnt1 = false;
    bool isColomnt2 = false;
    bool isColomnt3 = false;

    // Reads the live SysUser array rather than _uItem, which Start fills later.
    int haveItemCnt = SysUser.Instance.u_item.Length;
    for (int i1 = 0; i1 < haveItemCnt; i1++)
    {
      //ユーザーのアイテムが所持0でなければItemPopup内に所持個数と保存期間を挿入し表示
      if (SysUser.Instance.u_item[i1].num != 0)
      {
        // The master item_category picks the tab. Category 1 adds a Use button, 2 opens training
        // with startScene 3, and 3 chooses its label and target by item id.
        switch (SysMaster.GetItemObject(SysUser.Instance.u_item[i1].item_id).item_category)
        {
          //ユーザーのアイテムが消費アイテムだったら、テキスト表示・使用ボタン有効化
          case 1:
            obj = AppUIManager.CreateInstance("Prefab/UI/Menu/Menu_ItemList_Item", ctrlConsumptionLinkItem, AppSceneMenuItemList.TagName);
            obj.GetComponent<MenuItemListItem>().labelBtn.text = SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Use);
            pressUseItem(obj, i1);
            isColomnt1 = true;
            // Starts from 0, so with two consumption items held the count ends at 2.
            _consumptionItemCount++;
            break;

          //ユーザーのアイテムが育成アイテムだったら、ボタンテキストにトレーニングで使用と表示し、ボタンに育成タブ遷移の挿入
          case 2:
            obj = AppUIManager.CreateInstance("Prefab/UI/Menu/Menu_ItemList_Item", ctrlTrainingLinkItem, AppSceneMenuItemList.TagName);
            obj.GetComponent<MenuItemListItem>().labelBtn.text = SysString.GetCommon(FixedStringAppStringCmn.ID.ToParamUp);
            pressButton(obj, ()=>{ 
              KeyValuePair<string, object>[] args = new KeyValuePair<string, object>[]{new KeyValuePair<string, object>("startScene", 3 )}; 
              setBeginDelegate(() =>
              {
                MonoSingleton<StaticMenu>.Instance.Finish();
                AppSceneManager.Next(AppScreen.ScreenType.Member_Training, args);
              });
            });
            isColomnt2 = true;
            break;

          //ユーザーのアイテムがその他のアイテムだったら、ボタンテキストを遷移先に合わせて設定し、ボタンに該当画面への遷移を挿入
          case 3:
            obj = AppUIManager.CreateInstance("Prefab/UI/Menu/Menu_ItemList_Item", ctrlOtherLinkItem, AppSceneMenuItemList.TagName);
            // Item ids not listed here get a row with no button handler.
            switch (SysUser.Instance.u_item[i1].item_id)
            {
              case 11:
                obj.GetComponent<MenuItemListItem>().labelBtn.text = SysString.GetCommon(FixedStringAppStringCmn.ID.ToScout);
                pressButton(obj, () => { setBeginDelegate(() => { MonoSingleton<StaticMenu>.Instance.Finish(); AppSceneManager.Jump(AppScreen.ScreenType.Scout_Event); }); });
                break;

              case 12:
                obj.GetComponent<MenuItemListItem>().labelBtn.text = SysString.GetCommon(FixedStringAppStringCmn.ID.ToScout);
                pressButton(obj, () => { setBeginDelegate(() => { MonoSingleton<StaticMenu>.Instance.Finish(); AppSceneManager.Jump(AppScreen.ScreenType.Scout_StartDash); }); });
                break;

              case 13:
                obj.GetComponent<MenuItemListItem>().labelBtn.text = SysString.GetCommon(FixedStringAppStringCmn.ID.ToActing);
                pressButton(obj, () => { setBeginDelegate(() => { MonoSingleton<StaticMenu>.Instance.Finish(); AppSceneManager.Jump(AppScreen.ScreenType.Acting_Main); }); });
                break;

              case 15:
                obj.GetComponent<MenuItemListItem>().labelBtn.text = SysString.GetCommon(FixedStringAppStringCmn.ID.ToStory);
                pressButton(obj, () => { setBeginDelegate(() => { MonoSingleton<StaticMenu>.Instance.Finish(); AppSceneManager.Jump(AppScreen.ScreenType.Story_Event_Top); }); });
                break;

              case 30:
                obj.GetComponent<MenuItemListItem>().labelBtn.text = SysString.GetCommon(FixedStringAppStringCmn.ID.ToActing);
                pressButton(obj, () => { setBeginDelegate(() => { MonoSingleton<StaticMenu>.Instance.Finish(); AppSceneManager.Jump(AppScreen.ScreenType.Acting_Main); }); });
                break;

              case 31:
                obj.GetComponent<MenuItemListItem>().labelBtn.text = SysString.GetCommon(FixedStringAppStringCmn.ID.ToActing);
                pressButton(obj, () => { setBeginDelegate(() => { MonoSingleton<StaticMenu>.Instance.Finish(); AppSceneManager.Jump(AppScreen.ScreenType.Acting_Main); }); });
                break;

              case 32:
                obj.GetComponent<MenuItemListItem>().labelBtn.text = SysString.GetCommon(FixedStringAppStringCmn.ID.ToActing);
                pressButton(obj, () => { setBeginDelegate(() => { MonoSingleton<StaticMenu>.Instance.Finish(); AppSceneManager.Jump(AppScreen.ScreenType.Acting_Main); }); });
                break;
              case 33:
                obj.GetComponent<MenuItemListItem>().labelBtn.text = SysString.GetCommon(FixedStringAppStringCmn.ID.ToActing);
                pressButton(obj, () => { setBeginDelegate(() => { MonoSingleton<StaticMenu>.Instance.Finish(); AppSceneManager.Jump(AppScreen.ScreenType.Acting_Main); }); });
                break;
              default:
                break;
            }
            isColomnt3 = true;
            break;
        }

        // Fields shared by every tab: image, name, count, description and limit.
        obj.GetComponent<MenuItemListItem>().imgItem.mainTexture = AppResourceManager.Load<Texture>(SysPath.GetItem(SysMaster.GetItemObject(SysUser.Instance.u_item[i1].item_id).item_id), AppSceneMenuItemList.TagName);
        obj.GetComponent<MenuItemListItem>().labelName.text = SysString.GetItem(SysMaster.GetItemObject(SysUser.Instance.u_item[i1].item_id).item_name_id);
        // Shows held over maximum, for example 3 held of a 99 limit gives "3/99".
        obj.GetComponent<MenuItemListItem>().labelHaveNum.text = SysUser.Instance.u_item[i1].num + "/" + SysMaster.GetItemObject(SysUser.Instance.u_item[i1].item_id).num_max_limit;
        obj.GetComponent<MenuItemListItem>().labelText.text = SysString.GetItemText(SysMaster.GetItemObject(SysUser.Instance.u_item[i1].item_id).detail_name_id);

        //ユーザーのアイテムが保存期限アイテムだったら期限表示、そうでなかったら非表示
        if (SysUser.Instance.u_item[i1].consume_date != null)
        {
          // Only items with a consume_date show a limit; the others hide the limit control.
          obj.GetComponent<MenuItemListItem>().labelLimit.text = SysUser.Instance.u_item[i1].consume_date;
        }
        else
        {
          obj.GetComponent<MenuItemListItem>().ctrlLimit.SetActive(false);
        }
      }
      else
      {
        // A zero-count entry adds no row; the blank texts are decided after the loop.
        ctrlConsumptionBlankText.SetActive(false);
        ctrlTrainingBlankText.SetActive(false);
        ctrlOtherBlankText.SetActive(false);
      }
    }

    // After the loop, each tab that got no row shows its blank text.
    if (isColomnt1 == false)
    {
      ctrlConsumptionBlankText.SetActive(true);
    }

    if (isColomnt2 == false)
    {
      ctrlTrainingBlankText.SetActive(true);
    }

    if (isColomnt3 == false)
    {
      ctrlOtherBlankText.SetActive(true);
    }
  }

  /// <summary>
  /// アイテムを使用ボタンにイベント挿入
  /// </summary>
  /// <param name="obj_"></param>
  /// <param name="cnt_"></param>
  private void pressUseItem(GameObject obj_, int cnt_)
  {
    // The tap stores the row and index in fields before the request, so the callback acts on the
    // row last tapped.
    AppClickSoundEventOk.Get(obj_.GetComponent<MenuItemListItem>().btnTarget).onClick += delegate
    {
      _obj = obj_;
      itemCnt = cnt_;

      // With more than one unit held the row stays and only its count changes. With one unit the
      // row disappears after use, and blankFlag is set when it was the last consumption row.
      if (_uItem[itemCnt].num > 1)
      {
        haveFlag = true;
      }
      else
      {
        if (_consumptionItemCount <= 1)
        {
          blankFlag = true;
        }

        haveFlag = false;
      }

      // Requests use of one unit of the item. The refresh callback is assigned after this call
      // returns.
      MonoSingleton<UIDialogRecoverManager>.Instance.PressUseItem(
        SysMaster.GetItemObject(_uItem[itemCnt].item_id).item_id, 1);

      MonoSingleton<UIDialogRecoverManager>.Instance.OnRefreshCallBack = delegate()
      {
        onRefreshCallBack(_obj, haveFlag, blankFlag); 
      };
    };
  }

  /// <summary>
  /// アイテム使用後にcallback
  /// </summary>
  /// <param name="obj_"></param>
  /// <param name="haveFlag_"></param>
  /// <param name="blankFlag_"></param>
  private void onRefreshCallBack(GameObject obj_, bool haveFlag_, bool blankFlag_)
  {
    // haveFlag_ means the item should still exist; its index in the fresh SysUser array is found
    // by matching item_id, because indexes can shift.
    if (haveFlag_)
    {
      int userItemCount = SysUser.Instance.u_item.Length;

      for (int i = 0; i < userItemCount; i++)
      {
        //IDが同じだったら
        if (_uItem[itemCnt].item_id == SysUser.Instance.u_item[i].item_id)
        {
          // Copies the new count into the cache, so a later tap compares it against 1 again.
          _uItem[itemCnt].num = SysUser.Instance.u_item[i].num;

          obj_.GetComponent<MenuItemListItem>().labelHaveNum.text = 
            _uItem[itemCnt].num + "/" + SysMaster.GetItemObject(_uItem[itemCnt].item_id).num_max_limit;

          break;
        }
      }
    }
    else
    {
      int lengthNow = SysUser.Instance.u_item.Length;
      int length = _uItem.Length;

      // The row is hidden only when the user item array changed length. For example, with 5
      // entries before use and 4 after, the used item is gone.
      if (length != lengthNow)
      {
        _consumptionItemCount--;
        // Hides the row and repositions the list so the rows below close the gap.
        obj_.GetComponent<UIScrollViewItem>().Hide = true;
        ctrlConsumptionCamera.Reposition();

        if (blankFlag_)
        {
          ctrlConsumptionBlankText.SetActive(true);
        }
      }
    }
  }

  /// <summary>
  /// 指定されたタブに遷移するボタンにイベント挿入
  /// </summary>
  /// <param name="obj_"></param>
  /// <param name="action_"></param>
  private void pressButton(GameObject obj_, Action action_)
  {
    // Wraps action_ so each button runs its own transition through setBeginDelegate.
    AppClickSoundEventOk.Get(obj_.GetComponent<MenuItemListItem>().btnTarget).onClick += delegate { action_(); };
  }

  /// <summary>
  /// Tabタップ時のボタンアニメーション制御とボタンテクスチャ差し替え
  /// </summary>
  /// <param name="nextAnimation_"></param>
  /// <param name="nextBtnBase_"></param>
  /// <param name="nextBtnType_"></param>
  private void tabChangeAnimation(GameObject nextAnimation_, UISprite nextBtnBase_, int nextBtnType_)
  {
    //別のタブが押された時にアニメーションを行う
    if (_nowBtnType != nextBtnType_)
    {
      // The old tab's sprite name ends in 0 and the new one's in 1; the button sprite swaps at
      // once.
      _nowBtnBase.spriteName = endStringRemove(_nowBtnBase.spriteName, 0);
      nextBtnBase_.spriteName = endStringRemove(nextBtnBase_.spriteName, 1);

      _nowBtnBase = nextBtnBase_;

      _nowPageAnimation.SetActive(false);
      nextAnimation_.SetActive(true);
      // The selected tab number and page are updated only when the On animation ends, and that is
      // also when touch on the new tab's list is enabled.
      AnimatorHelper.Get(nextAnimation_).Play("On", (o) =>
      {
          switch ((BtnType)nextBtnType_)
          {
            case BtnType.Consumption:
                  ctrlConsumptionCamera.SetTouchEnable(true);
                  break;

            case BtnType.Training:
                  ctrlTrainingCamera.SetTouchEnable(true);
                  break;

            case BtnType.Other:
                  ctrlOtherCamera.SetTouchEnable(true);
                  break;

            default:
                  break;
          }

          _nowBtnType = nextBtnType_;
          _nowPageAnimation = nextAnimation_;
      });
    }
  }

  /// <summary>
  /// Replaces the last character of str_ with color_, so "tab_0" with 1 becomes "tab_1". An empty
  /// str_ makes Substring throw.
  /// </summary>
  private string endStringRemove(string str_, int color_)
  {
    str_ = str_.Substring(0, str_.Length - 1);
    str_ = str_.Insert(str_.Length, color_.ToString());
    return str_;
  }

  /// <summary>
  /// 汎用ダイアログ　ボタン二
  /// </summary>
  /// <param name="titile_"></param>
  /// <param name="body_"></param>
  /// <param name="btnStringNe_"></param>
  /// <param name="btnStringPo_"></param>
  /// <param name="actionPo_"></param>
  /// <param name="actionNe_"></param>
  private void generalTextDialog(
    string titile_, string body_, string btnStringNe_, string btnStringPo_,
    System.Action actionPo_ = null, System.Action actionNe_ = null
    )
  {
    // Small caution dialog with negative and positive buttons. Each button plays Out, then runs
    // its action, or destroys the dialog when no action is given.
    _appDialog = UIDialogManager.Create(
        UIDialog.Window.Small,
        UIDialog.Icon.Caution,
        titile_, "Prefab/UI/Dialog/DialogContS_Text",
        UIDialog.Button.S_Ne_Po,
        btnStringNe_,
        (obj) =>
        {
          _appDialog.Out((obj_2) =>
            {
                if (actionNe_ != null)
                {
                  actionNe_();
                }
                else
                {
                  Destroy(_appDialog.gameObject);
                }
            }
          );
        },
        btnStringPo_,
        (obj) =>
        {
          _appDialog.Out((obj_2) =>
          {
            if (actionPo_ != null)
            {
              actionPo_();
            }
            else
            {
              Destroy(_appDialog.gameObject);
            }
          });
        },
        App.UI.Fore,
        AppSceneMenuItemList.TagName
      );

      _appDialog.In((obj) =>
      {
                
      });

      // The body text is set on the content's UIDialogText label after the dialog is created.
      _appDialog.ui.GetComponent<UIDialogText>().label.text = body_;
  }
}
