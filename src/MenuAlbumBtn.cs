/*
 * Drives the album's sort, order and owned-only buttons. Whenever one of them changes,
 * MenuAlbumCardSet on the scroll view rebuilds the card list. Sort type and order are restored
 * from and saved to AppGlobalManager integer keys. The owned-only setting is not read from storage
 * and starts as OFF. OnStart passes its callback to the first CardSet call only, and later
 * rebuilds pass null.
 */
using UnityEngine;
using PrideRia;

/// <summary>
/// カード一覧
/// </summary>
public class MenuAlbumBtn : MonoBehaviour
{
    /// <summary>
    /// 所持のみ表示のタイプ
    /// </summary>
    private enum PossessionOnlyType
    {
        ON,
        OFF,
    }

    [Header("カード設定を行うオブジェクト")]
    public GameObject camScrollView;

    [Header("ソート・フィルタータイプ")]
    public GameObject btnMain;
    public UILabel labelSort;

    [Header("昇順降順")]
    public GameObject btnSub;
    public UISprite subBase;

    [Header("所持のみON・OFF")]
    public GameObject btnDisp;
    public UISprite dispBase;

    /// <summary>
    /// ラベルソート用文字列
    /// </summary>
    private string m_labelSortStr;

    /// <summary>現在選択中のソートタイプ</summary>
    private SortFilterCommon.SortType m_currentSortType;

    /// <summary>現在選択中の昇順降順タイプ</summary>
    private SortFilterCommon.OrderType m_currentOrderType;

    /// <summary>
    /// Kept only in memory, unlike sort type and order.
    /// </summary>
    private AlbumSortFilterManager.PossessionOnlyType m_currentPossessionOnly = AlbumSortFilterManager.PossessionOnlyType.OFF;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// 初期位置
    /// </summary>
    public void OnStart(System.Action del)
    {
        // labelInit and orderChangeInit load m_currentSortType and m_currentOrderType before the
        // first CardSet call uses them.
        buttonSetting();
        // 表示文字列ラベル初期化
        labelInit();
        orderChangeInit();
        possessionOnlyInit();
        camScrollView.GetComponent<MenuAlbumCardSet>().CardSet(m_currentSortType, m_currentOrderType, m_currentPossessionOnly, del);
    }

    private void buttonSetting()
    {
        AppClickSoundEventClick.Get(btnMain).onClick += go =>
        {
            // ソートダイアログを開く
            MonoSingleton<MenuAlbumDialogManager>.Instance.AlbumSortOpen(selectType =>
            {
                m_currentSortType = selectType;
                
                labelSort.text = AlbumSortFilterManager.SortFilterLabel(m_currentSortType);

                sortChange();
                
                camScrollView.GetComponent<MenuAlbumCardSet>().CardSet(m_currentSortType, m_currentOrderType, m_currentPossessionOnly, null);
            });
        };

        // 昇順降順
        AppClickSoundEventClick.Get(btnSub).onClick += go =>
        {
            // Flips between ascending and descending and updates the sprite and the saved index. A
            // value that is neither leaves the order as is, but the list is still rebuilt.
            switch (m_currentOrderType)
            {
                case SortFilterCommon.OrderType.Ascending:
                    m_currentOrderType = SortFilterCommon.OrderType.Descending;
                    orderChange();
                    break;
                case SortFilterCommon.OrderType.Descending:
                    m_currentOrderType = SortFilterCommon.OrderType.Ascending;
                    orderChange();
                    break;
            }
            camScrollView.GetComponent<MenuAlbumCardSet>().CardSet(m_currentSortType, m_currentOrderType, m_currentPossessionOnly, null);
        };

        // 所有のみ
        AppClickSoundEventClick.Get(btnDisp).onClick += go =>
        {
            // Flips the owned-only filter and its sprite, then rebuilds the list. The choice is
            // not saved.
            switch (m_currentPossessionOnly)
            {
                case AlbumSortFilterManager.PossessionOnlyType.ON:
                    m_currentPossessionOnly = AlbumSortFilterManager.PossessionOnlyType.OFF;
                    possessionOnlyChange();
                    break;
                case AlbumSortFilterManager.PossessionOnlyType.OFF:
                    m_currentPossessionOnly = AlbumSortFilterManager.PossessionOnlyType.ON;
                    possessionOnlyChange();
                    break;
            }
            camScrollView.GetComponent<MenuAlbumCardSet>().CardSet(m_currentSortType, m_currentOrderType, m_currentPossessionOnly, null);
        };
    }
    // 表示文字列ラベルソート初期化
    private void labelInit()
    {
        // IDをソート時に使用する文字列に変換
        sortConvert(AppGlobalManager.GetInt("MenuAlbum_SortIndex", 13));

        
        // 文字列表示の変更
        sortChange();
        
    }
    
