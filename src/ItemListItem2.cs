/*
 * Fills one row of the parameter item list from a category. Init turns the category into an id,
 * and a per-category setter then loads the icon and texts through the base class and decides
 * whether the confirm button shows. Init reads the same ParamCategorys list that ItemListParam
 * trims and indexes, so the category must still be in that list when Init runs.
 */
using UnityEngine;

/// <summary>
/// アイテムリストアイテムのパラメータ項目.
/// </summary>
public class ItemListItem2 : ItemListItemBase
{
    [SerializeField]
    private CommonButton m_button = null;

    protected override void Reset()
    {
        base.Reset();

        this.setHierarchy(out m_button, "Btn_Confirm");
    }

    /// <summary>
    /// パラメータ項目の初期化処理.
    /// </summary>
    /// <param name="category">パラメータカテゴリ.</param>
    public void Init(Sys.ItemParamCategory category)
    {
        // indexList[IndexOf(category)] is the category itself, so id is just its numeric value; a
        // category missing from the list gives index -1 and the lookup throws.
        var indexList = AppScene<AppSceneItemList>.Instance.ParamCategorys;
        var list      = indexList.IndexOf(category);
        var id        = (int)indexList[list];

        switch (category)
        {
            case Sys.ItemParamCategory.Diamond:
                setDiamond(id);
                break;
            case Sys.ItemParamCategory.Coin:
                setCoin(id);
                break;
            case Sys.ItemParamCategory.friend:
                setFriend(id);
                break;
            case Sys.ItemParamCategory.Vote:
                setVote(id);
                break;

            default:
                // 何もしない.
                break;
        }
    }

    private int getVotePoint()
    {
        int ret = 0;
        foreach (var eitem in SysMaster.Instance.m_event)
        {
            if (eitem.event_id == 4)
            {
                ret = (int)SysUser.GetVoteEventPoint(eitem.event_id);
            }
        }

        return ret;
    }

    private void setDiamond(int id)
    {
        // Only the diamond row shows the button, and a click opens the jewel confirmation through
        // ItemListDialogManager.
        setItem(id, 861, 1043, SysUser.DiamondCount);
        setButton(true, MonoSingleton<ItemListDialogManager>.Instance.InConfirmJewel);
    }

    private void setCoin(int id)
    {
        setItem(id, 862, 1044, SysUser.CoinCount);
        setButton(false);
    }

    private void setFriend(int id)
    {
        setItem(id, 863, 1045, SysUser.FriendPt);
        setButton(false);
    }

    private void setItem(int id, int nameID, int textID, int count)
    {
        textureLoad(id);
        ItemName.text  = SysString.GetItem(nameID);
        ItemLabel.text = SysString.GetItemText(textID);
        setCount(count);

        // Parameter rows have no expiry, so the limit marker is hidden.
        LimitPrefab.SetActive(false);
    }

    private void setVote(int id)
    {
        var list      = SysMaster.Instance.m_event;
        var eventList = list.Length;
        int count     = 0;

        // count ends as the index of the last event with event_id 4, or stays 0 if none matches,
        // in which case the first event's point is read.
        for (int i = 0; i < eventList; i++)
        {
            if (list[i].event_id == 4)
            {
                count = i;
            }
        }

        // The event array length is passed as limit, so the base class shows the end date of the
        // last event in the array.
        SetVote(id, FixedStringAppStringCmn.ID.YellPt_01, FixedStringAppStringD_ItemText.ID.ItemText097,
                (int)SysUser.GetVoteEventPoint(list[count].event_id), eventList);

        setButton(false);
    }

    private void setButton(bool isEnable, System.Action onClick = null)
    {
        m_button.gameObject.SetActive(isEnable);

        // Without a handler only visibility changes and no delegate is registered.
        if (onClick == null)
        {
            return;
        }

        m_button.SetDelegate((state) =>
        {
            onClick();
        });
    }
}
