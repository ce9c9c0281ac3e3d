/*
 * Drives a grid of character-name filter buttons where at most one button is focused. Init places
 * master main characters into rows of buttons, hides unused slots and disables characters the user
 * does not own. Each click focuses its button and reports the character ID only if the focus
 * changed. Set moves focus without firing the event. Init must run before Set, because it assigns
 * the charaId each button uses for matching.
 */
using System;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MChara;
using PrideRia;
using Comm.Core.Api.GenericObjects.User.UChara;

/// <summary>
/// キャラ名フィルタ.
/// </summary>
public class UIDialogArbeitUnitSelFilterBtnChrName : MonoBehaviour
{
    [Serializable]
    public class UI
    {
        public UILabel title;
        public BtnFilter[] btnFilter;

        [Serializable]
        public class BtnFilter
        {
            [HideInInspector]
            public int charaId;
            public Btn btn;
        }

        [Serializable]
        public class Btn
        {
            public GameObject btn;
            public UILabel label;
            public UISprite sprite;
            public UILabelColorContainer labelColor;
            public WidgetColorContainer spriteColor;
            public BoxCollider collider;

            private readonly string BtnNormal = "SortSelBtn_0";
            private readonly string BtnFocus = "SortSelBtn_1";

            /// <summary>
            /// Focus also turns off the collider, so the focused button cannot be clicked again.
            /// </summary>
            public void Focus()
            {
                labelColor.ApplyColorIndex = 1;
                sprite.spriteName = BtnFocus;

                collider.enabled = false;
            }

            public void NonFocus()
            {
                labelColor.ApplyColorIndex = 0;
                sprite.spriteName = BtnNormal;

                collider.enabled = true;
            }

            public void Enable()
            {
                spriteColor.ApplyColorIndex = 0;
                NonFocus();

                collider.enabled = true;
            }

            public void Disable()
            {
                // Disable changes only colors and the collider and leaves the sprite name as it
                // was.
                labelColor.ApplyColorIndex = 2;
                spriteColor.ApplyColorIndex = 1;

                collider.enabled = false;
            }

            public void AddEventClick(Action process_)
            {
                // Handlers are added with +=, so every call registers one more handler on the same
                // button.
                UIEventListener.Get(btn).onClick += go =>
                {
                    MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
                    process_();
                };
            }
        }
    }

    [HeaderAttribute("UI")]
    [SerializeField]
    private UI m_ui;

    /// <summary>
    /// Starts at 0, so Set(0) before any focus returns early and focuses nothing.
    /// </summary>
    private int m_charaId;

    public void Set(int charaId_)
    {
        btnFocus(charaId_);
    }

    public void Init(Action<int> clickEvent_)
    {
        initBtnSet(clickEvent_);
    }

    private bool btnFocus(int charaId_)
    {
        // Returning false for the same ID is what stops the click handler from firing clickEvent
        // again.
        if (m_charaId == charaId_) return false;


        for (int i = 0, imax = m_ui.btnFilter.Length; i < imax; i++)
        {
            UI.BtnFilter btnFilter = m_ui.btnFilter[i];

            // The previously focused button loses focus and the new one gains it; any other button
            // is left alone.
            if (btnFilter.charaId == m_charaId)
            {
                btnFilter.btn.NonFocus();
            }
            else if (btnFilter.charaId == charaId_)
            {
                btnFilter.btn.Focus();
            }
        }

        m_charaId = charaId_;

        return true;
    }

    private void initBtnSet(Action<int> clickEvent_)
    {
        var list = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.Chara.GetMasterTypeMain();
        var listLen = list.Count;
        var btnSetLen = m_ui.btnFilter.Length;

        // 行ごとの個数
        int oneRow = btnSetLen / 4;
        // lenIdx is the current 1-based row and maxIdx is the first slot index of the next row.
        int lenIdx = 0;
        int maxIdx = 0;

        for (int i = 0, listSetIdx = 0; i < btnSetLen; i++)
        {
            UI.BtnFilter btn = m_ui.btnFilter[i];

            if (listSetIdx < listLen)
            {
                var chara = list[listSetIdx];
                int charaId = chara.chara_id;

                if (i >= maxIdx)
                {
                    lenIdx++;
                    maxIdx = lenIdx * oneRow;
                }

                // A character fills the slot only if its ID is at most row × 10; otherwise the
                // slot is hidden and the same character is tried at the next slot. For example,
                // with 20 buttons (5 per row) and IDs 1, 2, 3, 11, slots 3 and 4 are hidden and ID
                // 11 lands in slot 5 of row 2.
                if (charaId <= lenIdx * 10)
                {
                    btnRegist(btn, chara, clickEvent_);

                    // 更新記録.
                    ++listSetIdx;
                }
                else
                {
                    btn.btn.btn.SetActive(false);
                }
            }
            // 足りてない部分はボタン削除.
            else
            {
                // Slots left over after every character has been placed are hidden.
                btn.btn.btn.SetActive(false);
            }
        }
    }

    private void btnRegist(UI.BtnFilter filter_, MCharaObject mChara_, Action<int> clickEvent_)
    {
        var charaId = mChara_.chara_id;
        // The stored ID is what btnFocus compares against.
        filter_.charaId = charaId;
        filter_.btn.label.text = SysString.GetD_FirstName(mChara_.chara_first_name_id);
        filter_.btn.AddEventClick(() =>
        {
            // clickEvent_ fires only when focus actually moves to this character.
            if (btnFocus(charaId))
            {
                clickEvent_(charaId);
            }
        });

        // Owned characters are enabled and unowned ones are disabled, which also turns their
        // colliders off.
        if (isHave(charaId))
        {
            filter_.btn.Enable();
        }
        else
        {
            filter_.btn.Disable();
        }
    }

    private bool isHave(int charaId_)
    {
        // Does a linear search of the owned main characters by chara_id.
        var list = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.Chara.GetUserTypeMain();
        for (int i = 0, imax = list.Count; i < imax; i++)
        {
            if (list[i].chara_id == charaId_) return true;
        }
        return false;
    }
}
