/*
 * Drives a scrolling list for one area, held by an ArbeitUnitSelTalkCompItemManager, which can be
 * filtered by character and ordered by a toggle button. onAwake restores the last filter and sort
 * order from AppGlobalManager, creates the manager on the scroll view camera, and wires up the
 * sort button and the filter dialog. Afterwards, area changes, filter picks and sort clicks all
 * rebuild the list through the manager's Change, passing the current area, character and sort
 * order. Each new choice is saved, so the next opening starts from it.
 */
using System;
using PrideRia;
using UnityEngine;

public class UIDialogArbeitUnitSelTalkCompScrollMain : MonoBehaviour
{
    [SerializeField, Header("UI")]
    private UIDialogArbeitUnitSelTalkCompScrollMain.UI m_ui;

    private ArbeitUnitSelTalkCompItemManager m_manager;

    private UIDialogArbeitUnitSelTalkCompScrollMain.GlobalParam m_global;

    /// <summary>
    /// Kept so that sort and filter changes rebuild the same area.
    /// </summary>
    private int m_areaId;

    /// <summary>
    /// Restored from the saved setting (default 1) and replaced by each pick in the filter dialog.
    /// </summary>
    private int m_charaId;

    /// <summary>
    /// Used only to initialise the sort button; after that, the order is read from
    /// btnSort.IsAscend.
    /// </summary>
    private bool m_sort;

    private UIDialogArbeitUnitSelTalkCompScrollMain.DialogFilter m_filter;

    /// <summary>
    /// The initial list comes from the manager's Create. change is not called here, so the header
    /// and filter label are not set at this point.
    /// </summary>
    public void onAwake(int areaId_, string tagName_)
    {
        this.m_areaId = areaId_;
        this.m_global = new UIDialogArbeitUnitSelTalkCompScrollMain.GlobalParam();
        this.m_charaId = this.m_global.GetFilter();
        this.m_sort = this.m_global.GetSort();
        this.m_manager = new ArbeitUnitSelTalkCompItemManager();
        this.m_manager.Create(areaId_, this.m_ui.scrollView.camera, tagName_);
        this.createEvent(tagName_);
    }

    /// <summary>
    /// Keeps the current character filter and reads the sort order from the button state.
    /// </summary>
    public void Change(int areaId_)
    {
        this.m_areaId = areaId_;
        this.change(areaId_, this.m_charaId);
    }

    /// <summary>
    /// Rebuilds the list, then refreshes both completion counts. CharaFullName is called with false
    /// for the header and with true for the filter button label.
    /// </summary>
    private void change(int areaId_, int charaId_)
    {
        this.m_manager.Change(areaId_, charaId_, this.m_ui.btnSort.IsAscend);
        this.m_ui.header.SetCompAll(this.m_manager.CompAllNum);
        this.m_ui.header.SetCompChara(this.m_manager.CharaFullName(false), this.m_manager.CompCharaNum);
        this.m_ui.btnFilter.btn.label.text = this.m_manager.CharaFullName(true);
    }

    private void createEvent(string tagName_)
    {
        this.createEventDialog(tagName_);
        this.createEventSort();
    }

    private void createEventSort()
    {
        this.m_ui.btnSort.Init(this.m_sort);
        // A sort click saves the new state and rebuilds only the list, leaving the header counts
        // and filter label unchanged.
        this.m_ui.btnSort.BtnEvent(delegate(bool on_)
        {
            this.m_global.SetSort(on_);
            this.m_manager.Change(this.m_areaId, this.m_charaId, on_);
        });
    }

    private void createEventDialog(string tagName_)
    {
        this.m_filter = new UIDialogArbeitUnitSelTalkCompScrollMain.DialogFilter(tagName_);
        // A pick updates the field, saves it and rebuilds both the list and the header. The button
        // opens the dialog preset to the current character.
        this.m_filter.CallBack = delegate(int charaId_)
        {
            this.m_charaId = charaId_;
            this.m_global.SetFilter(charaId_);
            this.change(this.m_areaId, charaId_);
        };
        this.m_ui.btnFilter.btn.AddEventClick(delegate
        {
            this.m_filter.In(this.m_charaId);
        });
    }

