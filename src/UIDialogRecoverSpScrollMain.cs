/*
 * Builds the two-tab SP recovery dialog: one scrolling list of the SP recovery items the user
 * holds, and one list of diamond recovery rows. Init starts both scroll views empty and hooks up
 * the tab clicks. ResetAll then rebuilds the item rows, works out the diamond row count and
 * offset, and resizes both scroll views to those counts. It opens the item tab when the user holds
 * any SP item, and the diamond tab otherwise. The scroll views call initItem or initDiamond with a
 * row index, and those look the row up in the state that ResetAll prepared.
 */
using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.User.UItem;
using Comm.Core.Api.GenericObjects.Master.MItem;
using Comm.Core;
using UnityEngine;

public class UIDialogRecoverSpScrollMain : MonoBehaviour {

    /// <summary>
    /// One row of the item tab: which item it is, how many of it the row uses (starting at 1), and
    /// the row's position across the whole scroll list.
    /// </summary>
    private class SpItem {
        public int ItemID {
            get;
            set;
        }

        public int Count {
            get;
            set;
        }

        public int ListIndex {
            get;
            set;
        }
    }

    /// <summary>
    /// Pairs a scroll view and its container with the tab button that shows it.
    /// </summary>
    [Serializable]
    class TabObject {
        [SerializeField]
        private GameObject m_parent;
        [SerializeField]
        private UIScrollViewCamera m_camera;
        [SerializeField]
        private TabButton m_tab;

        /// <summary>
        /// Shows the container and starts the scroll view with zero rows; ResetScrollViewCamera
        /// sets the real count later.
        /// </summary>
        public void InitScrollViewCamera(string tagName, Action<int, GameObject> insideCallBack) {
            m_parent.SetActive(true);

            m_camera.OnStart(
                path: UIDialogRecoverSpScrollMain.PathItem,
                count: 0,
                tagName: tagName,
                insideCallBack: insideCallBack,
                outsideCallBack: null);
        }

        public void ResetScrollViewCamera(int createNum, bool resetPos = true) {
            m_camera.OnFilter(createNum: createNum, resetPos: resetPos);
        }

        /// <summary>
        /// Each assignment adds another click handler to the tab collider instead of replacing the
        /// earlier one; a null value is allowed, and its handler then does nothing.
        /// </summary>
        public Action ClickDel {
            set {
                AppClickSoundEventClick.Get(m_tab.Colider.gameObject).onClick += (delegate (GameObject go) {
                    if (value != null) {
                        value();
                    }
                });
            }
        }

        /// <summary>
        /// Switches the list and the tab sprite together so they stay in step.
        /// </summary>
        public void Active(bool ret) {
            m_parent.SetActive(ret);
            m_tab.Active(ret);
        }
    }

    [Serializable]
    class TabButton {
        [SerializeField]
        private BoxCollider m_colider;
        [SerializeField]
        private UISprite m_sprite;

        public BoxCollider Colider {
            get {
                return m_colider;
            }
        }

        /// <summary>
        /// The selected tab gets the on sprite and a disabled collider, so clicking the tab that is
        /// already open does nothing; the other tab stays clickable.
        /// </summary>
        public void Active(bool ret) {
            if (ret) {
                m_sprite.spriteName = UIDialogRecoverSpScrollMain.OnSpriteName;
                m_colider.enabled = false;
                return;
            }

            m_sprite.spriteName = OffSpriteName;
            m_colider.enabled = true;
        }
    }

    [Serializable]
    class TabGroup {
        [SerializeField]
        private TabObject m_item;
        [SerializeField]
        private TabObject m_diamond;
        [SerializeField]
        private UILabel m_blankText;

        /// <summary>
        /// Row count for the diamond tab, set by ResetNumberDiamondTab.
        /// </summary>
        private int m_diamondDisplayNum = 0;
        /// <summary>
        /// Row caps for each kind of item: box items list at most one row, single items at most
        /// five.
        /// </summary>
        private int MaxKamemanBoxNum = 1;
        private int MaxKamemanNum = 5;
        private List<SpItem> m_itemDisplayList = new List<SpItem>();
        /// <summary>
        /// Offset added to a diamond row's index before it is passed on, so row 0 maps to this
        /// value; it defaults to 1.
        /// </summary>
        private int m_useSp = 1;

