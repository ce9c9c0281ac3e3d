/*
 * Sets up the four album tabs. In Start it marks which tabs have items, decides which tab buttons
 * to show, selects the leftmost tab with items and shows it through MenuIllustAlbumItemSet on the
 * same object, then hooks each tab button. m_currentSection holds the shown tab as a 1-based
 * section number. On a switch it is passed to the item set, so the outgoing tab's items move back
 * before the new ones come in. Start reads the scene's part lists, so it depends on the scene's
 * item init having filled them.
 */
using System.Collections.Generic;
using UnityEngine;

public class MenuIllustAlbumTab : MonoBehaviour
{
    private List<List<int>> PartList
    {
        get
        {
            // Read live from the scene singleton on every access.
            return AppScene<AppSceneMenuIllustAlbum>.Instance.m_partList;
        }
    }

    #region 各種タブ
    [Header("各種タブ")]
    public GameObject btnTab01;
    public GameObject btnTab02;
    public GameObject btnTab03;
    public GameObject btnTab04;
    public UIGrid uiGrid;
    #endregion

    /// <summary>
    /// 現在の章数
    /// </summary>
    private int m_currentSection = 0;

    /// <summary>
    /// タブ移動の切り替え判断用
    /// </summary>
    private enum Section : int
    {
        /// <summary>
        /// These are the 1-based numbers that MenuIllustAlbumItemSet and MenuIllustAlbumTabButton
        /// switch on; Other is 4 here while the album master uses 10 for the same tab.
        /// </summary>
        FirstPart = 1,
        SecondPart = 2,
        ThirdPart = 3,
        Other = 4,
    }

    /// <summary>
    /// パーツIDを持つタブボタンが押せるかどうか
    /// </summary>
    private List<bool> enableTabList = new List<bool>();

