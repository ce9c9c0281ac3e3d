/*
 * Drives the voice filter dialog's two toggle grids, where the first button of each grid means
 * "all" and the rest are single filters. FilterBase holds the button array and keeps either the
 * "all" button alone lit or some, but not all, of the other enabled buttons lit. GridFilter1
 * (three buttons) and GridFilter2 (four buttons) add per-index wrappers over it. Each FilterButton
 * stores its on/off state only in its sprite name and label colour index, and its enabled state in
 * whether its collider object is active. Disabled buttons are skipped by every grid-wide pass.
 */
using System;
using UnityEngine;

public class DialogMenuVoiceFilterMain : MonoBehaviour {
    //============================================================================================================
    // 定数.
    //============================================================================================================
    private const string onStr  = "SortSelBtn_1";   // on.
    private const string offStr = "SortSelBtn_0";   // off.

    /// <summary>スクロールビューカメラコンポーネント.</summary>
    [Header("スクロールビューカメラ")]
    new public UIScrollViewCamera camera;

    /// <summary>フィルター1ラベル.</summary>
    [Header("フィルター1のラベル")]
    public UILabel filter1Label;

    /// <summary>フィルター2ラベル.</summary>
    [Header("フィルター2のラベル")]
    public UILabel filter2Label;

    /// <summary>フィルター1ボタンリスト.</summary>
    [Header("フィルター1ボタンリスト")]
    public GridFilter1 gridFilter1;

    /// <summary>フィルター2ボタンリスト.</summary>
    [Header("フィルター2ボタンリスト")]
    public GridFilter2 gridFilter2;

    [Serializable]
    public class GridFilter1 : FilterBase {

        /// <summary>
        /// Buttons are addressed by fixed array index. Btn returns null when the inspector array is
        /// shorter, and the wrappers then fail on first use.
        /// </summary>
        protected FilterButton Btn01 { get { return Btn(0); } }
        protected FilterButton Btn02 { get { return Btn(1); } }
        protected FilterButton Btn03 { get { return Btn(2); } }

        public void Btn01Text(string str) {
            this.Btn01.Set(str);
        }
        public void Btn02Text(string str) {
            this.Btn02.Set(str);
        }
        public void Btn03Text(string str) {
            this.Btn03.Set(str);
        }

        public bool IsBtn01On { get { return this.Btn01.IsSpriteOn; } }
        public bool IsBtn02On { get { return this.Btn02.IsSpriteOn; } }
        public bool IsBtn03On { get { return this.Btn03.IsSpriteOn; } }

        /// <summary>
        /// Turning the first button on or off always ends in allOnly, which lights the first
        /// ("all") button and clears every other enabled one. The argument therefore only lasts
        /// when the first button is disabled.
        /// </summary>
        public void Btn01On(bool on_) {
            this.Btn01.SpriteOn(on_);
            this.allOnly();
        }
        /// <summary>
        /// Toggling a single filter re-runs allOnCheck, which can undo the change. Lighting the
        /// last unlit filter, or clearing the only lit one, falls back to "all".
        /// </summary>
        public void Btn02On(bool on_) {
            this.Btn02.SpriteOn(on_);
            this.allOnCheck();
        }
        public void Btn03On(bool on_) {
            this.Btn03.SpriteOn(on_);
            this.allOnCheck();
        }

        public void Btn01Enable(bool on_) {
            this.Btn01.Enable(on_);
        }
        public void Btn02Enable(bool on_) {
            this.Btn02.Enable(on_);
        }
        public void Btn03Enable(bool on_) {
            this.Btn03.Enable(on_);
        }

        /// <summary>
        /// Reports whether the sprite is lit, not the collider's active state that IsEnable reads.
        /// </summary>
        public bool IsEnableBtn01() {
            return this.Btn01.IsSpriteOn;
        }
        public bool IsEnableBtn02() {
            return this.Btn02.IsSpriteOn;
        }
        public bool IsEnableBtn03() {
            return this.Btn03.IsSpriteOn;
        }