        /// <summary>
        /// Gives both scroll views their row callbacks and wires the tab clicks, so it has to run
        /// before any reset.
        /// </summary>
        public void Init(string tagName) {
            m_blankText.text = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_BlankText_Item);
            m_item.InitScrollViewCamera(tagName: tagName, insideCallBack: initItem);
            m_diamond.InitScrollViewCamera(tagName: tagName, insideCallBack: initDiamond);
            m_item.ClickDel = resetItemTab;
            m_diamond.ClickDel = resetDiamondTab;
        }

        /// <summary>
        /// Opens the item tab when the user holds any SP item, and the diamond tab otherwise.
        /// </summary>
        public void ResetDefaultTab() {

            if (getDefaultItemTab()) {
                resetItemTab();
            }
            else {
                resetDiamondTab();
            }
        }

        /// <summary>
        /// The blank-list text shows only when it is requested (the item tab does this) and the
        /// user's SP item list is empty or null.
        /// </summary>
        private void resetBlankText(bool checkBlankText) {
            var ret = false;

            if (checkBlankText) {
                ret = getItemObjectsLength() == 0;
            }

            m_blankText.gameObject.SetActive(ret);
        }

        private int getItemObjectsLength() {
            var list = SysUser.GetSpItemList();
            return (list == null) ? 0 : list.Count;
        }

        private bool getDefaultItemTab() {
            return getItemObjectsLength() > 0;
        }

        /// <summary>
        /// Uses the counts built by ResetNumberItemTab and ResetNumberDiamondTab, so those two must
        /// run first.
        /// </summary>
        public void ResetScrollViewCamera() {
            m_item.ResetScrollViewCamera(createNum: getTotalDisplayItemTab());
            m_diamond.ResetScrollViewCamera(createNum: m_diamondDisplayNum);
        }

        /// <summary>
        /// Flattens the sorted items into one row per usable count. Each item gets min(held,
        /// displayNum) rows, and that number is then capped by the item's kind. Example: with
        /// displayNum 7, three single items and two boxes held give rows with counts 1, 2 and 3 at
        /// indexes 0 to 2, then one box row with count 1 at index 3.
        /// </summary>
        public void ResetNumberItemTab() {
            m_itemDisplayList.Clear();

            int totalIndex = 0;
            // Amount of SP that can still be recovered, as computed by getDisplayNum.
            int displayNum = getDisplayNum(AppUser.Sp);

            var list = getItemSort();
            int num = (list == null) ? 0 : list.Count;

            for (int i = 0; i < num; ++i) {
                UItemObject item = list[i];

                int haveItemNum = item.num;
                int item_id = item.item_id;

                int maxItemTabNum;

                maxItemTabNum = (displayNum > haveItemNum) ? haveItemNum : displayNum;

                switch (item_id) {
                    case Sys.ItemID.Kameman:
                    case Sys.ItemID.Limit_Kameman:
                        if (maxItemTabNum > MaxKamemanNum) maxItemTabNum = MaxKamemanNum;
                        break;

                    case Sys.ItemID.KamemaxBox:
                    case Sys.ItemID.Limit_KamemanBox:
                        if (maxItemTabNum > MaxKamemanBoxNum) maxItemTabNum = MaxKamemanBoxNum;
                        break;
                }

                for (int j = 0; j < maxItemTabNum; j++) {
                    SpItem spItem = new SpItem();
                    spItem.ItemID = item_id;
                    spItem.Count = j + 1;
                    spItem.ListIndex = totalIndex + j;
                    m_itemDisplayList.Add(spItem);
                }

                totalIndex = totalIndex + maxItemTabNum;
            }
        }