    [Serializable]
    public class UI
    {
        public UIDialogArbeitUnitSelTalkCompScrollMain.UI.BtnSort btnSort;

        public UIDialogArbeitUnitSelTalkCompScrollMain.UI.BtnFilter btnFilter;

        public UIDialogArbeitUnitSelTalkCompScrollMain.UI.HeaderInfo header;

        public UIDialogArbeitUnitSelTalkCompScrollMain.UI.CamScrollView scrollView;

        [Serializable]
        public class CamScrollView
        {
            public GameObject linkItem;

            public UIScrollViewCamera camera;
        }

        [Serializable]
        public class BtnSort
        {
            public enum State
            {
                Off,
                On
            }

            public UIDialogArbeitUnitSelTalkCompScrollMain.UI.Btn btn;

            /// <summary>
            /// Indexed by State: Off (0) shows SortBtn_Dw and On (1) shows SortBtn_Up.
            /// </summary>
            private readonly string[] SpriteNameList = new string[]
            {
                "SortBtn_Dw",
                "SortBtn_Up"
            };

            private UIDialogArbeitUnitSelTalkCompScrollMain.UI.BtnSort.State m_sortState;

            /// <summary>
            /// On means ascending, and the saved default is On.
            /// </summary>
            public bool IsAscend
            {
                get
                {
                    return this.m_sortState == UIDialogArbeitUnitSelTalkCompScrollMain.UI.BtnSort.State.On;
                }
            }

            public void Init(bool on_ = true)
            {
                this.On(on_);
            }

            public void On(bool on_)
            {
                if (on_)
                {
                    this.m_sortState = UIDialogArbeitUnitSelTalkCompScrollMain.UI.BtnSort.State.On;
                }
                else
                {
                    this.m_sortState = UIDialogArbeitUnitSelTalkCompScrollMain.UI.BtnSort.State.Off;
                }
                this.btn.sprite.spriteName = this.SpriteNameList[(int)this.m_sortState];
            }

            /// <summary>
            /// Each click flips the state, updates the sprite and reports the new state. For
            /// example, a click while On sets Off and passes false.
            /// </summary>
            public void BtnEvent(Action<bool> result_)
            {
                this.btn.AddEventClick(delegate
                {
                    bool obj = true;
                    if (this.m_sortState == UIDialogArbeitUnitSelTalkCompScrollMain.UI.BtnSort.State.On)
                    {
                        this.m_sortState = UIDialogArbeitUnitSelTalkCompScrollMain.UI.BtnSort.State.Off;
                        obj = false;
                    }
                    else
                    {
                        this.m_sortState = UIDialogArbeitUnitSelTalkCompScrollMain.UI.BtnSort.State.On;
                    }
                    this.btn.sprite.spriteName = this.SpriteNameList[(int)this.m_sortState];
                    result_(obj);
                });
            }
        }

        [Serializable]
        public class BtnFilter
        {
            public UIDialogArbeitUnitSelTalkCompScrollMain.UI.Btn btn;
        }

        [Serializable]
        public class Btn
        {
            public GameObject btn;

            public UILabel label;

            public UISprite sprite;

            public BoxCollider collider;

            public void Enable()
            {
                this.collider.enabled = true;
            }

            public void Disable()
            {
                this.collider.enabled = false;
            }

            /// <summary>
            /// Handlers are added with +=, so calling this twice on one button runs both. Each
            /// handler plays the click sound before its action.
            /// </summary>
            public void AddEventClick(Action process_)
            {
                UIEventListener.Get(this.btn).onClick += delegate(GameObject go)
                {
                    MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
                    process_();
                };
            }
        }

