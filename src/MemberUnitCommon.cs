/*
 * Provides shared pieces for the unit-formation screens: a tab and a click button that forward
 * clicks to a callback, a button whose greyed-out look is delegated to the member manager
 * singleton, and a builder for unit-item rows. UnitCreate.Init builds rows only when its parent
 * object has no children. It shows the loading overlay while it creates as many item prefabs as
 * the unit type needs, repositions the scroll view, and then hands each item to a per-item
 * callback, one per frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static Sys;
using UnityEngine;

public class MemberUnitCommon : MonoBehaviour
{
    /// <summary>
    /// A tab made of a collider and a sprite; the caller chooses the sprite name through SpriteSet.
    /// </summary>
    [Serializable]
    public class TabBase
    {
        [SerializeField]
        private BoxCollider m_col;

        [SerializeField]
        private UISprite m_sprite;

        public void Set(Action del_)
        {
            // Invokes del_ directly on each tab click, using the tab variant of the click-sound
            // helper.
            AppClickSoundEventTab.Get(this.m_col.gameObject).onClick += delegate(GameObject go)
            {
                del_();
            };
        }

        public void SpriteSet(string spriteName_)
        {
            m_sprite.spriteName = spriteName_;
        }
    }

    [Serializable]
    public class ButtonBase
    {
        /// <summary>
        /// ボタンの押下感知
        /// </summary>
        [SerializeField]
        private BoxCollider m_col;

        /// <summary>
        /// Each call adds another click handler; a null del_ makes the click do nothing.
        /// </summary>
        public void Set(Action del_)
        {
            AppClickSoundEventClick.Get(this.m_col.gameObject).onClick += delegate (GameObject go)
            {
                if (del_ != null)
                {
                    del_();
                }
            };
        }
    }

    /// <summary>
    /// Adds grey-out control on top of the click wiring; the target objects are set in the
    /// Inspector.
    /// </summary>
    [Serializable]
    public class ButtonGrayedOut : MemberUnitCommon.ButtonBase
    {
        /// <summary>
        /// (グレーアウト対象)ボタン
        /// </summary>
        [SerializeField, Header("ボタン")]
        private GameObject m_btn;

        /// <summary>
        /// (グレーアウト対象)ボタンの文字列の色合い
        /// </summary>
        [SerializeField, Header("ボタン文字色")]
        private GameObject m_labelSBtn;

        /// <summary>
        /// (グレーアウト対象)ボタンの背景
        /// </summary>
        [SerializeField, Header("ボタン背景色")]
        private GameObject m_base;

        /// <summary>
        /// ボタンのグレーアウト切替
        /// </summary>
        public void GrayedOut()
        {
            // Passes the button, label and base objects to the member manager, which applies the
            // greyed-out look according to BtnGrayedOutType.ON.
            MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(
                this.m_btn.gameObject,
                this.m_labelSBtn,
                this.m_base,
                MemberManager.BtnGrayedOutType.ON);
        }

        /// <summary>
        /// ボタンのグレーアウト解除
        /// </summary>
        public void GrayedOutRelease()
        {
            MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(
                this.m_btn,
                this.m_labelSBtn,
                this.m_base,
                MemberManager.BtnGrayedOutType.OFF);
        }
    }

    [Serializable]
    public class UnitCreate
    {
        [SerializeField, Header("リンクアイテム")]
        private GameObject m_linkItem;

        private const string PathUnitItem = "Prefab/UI/Member/Member_Unit_Item";
        private const string PathUnitItem2 = "Prefab/UI/Member/Member_Unit_Item2";

        public List<MemberUnitItem> UnitItemList { get; private set; } // 編成ユニットアイテムリスト
        private int ContinueDeckNo
        { // 連続編成時に表示されるはずのデッキ番号
            get { return MonoSingleton<MemberManager>.Instance.continueDeckNo; }
        }

        /// <summary>
        /// Meant to be run as a coroutine; finishDel_ is called only after a build has actually
        /// happened.
        /// </summary>
        public IEnumerator Init(
            UnitType unitType_,
            UIScrollViewCamera uiScrollViewCamera_,
            System.Action updateLabelSet_,
            System.Action<MemberUnitItem, int> eachUnitDel_,
            System.Action finishDel_ = null)
        {
            // Building happens only when the link item has no children yet, so later calls do
            // nothing.
            if (m_linkItem.transform.childCount == 0)
            {
                AppLoading.On();
                yield return this.unitCreate(unitType_, uiScrollViewCamera_, updateLabelSet_, eachUnitDel_);
                AppLoading.Off();

                if (finishDel_ != null)
                {
                    finishDel_();
                }
            }
        }

        /// <summary>
        /// ユニット編成生成
        /// </summary>
        private IEnumerator unitCreate(
            UnitType unitType_,
            UIScrollViewCamera uiScrollViewCamera_,// 編成箇所のシーロール用カメラ
            System.Action updateLabelSet_,
            System.Action<MemberUnitItem, int> eachUnitDel_)
        {
            int deckVariety = 0; // 編成箇所の数
            // Lesson builds 5 items, Performance 6 and Favorite 1.
            switch (unitType_)
            {
                case UnitType.Lesson:
                    deckVariety = 5;
                    break;
                case UnitType.Performance:
                    deckVariety = 6;
                    break;
                case UnitType.Favorite:
                    deckVariety = 1;
                    break;
                // An unexpected type triggers the assert and leaves the count at 0, so no items
                // are created.
                default:
                    App.Assert("ユニット編成画面では扱わないユニットタイプが渡されました。 UnitType:" + unitType_);
                    break;
            }

            UnitItemList = new List<MemberUnitItem>(deckVariety);
            for (int i = 0; i < deckVariety; i++)
            {
                GameObject tmp;
                // Favorite uses the second item prefab and every other type uses the standard one;
                // all are parented under m_linkItem.
                if (unitType_ == UnitType.Favorite)
                {
                    tmp = AppUIManager.CreateInstance(PathUnitItem2, m_linkItem, "Member");
                }
                else
                {
                    tmp = AppUIManager.CreateInstance(PathUnitItem, m_linkItem, "Member");
                }

                UnitItemList.Add(tmp.GetComponent<MemberUnitItem>());
            }

            // Runs after every item exists so the scroll view can lay out the full set.
            if (uiScrollViewCamera_ != null)
            {
                uiScrollViewCamera_.Reposition();
            }

            // The yield after each callback spreads setup across frames: Performance's 6 items
            // take 6 frames.
            for (int i = 0; i < deckVariety; i++)
            {
                eachUnitDel_(UnitItemList[i], i);
                yield return null;
            }
        }
    }
}