        /// <summary>
        /// A useSp of 0 means there is no target: rows start at 1 and cover the room left up to the
        /// maximum. Otherwise rows start at the gap between useSp and the current SP, and the count
        /// comes from useSp - 1. Example with a maximum of 10, Sp 3 and useSp 6: the offset is 3
        /// and the count is 10 - 5 = 5.
        /// </summary>
        public void ResetNumberDiamondTab(int useSp) {

            if (useSp == 0) {
                m_useSp = 1;
            }
            else {
                m_useSp = useSp - AppUser.Sp;
            }

            if (useSp == 0) {
                m_diamondDisplayNum = getDisplayNum(AppUser.Sp);
            }
            else {
                m_diamondDisplayNum = getDisplayNum(useSp - 1);
            }
        }

        /// <summary>
        /// Finds the row prepared for this index with a linear search; if no row matches, the row
        /// object is left as it was.
        /// </summary>
        private void initItem(int index, GameObject gameObject) {
            var item = gameObject.GetComponent<UIDialogRecoverItem>();

            int num = (m_itemDisplayList == null) ? 0 : m_itemDisplayList.Count;

            for (int i = 0; i < num; ++i) {
                SpItem spItem = m_itemDisplayList[i];

                if (spItem.ListIndex == index) {
                    var itemID = spItem.ItemID;
                    var count = spItem.Count;

                    item.Init(
                        id: itemID,
                        count: count,
                        nameLabel: getItemName(itemID, count),
                        detailLabel: getItemDetail(itemID, count));
                    break;
                }
            }
        }