        [Serializable]
        public class HeaderInfo
        {
            [Serializable]
            public class TextData
            {
                public UILabel title;

                public UILabel num;
            }

            [Serializable]
            public class TextDataChara : UIDialogArbeitUnitSelTalkCompScrollMain.UI.HeaderInfo.TextData
            {
                public UILabel charaName;
            }

            [SerializeField]
            private UIDialogArbeitUnitSelTalkCompScrollMain.UI.HeaderInfo.TextData m_compAll;

            [SerializeField]
            private UIDialogArbeitUnitSelTalkCompScrollMain.UI.HeaderInfo.TextDataChara m_compChara;

            /// <summary>
            /// Only the number labels and the character name are written here; the title labels are
            /// never set.
            /// </summary>
            public void SetCompAll(string num_)
            {
                this.m_compAll.num.text = num_;
            }

            public void SetCompChara(string charaName_, string num_)
            {
                this.m_compChara.charaName.text = charaName_;
                this.m_compChara.num.text = num_;
            }
        }
    }

    /// <summary>
    /// Saves the filter and sort choices across openings under two AppGlobalManager keys.
    /// </summary>
    private class GlobalParam
    {
        private const string ArbeitUnitSelTalkCompFilter = "arbeitUnitSelTalkComp_filter";

        private const string ArbeitUnitSelTalkCompSort = "arbeitUnitSelTalkComp_sort";

        public GlobalParam()
        {
        }

        public int GetFilter()
        {
            // Returns character id 1 when nothing has been saved.
            return AppGlobalManager.GetInt("arbeitUnitSelTalkComp_filter", 1);
        }

        public bool GetSort()
        {
            // Sort is stored as 1 or 0. Any positive value reads as ascending, and a missing value
            // defaults to ascending.
            return AppGlobalManager.GetInt("arbeitUnitSelTalkComp_sort", 1) > 0;
        }

        public void SetFilter(int charaId_)
        {
            AppGlobalManager.SetInt("arbeitUnitSelTalkComp_filter", charaId_);
        }

        public void SetSort(bool on_)
        {
            int int_ = 1;
            if (!on_)
            {
                int_ = 0;
            }
            AppGlobalManager.SetInt("arbeitUnitSelTalkComp_sort", int_);
        }
    }

    /// <summary>
    /// Character filter popup, created on first use and reused after that.
    /// </summary>
    public class DialogFilter
    {
        private UIDialog m_dialog;

        private string m_tagName;

        private UIDialogArbeitUnitSelFilterBtnChrName m_script;

        public Action<int> CallBack;

        public DialogFilter(string tagName_)
        {
            this.m_tagName = tagName_;
        }

        /// <summary>
        /// Presets the current character in the dialog before showing it.
        /// </summary>
        public void In(int charaId_)
        {
            if (this.m_dialog == null)
            {
                this.create();
            }
            this.m_script.Set(charaId_);
            this.m_dialog.In(null, null);
        }

        private void create()
        {
            // The close button only closes the dialog and never invokes CallBack.
            this.m_dialog = UIDialogManager.Create(UIDialog.Window.Wide, UIDialog.Icon.Info, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ArbeitUnitSel, 5382), "Prefab/UI/ArbeitUnitSel/DialogContW_FilterBtn_ChrName.prefab", UIDialog.Button.S_Mi, "閉じる", delegate(GameObject go)
            {
                this.m_dialog.Out(null, null);
            }, App.UI.Fore, this.m_tagName);
            this.m_script = this.m_dialog.ui.GetComponent<UIDialogArbeitUnitSelFilterBtnChrName>();
            // Picking a character reports it through CallBack, if one is set, and then closes the
            // dialog.
            this.m_script.Init(delegate(int charaId_)
            {
                if (this.CallBack != null)
                {
                    this.CallBack(charaId_);
                }
                this.m_dialog.Out(null, null);
            });
        }
    }
}
