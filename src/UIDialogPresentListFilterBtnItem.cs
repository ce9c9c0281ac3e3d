/*
 * Holds two filter button grids for the present list dialog, each with its own label: the first is
 * driven through three buttons and the second through seven. Both grids share FilterBase, which
 * selects one button by index or none and can reactivate every collider. Each grid class adds
 * per-button wrappers for text, look, collider activation, selected state and click listener.
 * FilterButton stores selection only as a sprite name compared with onStr. These FilterBase and
 * FilterButton types are separate from the identically named ones in the history dialog.
 */
using UnityEngine;

public class UIDialogPresentListFilterBtnItem : MonoBehaviour {

    /// <summary>
    /// Sprite names written by SpriteOn. IsSpriteOn treats only onStr as selected.
    /// </summary>
    const string onStr = "SortSelBtn_1";
    const string offStr = "SortSelBtn_0";

    [Header("フィルター1のラベル")]
    public UILabel filter1Label;

    [Header("フィルター2のラベル")]
    public UILabel filter2Label;

    [Header("フィルター1ボタンリスト")]
    public GridFilter1 gridFilter1;

    [Header("フィルター2ボタンリスト")]
    public GridFilter2 gridFilter2;

    [System.Serializable]
    public class GridFilter1 : FilterBase
    {
        public void AllBtnOff()
        {
            // -1 matches no index, so every button in this grid is switched off.
            btnOn(-1);
        }
        /// <summary>
        /// Selects the first button and switches all others in this grid off. The Btn01On(bool)
        /// overload below changes the first button alone.
        /// </summary>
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


        /// <summary>
        /// Btn returns null past the end of btnlist, so each wrapper needs btnlist to reach its
        /// index, three entries in all for Btn03.
        /// </summary>
        protected FilterButton Btn01
        {
            get { return Btn(0); }
        }

        protected FilterButton Btn02
        {
            get { return Btn(1); }
        }

        protected FilterButton Btn03
        {
            get { return Btn(2); }
        }


        /// <summary>
        /// ボタンのテキスト入れ替え
        /// </summary>

        public void Btn01Text(string str)
        {
            Btn01.Set(str);
        }

        public void Btn02Text(string str)
        {
            Btn02.Set(str);
        }

        public void Btn03Text(string str)
        {
            Btn03.Set(str);
        }



        /// <summary>
        /// This overload sets only the first button's look and leaves the others as they are.
        /// </summary>
        public void Btn01On(bool on_)
        {
            Btn01.SpriteOn(on_);
        }

        public void Btn02On(bool on_)
        {
            Btn02.SpriteOn(on_);
        }

        public void Btn03On(bool on_)
        {
            Btn03.SpriteOn(on_);
        }


        //***************************************