    // Use this for initialization
    void Start()
    {
        // storyClearCheck must come first, because buttonSetting reads enableTabList entries 0 to
        // 3.
        this.storyClearCheck();
        buttonSetting();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 表示アイテムがあるタブかどうか
    /// </summary>
    private void storyClearCheck()
    {
        // Adds one entry per tab, in tab order, true when that tab has at least one item; item
        // counts 3, 0, 2, 0 give true, false, true, false.
        if (PartList[0].Count == 0)
        {
            enableTabList.Add(false);
        }
        else
        {
            enableTabList.Add(true);
        }

        if (PartList[1].Count == 0)
        {
            enableTabList.Add(false);
        }
        else
        {
            enableTabList.Add(true);
        }

        if (PartList[2].Count == 0)
        {
            enableTabList.Add(false);
        }
        else
        {
            enableTabList.Add(true);
        }

        if (PartList[3].Count == 0)
        {
            enableTabList.Add(false);
        }
        else
        {
            enableTabList.Add(true);
        }
    }

    /// <summary>
    /// タブ押下時の動作設定
    /// </summary>
    private void buttonSetting()
    {
        var tabButton01 = btnTab01.GetComponent<MenuIllustAlbumTabButton>();
        var tabButton02 = btnTab02.GetComponent<MenuIllustAlbumTabButton>();
        var tabButton03 = btnTab03.GetComponent<MenuIllustAlbumTabButton>();
        var tabButton04 = btnTab04.GetComponent<MenuIllustAlbumTabButton>();
        var enableCount = 0;

        // TIPS : 使用可能なタブが2つ以上あるか否か
        for (int i = 0; i < (int)Section.Other; i++)
        {
            if (enableTabList[i])
            {
                enableCount++;
            }
        }

        // TIPS : 1つ以下だったらオブジェクトを非表示にする
        if (enableCount <= 1)
        {
            tabButton01.SettingButton((int)Section.FirstPart, false);
            tabButton02.SettingButton((int)Section.SecondPart, false);
            tabButton03.SettingButton((int)Section.ThirdPart, false);
            tabButton04.SettingButton((int)Section.Other, false);
        }
        // TIPS : それ以外はタブのオン、オフを切り替える
        else
        {
            // Otherwise a button is shown only when its tab has items.
            tabButton01.SettingButton((int)Section.FirstPart, enableTabList[0]);
            tabButton02.SettingButton((int)Section.SecondPart, enableTabList[1]);
            tabButton03.SettingButton((int)Section.ThirdPart, enableTabList[2]);
            tabButton04.SettingButton((int)Section.Other, enableTabList[3]);
        }

        // Asks the grid to lay the buttons out again after some may have been hidden.
        uiGrid.repositionNow = true;

        // TIPS : 使用可能で一番最初にある左のソートのタブを表示する
        if (enableTabList[0])
        {
            tabButton01.PushButton(true);
            tabButton02.PushButton(false);
            tabButton03.PushButton(false);
            tabButton04.PushButton(false);

            this.gameObject.GetComponent<MenuIllustAlbumItemSet>().FirstPartSet();
            m_currentSection = (int)Section.FirstPart;
        }
        else if (enableTabList[1])
        {
            tabButton01.PushButton(false);
            tabButton02.PushButton(true);
            tabButton03.PushButton(false);
            tabButton04.PushButton(false);

            this.gameObject.GetComponent<MenuIllustAlbumItemSet>().SecondPartSet();
            m_currentSection = (int)Section.SecondPart;
        }
        else if (enableTabList[2])
        {
            tabButton01.PushButton(false);
            tabButton02.PushButton(false);
            tabButton03.PushButton(true);
            tabButton04.PushButton(false);

            this.gameObject.GetComponent<MenuIllustAlbumItemSet>().ThirdPartSet();
            m_currentSection = (int)Section.ThirdPart;
        }
        else if (enableTabList[3])
        {
            tabButton01.PushButton(false);
            tabButton02.PushButton(false);
            tabButton03.PushButton(false);
            tabButton04.PushButton(true);

            this.gameObject.GetComponent<MenuIllustAlbumItemSet>().OtherSet();
            m_currentSection = (int)Section.Other;
        }
        else
        {
            // When no tab has items, the method returns before any tab handler is hooked.
            return;
        }

        #region 各タブ押下時処理
        // Each handler ignores taps on the tab already shown. Otherwise it passes the current
        // section so that tab's items go back to their holder, then records the new section.
        AppClickSoundEventTab.Get(btnTab01).onClick += (go) =>
        {
            if (m_currentSection != (int)Section.FirstPart)
            {
                tabButton01.PushButton(true);
                tabButton02.PushButton(false);
                tabButton03.PushButton(false);
                tabButton04.PushButton(false);

                base.gameObject.GetComponent<MenuIllustAlbumItemSet>().FirstPartSet(m_currentSection);
                m_currentSection = (int)Section.FirstPart;
            }
        };

        AppClickSoundEventTab.Get(btnTab02).onClick += (go) =>
        {
            if (m_currentSection != (int)Section.SecondPart)
            {
                tabButton01.PushButton(false);
                tabButton02.PushButton(true);
                tabButton03.PushButton(false);
                tabButton04.PushButton(false);

                base.gameObject.GetComponent<MenuIllustAlbumItemSet>().SecondPartSet(m_currentSection);
                m_currentSection = (int)Section.SecondPart;
            }
        };

        AppClickSoundEventTab.Get(btnTab03).onClick += (go) =>
        {
            if (m_currentSection != (int)Section.ThirdPart)
            {
                tabButton01.PushButton(false);
                tabButton02.PushButton(false);
                tabButton03.PushButton(true);
                tabButton04.PushButton(false);

                base.gameObject.GetComponent<MenuIllustAlbumItemSet>().ThirdPartSet(m_currentSection);
                m_currentSection = (int)Section.ThirdPart;
            }
        };

        AppClickSoundEventTab.Get(btnTab04).onClick += (go) =>
        {
            if (m_currentSection != (int)Section.Other)
            {
                tabButton01.PushButton(false);
                tabButton02.PushButton(false);
                tabButton03.PushButton(false);
                tabButton04.PushButton(true);

                base.gameObject.GetComponent<MenuIllustAlbumItemSet>().OtherSet(m_currentSection);
                m_currentSection = (int)Section.Other;
            }
        };
        #endregion
    }
}
