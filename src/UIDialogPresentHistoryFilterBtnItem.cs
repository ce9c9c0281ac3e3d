/*
 * Wraps a grid of up to seven filter buttons for the present history dialog, each made of a
 * collider, a label with a colour container and a sprite. GridFilter selects one button by index
 * or none. The outer class gives per-button access to text, on/off look, collider activation,
 * selected state and click listener. The selected state is stored only as the sprite name, so
 * IsEnableBtnNN reads back what SpriteOn last wrote.
 */
using UnityEngine;

public class UIDialogPresentHistoryFilterBtnItem : MonoBehaviour {

    /// <summary>
    /// Sprite names for the selected and unselected look. IsSpriteOn detects selection by comparing
    /// sprite_Btn.spriteName with onStr.
    /// </summary>
    const string onStr = "SortSelBtn_1";
    const string offStr = "SortSelBtn_0";

    [Header("フィルターのラベル")]
    public UILabel filterLabel;

    [Header("フィルターボタンリスト")]
    public GridFilter gridFilter;

    [System.Serializable]
    public class GridFilter : FilterBase
    {
        public void AllBtnOff()
        {
            // No index equals -1, so every button is switched off.
            btnOn(-1);
        }

        public void Btn01On()
        {
            btnOn(0);
        }

        public void Btn02On()
        {
            btnOn(1);
        }

        public void Btn03On()
        {
            btnOn(2);
        }

        public void Btn04On()
        {
            btnOn(3);
        }

        public void Btn05On()
        {
            btnOn(4);
        }

        public void Btn06On()
        {
            btnOn(5);
        }

        public void Btn07On()
        {
            btnOn(6);
        }
    }

    public class FilterBase
    {
        public UIGrid grid_Filter;

        /// <summary>
        /// Array order defines button indices: entry 0 is Btn01 and entry 6 is Btn07.
        /// </summary>
        public FilterButton[] btnlist;

        public FilterButton Btn(int idx_) {
            // An index at or past the array length gives null. The BtnNN wrappers dereference that
            // result, so the array needs an entry for every button they use.
            if (btnlist.Length <= idx_) return null;

            return btnlist[idx_]; 
        }

        protected void btnOn( int idx_ )
        {
            // Every button is visited: the one at idx_ is set on and all others off. For example,
            // idx_ 2 on five buttons turns on the third button and turns the other four off.
            getList(
                delegate ( int i , FilterButton btn_) {
                    if (i == idx_) {
                        //オン
                        btn_.SpriteOn(true);
                    }
                    else
                    {
                        //オフ
                        btn_.SpriteOn(false);
                    }
                }
            );
        }

        private void getList(System.Action<int, FilterButton> act_) {
            // The length is read once before the loop, and act_ is called with each index and its
            // button in array order.
            for (int i = 0, max = btnlist.Length; i < max; ++i)
            {
                FilterButton btn_ = btnlist[i];

                // 渡された処理を実行する
                act_(i, btn_);
            }
        }
    }

    #region 共通処理
    public UIGrid UIGridFilter
    {
        get { return gridFilter.grid_Filter; }
    }

    protected FilterButton Btn01
    {
        get { return gridFilter.Btn(0); }
    }

    protected FilterButton Btn02
    {
        get { return gridFilter.Btn(1); }
    }

    protected FilterButton Btn03
    {
        get { return gridFilter.Btn(2); }
    }

    protected FilterButton Btn04
    {
        get { return gridFilter.Btn(3); }
    }
    protected FilterButton Btn05
    {
        get { return gridFilter.Btn(4); }
    }

    protected FilterButton Btn06
    {
        get { return gridFilter.Btn(5); }
    }

    protected FilterButton Btn07
    {
        get { return gridFilter.Btn(6); }
    }


    //***************************************
    public void Btn01Text(string str)
    {
        // Sets only the label text. The sprite and label colour stay as they are.
        Btn01.Set(str);
    }

    public void Btn02Text(string str) {
        Btn02.Set(str);
    }

    public void Btn03Text(string str)
    {
        Btn03.Set(str);
    }

    public void Btn04Text(string str)
    {
        Btn04.Set(str);
    }

    public void Btn05Text(string str)
    {
        Btn05.Set(str);
    }

    public void Btn06Text(string str)
    {
        Btn06.Set(str);
    }

    public void Btn07Text(string str)
    {
        Btn07.Set(str);
    }


    //***************************************

    public void Btn1On(bool on)
    {
        // Changes only this button, unlike GridFilter's BtnNNOn methods, which also switch every
        // other button off.
        Btn01.SpriteOn(on);
    }

    public void Btn2On(bool on)
    {
        Btn02.SpriteOn(on);
    }

    public void Btn3On(bool on)
    {
        Btn03.SpriteOn(on);
    }

