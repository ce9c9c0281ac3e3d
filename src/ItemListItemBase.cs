/*
 * Base for one row of the item list: it holds the row's icon and labels and offers fill routines
 * for subclasses. setItem fills a row from master and user item data, and SetVote fills a
 * vote-event row with a plain count and the last event's end date. textureLoad, used by both, maps
 * an id to an icon path and falls back to a default image.
 */
using System;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MItem;
using Comm.Core.Api.GenericObjects.User.UItem;

/// <summary>
/// アイテムリストアイテム.
/// </summary>
public class ItemListItemBase : MonoAutoHierarchy
{
    [SerializeField]
    private UITexture m_ItemIcon = null;

    [SerializeField]
    private UILabel m_itemName = null;

    [SerializeField]
    private UILabel m_itemLabel = null;

    [SerializeField]
    private UILabel m_itemCount = null;

    [SerializeField]
    private UILabel m_itemLimit = null;

    [SerializeField]
    private GameObject m_itemLimitPrefab = null;

    private const int NoLimitItem            = 30;
    private const int LimitItem_Onigiri      = 34;
    private const int LimitItem_HakoKameman  = 37;

    /// <summary>
    /// A # placeholder prints nothing for zero, so 3 held of 99 reads 3/99, while 0 held reads /99.
    /// </summary>
    private const string ItemCountFormat = "{0:#####}/{1:#####}";

    protected override void Reset()
    {
        base.Reset();

        this.setHierarchy(out m_ItemIcon, "Img_Item");
        this.setHierarchy(out m_itemName, "Label_Name");
        this.setHierarchy(out m_itemLabel, "Label_Text");
        this.setHierarchy(out m_itemCount, "Label_HaveNum");
        this.setHierarchy(out m_itemLimit, "Label_Limit");
    }

    protected UILabel ItemName
    {
        get { return m_itemName; }
    }

    protected UILabel ItemLabel
    {
        get { return m_itemLabel; }
    }

    protected GameObject LimitPrefab
    {
        get { return m_itemLimitPrefab; }
    }

    /// <summary>
    /// アイテムの初期化.
    /// </summary>
    /// <param name="id">アイテムID.</param>
    protected void setItem(int id)
    {
        MItemObject itemObject = SysMaster.GetItemObject(id);
        UItemObject userObject = SysUser.GetItemObject(id);

        // Returning here leaves the icon and labels as they were.
        if (itemObject == null || userObject == null)
        {
            // 有効なデータがない場合は表示をせず終了する.
            return;
        }

        // 一応アイコンの読み込み.
        textureLoad(itemObject.item_id);

        // 各テキストにマスターからのデータを設定.
        m_itemName.text  = SysString.GetItem(itemObject.item_name_id);
        m_itemLabel.text = SysString.GetItemText(itemObject.detail_name_id);

        // ユーザデータの取得.
        m_itemCount.text = string.Format(ItemCountFormat, userObject.num, itemObject.num_max_limit);

        // 期限付きならプレハブ表示をオン.
        bool flag = itemObject.limit_flag == 1;
        m_itemLimitPrefab.SetActive(flag);

        if (userObject.consume_date == null)
        {
            // 期限がなければ終了する.
            return;
        }

        // 期限付きアイテムの場合のみ表示される.
        string limitDate = userObject.consume_date.Replace("-", "/");
        m_itemLimit.text = limitDate;
    }

    public void SetVote(int id, FixedStringAppStringCmn.ID nameID, FixedStringAppStringD_ItemText.ID textID, int count, int limit)
    {
        textureLoad(id);
        m_itemName.text = SysString.GetCommon(nameID);
        m_itemLabel.text = SysString.GetItemText(textID);
        setCount(count);

        setVoteLimit(limit);
    }

    private void setVoteLimit(int eventLength)
    {
        m_itemLimitPrefab.SetActive(true);

        // eventLength is used as an array length, so the last entry of m_event supplies the end
        // date; a length of 0 gives index -1 and throws.
        var limit        = SysMaster.Instance.m_event[eventLength-1];
        string limitDate = limit.event_ed_date.Replace("-", "/");
        m_itemLimit.text = limitDate;
    }

    /// <summary>
    /// Unlike setItem, these write the bare number with no maximum.
    /// </summary>
    protected void setCount(int count)
    {
        m_itemCount.text = count.ToString();
    }

    protected void setCount(long count)
    {
        m_itemCount.text = count.ToString();
    }

    protected void textureLoad(int id)
    {
        int changeID = id;

        // ハコカメマン(37)が消えるのと、おにぎり(34)が出ると、無限アイテム(30)とidが同じになってしまう事象の対策.
        if (LimitItem_Onigiri <= id && id <= LimitItem_HakoKameman)
        {
            // Ids 34 to 37 drop by 30, so id 34 loads Item01_004.png; other ids keep their value,
            // so 5 gives Item01_005.png through the three-digit padding.
            changeID -= NoLimitItem;
        }

        // テクスチャ読み込み.
        string path = string.Format("Img/Item01/Item01_{0:000}.png", changeID);
        Texture texture = AppResourceManager.Load<Texture>(path, "ItemList");
        // A missing texture falls back to the Item01_000 image rather than leaving the icon empty.
        if (texture == null)
        {
            m_ItemIcon.mainTexture = AppResourceManager.Load<Texture>("Img/Item01/Item01_000.png", "ItemList");
            return;
        }
        m_ItemIcon.mainTexture = texture;
    }
}