    /// <summary>
    /// Saves the current sort type, which labelInit restores on the next OnStart.
    /// </summary>
    private void sortChange()
    {
        AppGlobalManager.SetInt("MenuAlbum_SortIndex", (int)m_currentSortType);
    }

    /// <summary>
    /// Only TeamType, Rarity and AttrType are recognized. Any other index leaves m_currentSortType
    /// at its previous value before the label is set.
    /// </summary>
    private void sortConvert(int sortIndex)
    {
        switch ((SortFilterCommon.SortType)sortIndex)
        {
            case SortFilterCommon.SortType.TeamType:
                m_currentSortType = SortFilterCommon.SortType.TeamType;
                break;
            case SortFilterCommon.SortType.Rarity:
                m_currentSortType = SortFilterCommon.SortType.Rarity;
                break;
            case SortFilterCommon.SortType.AttrType:
                m_currentSortType = SortFilterCommon.SortType.AttrType;
                break;
        }

        labelSort.text = AlbumSortFilterManager.SortFilterLabel(m_currentSortType);
    }


    // 昇順降順　初期化
    private void orderChangeInit()
    {
        // Restores the saved order, using 1 when nothing is stored. It then applies the sprite and
        // writes the value back.
        orderTypeConvert(AppGlobalManager.GetInt("MenuAlbum_OrderIndex", 1));
        orderChange();
    }

    private void orderChange()
    {
        // 表示変更
        switch (m_currentOrderType)
        {
            // 昇順
            case SortFilterCommon.OrderType.Ascending:
                subBase.spriteName = "SortBtn_Up";
                break;
            // 降順
            case SortFilterCommon.OrderType.Descending:
                subBase.spriteName = "SortBtn_Dw";
                break;
        }

        AppGlobalManager.SetInt("MenuAlbum_OrderIndex", (int)m_currentOrderType);
    }

    /// <summary>
    /// A stored value that matches neither order leaves m_currentOrderType unchanged.
    /// </summary>
    private void orderTypeConvert(int orderIndex)
    {
        switch ((SortFilterCommon.OrderType)orderIndex)
        {
            // 降順
            case SortFilterCommon.OrderType.Descending:
                m_currentOrderType = SortFilterCommon.OrderType.Descending;
                break;
            // 昇順
            case SortFilterCommon.OrderType.Ascending:
                m_currentOrderType = SortFilterCommon.OrderType.Ascending;
                break;
        }
    }

    private void possessionOnlyInit()
    {
        // 表示変更
        possessionOnlyChange();
    }

    /// <summary>
    /// Only the button sprite changes here. Nothing is written to AppGlobalManager.
    /// </summary>
    private void possessionOnlyChange()
    {
        // 表示変更
        switch (m_currentPossessionOnly)
        {
            // 全表示
            case AlbumSortFilterManager.PossessionOnlyType.OFF:
                dispBase.spriteName = "Mn_BtnFilter_0";
                break;
            // 所有のみ表示
            case AlbumSortFilterManager.PossessionOnlyType.ON:
                dispBase.spriteName = "Mn_BtnFilter_1";
                break;
        }
    }

    private void possessionOnlyConvert(int possessionOnlyIndex)
    {
        switch ((AlbumSortFilterManager.PossessionOnlyType)possessionOnlyIndex)
        {
            // 所有のみ表示
            case AlbumSortFilterManager.PossessionOnlyType.ON:
                m_currentPossessionOnly = AlbumSortFilterManager.PossessionOnlyType.ON;
                break;
            // 全表示
            case AlbumSortFilterManager.PossessionOnlyType.OFF:
                m_currentPossessionOnly = AlbumSortFilterManager.PossessionOnlyType.OFF;
                break;
        }
    }
}
