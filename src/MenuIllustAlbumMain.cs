/*
 * Runs the album screen once the scene calls OnStart. It fills the shared title bar, hooks the
 * menu's begin, page-top and back actions, shows a blank message when the user owns no entries,
 * and plays the In animations. Each of those exits goes through outAnimation. outAnimation first
 * reports the ids in m_illustFirstTimeViewId as read, and plays the Out animations and the given
 * continuation only after that request succeeds.
 */
using System;
using System.Collections.Generic;
using Comm.Api;
using UnityEngine;


public class MenuIllustAlbumMain : MonoBehaviour
{
    /// <summary>
    /// リストのコントローラー
    /// </summary>
    public GameObject ctrl_List;

    /// <summary>
    /// タブのコントローラー
    /// </summary>
    public GameObject ctrl_Tab;

    /// <summary>
    /// ScrollViewの場所をよみこみたいだけの巨大スクリプトオブジェクト
    /// </summary>
    public UIScrollViewCamera uiScrollViewCamera;

    /// <summary>
    /// 該当するタブIDが取得できなかった時のテキストUI
    /// </summary>
    public GameObject blankTextObj;

    /// <summary>
    /// 初回閲覧した画像アルバムリスト
    /// </summary>
    public List<int> m_illustFirstTimeViewId = new List<int>();

    /// <summary>
    /// [AppResourceManager]メソッドで使用する識別子
    /// </summary>
    private string TagName
    {
        get{
            return AppSceneMenuIllustAlbum.TagName;
        }
    }



    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// [AppSceneMenuIllustAlbum.Start]メソッドが走った後に発動する処理
    /// </summary>
    public void OnStart()
    {
        {
            // TIPS : FixedStringからテキストデータの取得を行い、共通UIのタイトル表示を編集する
            var setTitleText = PrideRia.FixedStringManager.Instance;
            // Four string ids from the Illust category, passed to the title bar in this order.
            var setTitleBar01 = setTitleText.GetString(FixedStringAppCategory.ID.Illust, 1798);
            var setTitleBar02 = setTitleText.GetString(FixedStringAppCategory.ID.Illust, 1799);
            var setTitleBar03 = setTitleText.GetString(FixedStringAppCategory.ID.Illust, 1800);
            var setTitleBar04 = setTitleText.GetString(FixedStringAppCategory.ID.Illust, 1801);

            MonoSingleton<StaticMenu>.Instance.SetTitleBarText(setTitleBar01, setTitleBar02, setTitleBar03, setTitleBar04);
            // Begin, page-top and back all route through outAnimation, so viewed ids are sent
            // before leaving by any of them; begin finishes the menu instead of moving to
            // Menu_Top.
            MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() => { outAnimation(MonoSingleton<StaticMenu>.Instance.Finish); });
            MonoSingleton<StaticMenu>.Instance.SetPageTop(() => { outAnimation(() => { AppSceneManager.Next(AppScreen.ScreenType.Menu_Top); }); });
            MonoSingleton<StaticMenu>.Instance.AddDelegate(back);
        }

        // The blank text depends only on the total entry count; empty tabs are handled by
        // MenuIllustAlbumTab.
        if (SysUser.Instance.u_illust_album.Length == 0)
        {
            blankTextObj.SetActive(true);
        }
        else {
            blankTextObj.SetActive(false);
        }

        this.inAnimation();
    }



    #region 決定ボタン

    /// <summary>
    /// 戻るボタン押下処理
    /// </summary>
    private void back()
    {
        outAnimation(() =>
        {
            AppSceneManager.Next(AppScreen.ScreenType.Menu_Top);
        });
    }
    #endregion

    /// <summary>
    /// 各コントローラーのインアニメーションを呼ぶ
    /// </summary>
    private void inAnimation()
    {
        AnimatorHelper.Get(ctrl_Tab).Play("In", null, null);
        // Turns the collider off when the list's In animation ends, which pairs with the On in the
        // scene's Init.
        AnimatorHelper.Get(ctrl_List).Play("In", (obj) => { AppUICollider.Off(); }, null);
    }

    /// <summary>
    /// 各コントローラーのアウトアニメーションを呼ぶ
    /// </summary>
    private void outAnimation(Action del)
    {
        // Turned on for the whole exit; nothing in this class turns it off again.
        AppUICollider.On();

        illustAlbumReadAPI(() =>
        {
            AnimatorHelper.Get(ctrl_List).Play("Out", null, null);
            // The continuation runs when the tab's Out animation ends, not the list's.
            AnimatorHelper.Get(ctrl_Tab).Play("Out", (obj) => { del(); }, null);
        });
    }

    /// <summary>
    /// (初回閲覧をさせない場合は別のAPIにすること)
    /// 一度開いたイラストアルバムは更新をしない限り、リロードされない
    /// </summary>
    private void illustAlbumReadAPI(Action finishDel)
    {
        // Nothing was viewed for the first time, so the code continues at once without a request.
        if (m_illustFirstTimeViewId.Count == 0)
        {
            finishDel();
            return;
        }

        SysRequestIllustAlbum.IllustAlbumRead(m_illustFirstTimeViewId, (statusCode) =>
        {
            if (statusCode == enStatusCode.OK)
            {
                finishDel();
            }
            else
            {
                // On failure the error dialog opens and finishDel is not called, so neither the
                // Out animations nor the continuation run.
                DialogNetworkError.OpenTop(statusCode);
                return;
            }
        });
    }

}