        /// <summary>
        /// Returns the click listener of the button's collider object; callers attach handlers with
        /// +=.
        /// </summary>
        public UIEventListener Btn01EventListener() {
            return this.Btn01.GetEL();
        }
        public UIEventListener Btn02EventListener() {
            return this.Btn02.GetEL();
        }
        public UIEventListener Btn03EventListener() {
            return this.Btn03.GetEL();
        }
    }

    /// <summary>
    /// Same rules as GridFilter1 over four buttons. When the fourth button is disabled, allOnCheck
    /// counts only the first three, so lighting both remaining filters falls back to "all".
    /// </summary>
    [Serializable]
    public class GridFilter2 : FilterBase {

        protected FilterButton Btn01 { get { return Btn(0); } }
        protected FilterButton Btn02 { get { return Btn(1); } }
        protected FilterButton Btn03 { get { return Btn(2); } }
        protected FilterButton Btn04 { get { return Btn(3); } }

        public void Btn01Text(string str) {
            this.Btn01.Set(str);
        }
        public void Btn02Text(string str) {
            this.Btn02.Set(str);
        }
        public void Btn03Text(string str) {
            this.Btn03.Set(str);
        }
        public void Btn04Text(string str) {
            this.Btn04.Set(str);
        }

        public bool IsBtn01On { get { return this.Btn01.IsSpriteOn; } }
        public bool IsBtn02On { get { return this.Btn02.IsSpriteOn; } }
        public bool IsBtn03On { get { return this.Btn03.IsSpriteOn; } }
        public bool IsBtn04On { get { return this.Btn04.IsSpriteOn; } }

        public void Btn01On(bool on_) {
            this.Btn01.SpriteOn(on_);
            this.allOnly();
        }
        public void Btn02On(bool on_) {
            this.Btn02.SpriteOn(on_);
            this.allOnCheck();
        }
        public void Btn03On(bool on_) {
            this.Btn03.SpriteOn(on_);
            this.allOnCheck();
        }
        public void Btn04On(bool on_) {
            this.Btn04.SpriteOn(on_);
            this.allOnCheck();
        }

        public void Btn01Enable(bool on_) {
            this.Btn01.Enable(on_);
        }
        public void Btn02Enable(bool on_) {
            this.Btn02.Enable(on_);
        }
        public void Btn03Enable(bool on_) {
            this.Btn03.Enable(on_);
        }
        public void Btn04Enable(bool on_) {
            this.Btn04.Enable(on_);
        }

        public bool IsEnableBtn01() {
            return this.Btn01.IsSpriteOn;
        }
        public bool IsEnableBtn02() {
            return this.Btn02.IsSpriteOn;
        }
        public bool IsEnableBtn03() {
            return this.Btn03.IsSpriteOn;
        }
        public bool IsEnableBtn04() {
            return this.Btn04.IsSpriteOn;
        }

        public UIEventListener Btn01EventListener() {
            return this.Btn01.GetEL();
        }
        public UIEventListener Btn02EventListener() {
            return this.Btn02.GetEL();
        }
        public UIEventListener Btn03EventListener() {
            return this.Btn03.GetEL();
        }
        public UIEventListener Btn04EventListener() {
            return this.Btn04.GetEL();
        }
    }

    /// <summary>
    /// Base of both grids. btnlist index 0 must be the "all" button, since allOnly and allOnCheck
    /// treat index 0 specially.
    /// </summary>
    public class FilterBase {
        public FilterButton[] btnlist;

        /// <summary>
        /// Only an index at or past the end yields null; a negative index is not checked.
        /// </summary>
        public FilterButton Btn(int idx_) {
            if (this.btnlist.Length <= idx_) {
                return null;
            }
            return this.btnlist[idx_];
        }

        public void EnableAll() {
            getList( delegate(int i, FilterButton btn_) {
                btn_.Enable(true);
            });
        }

