/*
 * Base for item recovery dialogs with a scroll list. Additional must run first: it creates a
 * UIDialogRecoverManager on the current scene object if none exists, stores the callback and tag,
 * finds the scroll view and its camera, and calls the subclass init. In registers this dialog as
 * the manager's BaseDialog and asks the subclass to size the list and set the blank notice before
 * the base In. Out clears BaseDialog before closing.
 */
using UnityEngine;
using System;

/// <summary>
/// Prefab/UI/Dialog/UIDialogRecoverLpで使用しているダイアログ基本クラス
/// </summary>
public abstract class UIDialogRecoverBase : UIDialog
{
    protected const string PathItem = "Prefab/UI/Dialog/DialogContL_Item_RecoverLp";
    protected Action m_finishDel;
    protected string m_tagName;
    protected UIDialogScrollView m_scrollView;
    protected UIScrollViewCamera m_camera;
    protected Sys.ItemEffectType m_type;

    #region メソッド

    /// <summary>
    /// 追加
    /// </summary>
    /// <param name="finishDel">ダイアログ終了後にする処理を設定</param>
    public void Additional(System.Action finishDel, string tagName)
    {
        if (MonoSingleton<UIDialogRecoverManager>.Instance == null)
        {
            AppSceneManager.CurrentGameObject.AddComponent<UIDialogRecoverManager>();
            // The tag name is set only when the manager is created here, so an existing manager
            // keeps its earlier tag.
            MonoSingleton<UIDialogRecoverManager>.Instance.TagName = tagName;
        }

        m_finishDel = finishDel;
        m_tagName = tagName;

        m_scrollView = ui.GetComponent<UIDialogScrollView>();
        m_camera = m_scrollView.scrollViewCamera;

        // Runs after m_camera and m_tagName are set, since subclass init passes both to the
        // camera's OnStart.
        init();

        m_scrollView.blankText.text = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_BlankText_Item);
    }


    #region ダイアログ
    /// <summary>
    /// インする
    /// </summary>
    public override void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        // Registered before the base In, and cleared again at the start of Out.
        MonoSingleton<UIDialogRecoverManager>.Instance.BaseDialog = this;

        resetScrollViewCamera();
        setBlank();

        var endGODel = new GameObjectDelegate(go =>
        {
            if (finishDel != null)
            {
                finishDel(go);
            }
        });
        base.In(endGODel, updateDel);
    }

    /// <summary>
    /// アウトする
    /// </summary>
    /// <param name="finishDel">Finish削除</param>
    /// <param name="updateDel">Update削除</param>
    public override void Out(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        MonoSingleton<UIDialogRecoverManager>.Instance.BaseDialog = null;
        var endGODel = new GameObjectDelegate(go =>
        {
            if (m_finishDel != null)
            {
                // The stored Additional callback runs before the caller's Out callback, each only
                // if not null.
                m_finishDel();
            }

            if (finishDel != null)
            {
                finishDel(go);
            }
        });

        base.Out(endGODel, updateDel);
    }
    #endregion

    protected abstract void init();
    protected abstract void resetScrollViewCamera();
    protected abstract void setBlank();

    #endregion
}