        public void Btn01Enable(bool on_)
        {
            // Shows or hides the collider's object only, so a hidden button keeps its selected
            // look.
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

        public bool IsEnableBtn01()
        {
            // Reports the selected sprite, not whether the collider is active.
            return Btn01.IsSpriteOn;
        }

        public bool IsEnableBtn02()
        {
            return Btn02.IsSpriteOn;
        }

        public bool IsEnableBtn03()
        {
            return Btn03.IsSpriteOn;
        }

        public UIEventListener Btn01EventListener()
        {
            // The listener sits on the collider's object, which Enable toggles.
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
    }

    [System.Serializable]
    public class GridFilter2 : FilterBase
    {
        public void AllBtnOff()
        {
            // No button has index -1, so all buttons of this grid go off.
            btnOn(-1);
        }
        /// <summary>
        /// Selects only the first button of this grid. Each BtnNNOn() passes its zero-based index,
        /// so Btn07On uses index 6.
        /// </summary>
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


        /// <summary>
        /// These wrappers map Btn01 to index 0 through Btn07 to index 6, and they return null when
        /// btnlist is shorter.
        /// </summary>
        protected FilterButton Btn01
        {
            get { return Btn(0); }
        }

        protected FilterButton Btn02
        {
            get { return Btn(1); }
        }

        protected FilterButton Btn03
        {
            get { return Btn(2); }
        }

        protected FilterButton Btn04
        {
            get { return Btn(3); }
        }
        protected FilterButton Btn05
        {
            get { return Btn(4); }
        }

        protected FilterButton Btn06
        {
            get { return Btn(5); }
        }

        protected FilterButton Btn07
        {
            get { return Btn(6); }
        }

        //***************************************
        public void Btn01Text(string str)
        {
            Btn01.Set(str);
        }

        public void Btn02Text(string str)
        {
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




        /// <summary>
        /// Unlike the parameterless overloads, these set one button's look without touching the
        /// rest, so several buttons can show as selected at once.
        /// </summary>
        public void Btn01On(bool on_)
        {
            Btn01.SpriteOn(on_);
        }

        public void Btn02On(bool on_)
        {
            Btn02.SpriteOn(on_);
        }

        public void Btn03On(bool on_)
        {
            Btn03.SpriteOn(on_);
        }

        public void Btn04On(bool on_)
        {
            Btn04.SpriteOn(on_);
        }

        public void Btn05On(bool on_)
        {
            Btn05.SpriteOn(on_);
        }

        public void Btn06On(bool on_)
        {
            Btn06.SpriteOn(on_);
        }

        public void Btn07On(bool on_)
        {
            Btn07.SpriteOn(on_);
        }


        //***************************************

        public void Btn01Enable(bool on_)
        {
            // Toggles the collider object only. EnableAll on the base reactivates every button at
            // once.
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
            // Reads the stored sprite name, and Enable does not affect the result.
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
            // Handlers added here reach the same object that Btn01Enable hides.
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
    }



    public class FilterBase
    {
        public UIGrid gridFilter;

        /// <summary>
        /// Array order gives the zero-based index used by Btn, btnOn and the BtnNN wrappers.
        /// </summary>
        public FilterButton[] btnlist;

        public FilterButton Btn( int idx_ )
        {
            // Indices at or past the array length give null instead of throwing.
            if( btnlist.Length <= idx_ ) return null;

            return btnlist[idx_];
        }

        public void EnableAll()
        {
            // Reactivates every collider but leaves each button's sprite and label colour as they
            // were.
            getList(delegate (int i, FilterButton btn_) {
                btn_.Enable( true );
            });
        }

        protected void btnOn(int idx_) {
            // For idx_ 1 in a three-button grid, the second button is set on and the first and
            // third are set off.
            getList(
                delegate (int i, FilterButton btn_) {
                    if (i == idx_) {
                        //オン
                        btn_.SpriteOn(true);
                    }
                    else {
                        //オフ
                        btn_.SpriteOn(false);
                    }
                }
            );
        }

        private void getList(System.Action<int, FilterButton> act_) {
            // The length is read once, and act_ receives each index with its button in array
            // order.
            for (int i = 0, max = btnlist.Length ; i < max ; ++i) {
                FilterButton btn_ = btnlist[i];

                // 渡された処理を実行する
                act_(i, btn_);
            }
        }
    }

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
            // Only the collider's GameObject is switched; the text and sprite stay as they are.
            btnCollider.gameObject.SetActive(enable);
        }

        public UIEventListener GetEL()
        {
            // The listener is obtained through AppClickSoundEventClick for the collider's
            // GameObject.
            return AppClickSoundEventClick.Get(btnCollider.gameObject);
        }

        public void SpriteOn(bool on)
        {
            const bool onT = true;

            // false writes offStr and colour index 0, and true writes onStr and colour index 1.
            // The else branch runs only when on is true.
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
                // Any sprite name other than onStr counts as not selected.
                if (sprite_Btn.spriteName == onStr)
                    return true;
                return false;
            }
        }
    }
    #endregion
}