        /// <summary>
        /// Lights the first button and clears every other enabled one. Disabled buttons keep
        /// whatever sprite they had.
        /// </summary>
        protected void allOnly() {
            getList(delegate(int i, FilterButton btn_) {
                if (i != 0) {
                    btn_.SpriteOn(false);
                } else {
                    btn_.SpriteOn(true);
                }
            });
        }

        /// <summary>
        /// Counts lit buttons among the enabled ones after the first, while len counts all enabled
        /// buttons including the first. Example with three enabled buttons, so len is 3: one lit
        /// filter gives 0 &lt; 1 &lt; 2, so only "all" is cleared. Two lit filters give onCnt 2,
        /// which is not below 2, and zero lit fails the first test; both cases fall back to
        /// allOnly.
        /// </summary>
        protected void allOnCheck() {
            int  onCnt = 0;
            int  len   = 0;

            getList( delegate(int i, FilterButton btn) {
                len++;
                // The first button adds to len but never to onCnt.
                if (i == 0) return;
                if (btn.IsSpriteOn == true) {
                    onCnt++;
                }
            });

            // ※ len - 1 : 先頭は“すべて” の為.
            if (onCnt > 0 && onCnt < ( len - 1 )) {
                // Reads btnlist[0] directly rather than through getList, so it is cleared even
                // when disabled.
                this.btnlist[0].SpriteOn(false);
            } else {
                this.allOnly();
            }
        }

        /// <summary>
        /// Visits buttons in array order and passes each one's array index. Callbacks therefore see
        /// original positions even when disabled buttons are skipped.
        /// </summary>
        private void getList(Action<int, FilterButton> act_) {
            int btnSum = this.btnlist.Length;
            for (int j=0; j < btnSum; ++j) {
                var btn = this.btnlist[j];
                if (btn.IsEnable() == true) {
                    act_(j, btn);
                }
            }
        }
    }

    [Serializable]
    public class FilterButton {
        //============================================================================================================
        // データ.
        //============================================================================================================

        /// <summary>ボタンBoxCollider.</summary>
        public BoxCollider btnCollider;
        /// <summary>ボタンラベル.</summary>
        public  UILabel label_Btn;
        public PrideRia.UILabelColorContainer label_Btn_Color;    // ボタンラベルの色.

        /// <summary>ボタンスプライト.</summary>
        public UISprite sprite_Btn;

        public void Set(string str) {
            this.label_Btn.text = str;
        }

        /// <summary>
        /// 有効取得.
        /// </summary>
        public bool IsEnable() {
            // Uses activeInHierarchy, so a button also reads as disabled whenever a parent object
            // is inactive, even after Enable(true).
            return this.btnCollider.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// 有効設定.
        /// </summary>
        public void Enable(bool enable) {
            this.btnCollider.gameObject.SetActive(enable);
        }

        /// <summary>
        /// UIイベントリスナー取得.
        /// </summary>
        public UIEventListener GetEL() {
            // Hands the collider's object to AppClickSoundEventClick.Get and returns the listener
            // it gives back.
            return AppClickSoundEventClick.Get(this.btnCollider.gameObject);
        }

        /// <summary>
        /// スプライトを on.
        /// </summary>
        public void SpriteOn(bool on) {
            
            //ボタンスプライトを設定
            if (!on) {
                // Off uses colour index 0 of the label's colour container and on uses index 1.
                // Only the sprite name is read back by IsSpriteOn.
                sprite_Btn.spriteName = offStr;
                label_Btn_Color.ApplyColorIndex = 0;
            }
            else if (on == true) {
                sprite_Btn.spriteName = onStr;
                label_Btn_Color.ApplyColorIndex = 1;
            }
        }


        public bool IsSpriteOn {
            get {
                if (sprite_Btn.spriteName == onStr) {
                    return true;
                }
                return false;
            }
        }
    }
}
