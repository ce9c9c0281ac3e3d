/*
 * Fills the recovery dialog's scroll list with the user's EXP items, one row per list entry, each
 * set up with a count of one. The base class calls init once, then resetScrollViewCamera and
 * setBlank on each In, so the row count and the empty notice follow the list as it is then.
 */
using UnityEngine;

/// <summary>
/// UIDialogGetEXPプレハブ
/// <para></para>
///     主に作成したアイテムの表示を行う
/// </summary>
public class UIDialogGetEXP : UIDialogRecoverBase
{
    #region メソッド

    protected override void init()
    {
        m_type = Sys.ItemEffectType.EXP;
        initScrollViewCamera();
    }

    protected override void resetScrollViewCamera()
    {
        m_camera.OnFilter(getItemExpLength(), true);
    }

    protected override void setBlank()
    {
        var blank = getItemExpLength() == 0;
        m_scrollView.blankText.gameObject.SetActive(blank);
    }

    #region スクロールビューカメラ関連
    /// <summary>
    /// スクロールビューカメラの初期化
    /// </summary>
    private void initScrollViewCamera()
    {
        m_camera.OnStart(PathItem, 0, m_tagName, setItem);
    }

    /// <summary>
    /// アイテムのセッティング
    /// </summary>
    /// <param name="index">インデックス</param>
    private void setItem(int index, GameObject gameObject)
    {
        var exp = SysUser.GetEXPItemList();

        // A null list or an index past its end leaves the row untouched.
        if (exp == null || exp.Count <= index)
        {
            return;
        }

        var item = gameObject.GetComponent<UIDialogRecoverItem>();
        item.Init(exp[index].item_id, 1);
    }

    private int getItemExpLength()
    {
        var exp = SysUser.GetEXPItemList();
        return exp != null ? exp.Count : 0;
    }
    #endregion

    #endregion
}