        /// <summary>
        /// Returns null when the item has no master record; otherwise returns the item name
        /// formatted together with the row count.
        /// </summary>
        private string getItemName(int item_id, int item_num) {

            MItemObject itemObject = SysMaster.GetItemObject(item_id);

            if (itemObject == null) {
                return null;
            }

            return string.Format(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Item_Number),
                                 SysString.GetItem(itemObject.item_name_id),
                                 item_num);
        }

        /// <summary>
        /// Only the plain and limited single items have detail text; boxes and any other id get
        /// null.
        /// </summary>
        private string getItemDetail(int item_id, int item_num) {
            if (item_id == Sys.ItemID.Limit_Kameman) {

                var text1 = SysString.GetItemText(FixedStringAppStringD_ItemText.ID.ItemText036_01);
                string text2 = string.Format(
                    SysString.GetDialog(FixedStringAppStringDialog.ID.Diamond_Text02),
                    SysString.GetCommon(FixedStringAppStringCmn.ID.Sp),
                    item_num
                );

                return text1 + text2;
            }
            else if (item_id == Sys.ItemID.Kameman) {

                var text1 = SysString.GetItemText(FixedStringAppStringD_ItemText.ID.ItemText006_01);
                string text2 = string.Format(
                    SysString.GetDialog(FixedStringAppStringDialog.ID.Diamond_Text02),
                    SysString.GetCommon(FixedStringAppStringCmn.ID.Sp),
                    item_num
                );

                return text1 + text2;
            }

            return null;
        }


        /// <summary>
        /// Rows are numbered from m_useSp upward; with the default offset of 1 they are 1, 2, 3 and
        /// so on.
        /// </summary>
        private void initDiamond(int index, GameObject gameObject) {
            var item = gameObject.GetComponent<UIDialogRecoverItem>();
            App.Assert(0 <= index && index < m_diamondDisplayNum, "配列オーバーの為、ＳＰ回復ダイヤログ内でダイヤモンドの初期化ができません");
            item.InitDiamond(index + m_useSp, false);
        }

        /// <summary>
        /// Switching tabs also re-checks the blank-list text, which only the item tab can show.
        /// </summary>
        private void resetItemTab() {
            m_item.Active(ret: true);
            m_diamond.Active(ret: false);

            resetBlankText(true);
        }

        private void resetDiamondTab() {
            m_item.Active(ret: false);
            m_diamond.Active(ret: true);

            resetBlankText(false);
        }

        /// <summary>
        /// Returns the room left below Sys.SpMaxNum, except that zero or negative room returns the
        /// full maximum. Example with a maximum of 10: an input of 4 gives 6, and an input of 10 or
        /// 12 gives 10.
        /// </summary>
        private int getDisplayNum(int useSp) {

            int num = Sys.SpMaxNum - useSp;
            if (num <= 0) {
                num = 0;
            }

            return (num == 0) ? Sys.SpMaxNum : num;
        }

        private int getTotalDisplayItemTab() {
            return (m_itemDisplayList == null) ? 0 : m_itemDisplayList.Count;
        }

        /// <summary>
        /// アイテムをソートする(シークレットカメマン、シークレットカメマンの箱、カメマン、カメマンの箱の順番にする。)
        /// </summary>
        private List<UItemObject> getItemSort() {
            // A null user list is passed on as null, which ResetNumberItemTab treats as no rows.
            var userItems = SysUser.GetSpItemList();
            if (userItems == null) {
                return null;
            }

            List<UItemObject> sortList = new List<UItemObject>();

            // Each slot starts as a new object, so a non-null user list always gives four entries
            // in this fixed order. Item ids other than these four are dropped, and when the same
            // id appears twice the later entry wins.
            UItemObject itemObjSecretKameman = new UItemObject();
            UItemObject itemObjSecretKamemanBox = new UItemObject();
            UItemObject itemObjKameman = new UItemObject();
            UItemObject itemObjKamemanBox = new UItemObject();

            int num = (userItems == null) ? 0 : userItems.Count;

            for (int i = 0; i < num; ++i) {
                UItemObject i_UItemObject = userItems[i];

                switch (i_UItemObject.item_id) {
                    case Sys.ItemID.Limit_Kameman:
                        itemObjSecretKameman = i_UItemObject;
                        break;
                    case Sys.ItemID.Limit_KamemanBox:
                        itemObjSecretKamemanBox = i_UItemObject;
                        break;
                    case Sys.ItemID.Kameman:
                        itemObjKameman = i_UItemObject;
                        break;
                    case Sys.ItemID.KamemaxBox:
                        itemObjKamemanBox = i_UItemObject;
                        break;
                }
            }

            if (itemObjSecretKameman != null) {
                sortList.Add(itemObjSecretKameman);
            }

            if (itemObjSecretKamemanBox != null) {
                sortList.Add(itemObjSecretKamemanBox);
            }

            if (itemObjKameman != null) {
                sortList.Add(itemObjKameman);
            }

            if (itemObjKamemanBox != null) {
                sortList.Add(itemObjKamemanBox);
            }

            return sortList;
        }
    }

    /// <summary>
    /// Tab sprites for the selected and unselected states.
    /// </summary>
    private const string OnSpriteName = "TabBtn_1";
    private const string OffSpriteName = "TabBtn_0";

    /// <summary>
    /// Prefab that the scroll views load for each row.
    /// </summary>
    private const string PathItem = "Prefab/UI/Dialog/DialogContL_Item_RecoverLp";

    [SerializeField]
    private TabGroup m_tabGroup = new TabGroup();

    /// <summary>
    /// Passes finishDel to the recovery manager when one exists, then sets up the tabs.
    /// </summary>
    public void Init(Action finishDel, string tagName) {

        if (MonoSingleton<UIDialogRecoverManager>.Instance != null) {
            MonoSingleton<UIDialogRecoverManager>.Instance.OnRefreshCallBack = finishDel;
        }

        m_tabGroup.Init(tagName);
    }

    /// <summary>
    /// Order matters here: both counts are rebuilt before the scroll views are resized to them, and
    /// the default tab is chosen last.
    /// </summary>
    public void ResetAll(int useSp = 0) {
        m_tabGroup.ResetNumberItemTab();
        m_tabGroup.ResetNumberDiamondTab(useSp);
        m_tabGroup.ResetScrollViewCamera();
        m_tabGroup.ResetDefaultTab();
    }
}