    public void Btn4On(bool on)
    {
        Btn04.SpriteOn(on);
    }

    public void Btn5On(bool on)
    {
        Btn05.SpriteOn(on);
    }

    public void Btn6On(bool on)
    {
        Btn06.SpriteOn(on);
    }

    public void Btn7On(bool on)
    {
        Btn07.SpriteOn(on);
    }


    //***************************************

    public void Btn01Enable(bool on_)
    {
        // Toggles the collider's GameObject, not the sprite, so a disabled button keeps its
        // selected look and IsEnableBtn01 still reports it.
        Btn01.Enable(on_);
    }

    public void Btn02Enable(bool on_)
    {
        Btn02.Enable(on_);
    }

    public void Btn03Enable(bool on_)
    {
        Btn03.Enable(on_);
    }

    public void Btn04Enable(bool on_)
    {
        Btn04.Enable(on_);
    }

    public void Btn05Enable(bool on_)
    {
        Btn05.Enable(on_);
    }

    public void Btn06Enable(bool on_)
    {
        Btn06.Enable(on_);
    }

    public void Btn07Enable(bool on_)
    {
        Btn07.Enable(on_);
    }


    //***************************************
    /// <summary>
    /// 1ボタン目が有効化されているかを返す
    /// </summary>
    public bool IsEnableBtn01()
    {
        // Reads the selected sprite state, not whether Enable left the collider active.
        return Btn01.IsSpriteOn;
    }

    /// <summary>
    /// 2ボタン目が有効化されているかを返す
    /// </summary>
    public bool IsEnableBtn02()
    {
        return Btn02.IsSpriteOn;
    }

    /// <summary>
    /// 3ボタン目が有効化されているかを返す
    /// </summary>
    public bool IsEnableBtn03()
    {
        return Btn03.IsSpriteOn;
    }

    /// <summary>
    /// 4ボタン目が有効化されているかを返す
    /// </summary>
    public bool IsEnableBtn04()
    {
        return Btn04.IsSpriteOn;
    }

    /// <summary>
    /// 5ボタン目が有効化されているかを返す
    /// </summary>
    public bool IsEnableBtn05()
    {
        return Btn05.IsSpriteOn;
    }

    /// <summary>
    /// 6ボタン目が有効化されているかを返す
    /// </summary>
    public bool IsEnableBtn06()
    {
        return Btn06.IsSpriteOn;
    }

    /// <summary>
    /// 7ボタン目が有効化されているかを返す
    /// </summary>
    public bool IsEnableBtn07()
    {
        return Btn07.IsSpriteOn;
    }


    //***************************************
    public UIEventListener Btn01EventListener()
    {
        return Btn01.GetEL();
    }

    public UIEventListener Btn02EventListener()
    {
        return Btn02.GetEL();
    }

    public UIEventListener Btn03EventListener()
    {
        return Btn03.GetEL();
    }

    public UIEventListener Btn04EventListener()
    {
        return Btn04.GetEL();
    }

    public UIEventListener Btn05EventListener()
    {
        return Btn05.GetEL();
    }

    public UIEventListener Btn06EventListener()
    {
        return Btn06.GetEL();
    }

    public UIEventListener Btn07EventListener()
    {
        return Btn07.GetEL();
    }
    #endregion

    #region フィルタ構成物定義

    [System.Serializable]
    public class FilterButton
    {
        public BoxCollider btnCollider;

        public UILabel label_Btn;
        public PrideRia.UILabelColorContainer label_Btn_Color;

        public UISprite sprite_Btn;

        public void Set(string str)
        {
            label_Btn.text = str;
        }

        public void Enable(bool enable)
        {
            // Enable changes only whether the collider's object is active. The label and sprite
            // are untouched.
            btnCollider.gameObject.SetActive(enable);
        }

        public UIEventListener GetEL()
        {
            // AppClickSoundEventClick.Get is given the collider's GameObject, so handlers attach
            // to the same object that Enable toggles.
            return AppClickSoundEventClick.Get(btnCollider.gameObject);
        }

        public void SpriteOn(bool on)
        {
            const bool onT = true;

            // false selects the unselected sprite with colour index 0, and true selects the
            // selected sprite with index 1. The second test is always met once on is true.
            if (!on)
            {
                sprite_Btn.spriteName = offStr;
                label_Btn_Color.ApplyColorIndex = 0;
            }
            else if (on == onT)
            {
                sprite_Btn.spriteName = onStr;
                label_Btn_Color.ApplyColorIndex = 1;
            }
        }

        public bool IsSpriteOn
        {
            get
            {
                // Any sprite name other than onStr, including one set outside SpriteOn, counts as
                // not selected.
                if (sprite_Btn.spriteName == onStr)
                    return true;
                return false;
            }
        }
    }
 
    #endregion
}
