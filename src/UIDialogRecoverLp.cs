/*
 * Fills the recovery dialog's scroll list with the user's LP items plus one extra last row that
 * offers diamonds instead. The row count is the item count plus DiamondNum, so the list always has
 * at least one row and the blank notice is always hidden.
 */
using UnityEngine;

/// <summary>
/// UIDialogRecoverLPプレハブ
/// <para></para>
///     主に作成したアイテムの表示、リミット解除アイテムの表示を行う
/// </summary>
public class UIDialogRecoverLP : UIDialogRecoverBase
{
    /// <summary>
    /// LP回復ダイアログ
    /// </summary>
    #region 変数

    private const int DefaultDiamondUsage = 5;
    private const int DiamondNum = 1;

    #endregion

    #region メソッド

    protected override void init()
    {
        m_type = Sys.ItemEffectType.LP;
        initScrollViewCamera();
    }

    protected override void resetScrollViewCamera()
    {
        m_camera.OnFilter(getItemLpLength() + DiamondNum, true);
    }

    protected override void setBlank()
    {
        m_scrollView.blankText.gameObject.SetActive(false);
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
        var comp = gameObject.GetComponent<UIDialogRecoverItem>();
        // Indexes below the item count become item rows with a count of one. Any later index
        // becomes the diamond row using DefaultDiamondUsage. For example, with 3 items, indexes 0
        // to 2 are items and index 3 is diamonds.
        if (index < getItemLpLength())
        {
            var lp = SysUser.GetLpItemList();
            if (lp == null || lp.Count <= index)
            {
                return;
            }
            comp.Init(lp[index].item_id, 1);
        }
        else
        {
            comp.InitDiamond(DefaultDiamondUsage, true);
        }
    }

    private int getItemLpLength()
    {
        var lp = SysUser.GetLpItemList();
        return lp != null ? lp.Count : 0;
    }
    #endregion

    #endregion
}
