/*
 * Describes the rows of a scrolling filter dialog and forwards calls to its main component. State
 * holds the rows top to bottom, and each Item carries a sort type, a title, a row length, two
 * press-mode flags and its Buttons. Each Button pairs an enum value with its label and an IsAll
 * flag. Init, SetEnumList and GetEnumList each fetch the UIDialogFilterScrollMain component from
 * ui if it is not cached yet, so any of them can be the first call.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class UIDialogFilterScroll : UIDialog
{
    public class State
    {
        /// <summary>
        /// 上から順にType.
        /// 引数の数で三項分のボタンが作られる
        /// </summary>
        private Item[] m_items;

        /// <summary>
        /// With params, callers can pass rows inline; if an array is passed instead, that same
        /// array is stored, so later changes to it show through GetItems.
        /// </summary>
        public State(params Item[] items)
        {
            m_items = items;
        }
        public Item[] GetItems { get { return m_items; } }


        /// <summary>
        /// Read-only after construction: each setting is fixed by the constructor and exposed only
        /// through getters.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// enumのタイプを元にソートをかけます
            /// </summary>
            private Type m_type;
            private string m_titleString;
            private int m_rowLength;
            private Button[] m_buttons;
            private bool m_isMultiPress;
            private bool m_isDoublePress;

            /// <summary>
            /// The buttons array is stored by reference in the same way as State's items.
            /// </summary>
            public Item(Type type, string titleString, int rowLength, bool isMultiPress, bool isDoublePress, params Button[] buttons)
            {
                m_type = type;
                m_titleString = titleString;
                m_rowLength = rowLength;
                m_buttons = buttons;
                m_isMultiPress = isMultiPress;
                m_isDoublePress = isDoublePress;
            }
            /// <summary>
            /// Returns the Type stored at construction, not the runtime type of this Item.
            /// </summary>
            public Type GetType { get { return m_type; } }
            public string GetTitleString { get { return m_titleString; } }
            public int GetRowLength { get { return m_rowLength; } }
            public Button[] GetButtons { get { return m_buttons; } }
            public bool IsMultiPress { get { return m_isMultiPress; } }
            public bool IsDoublePress { get { return m_isDoublePress; } }

            public class Button
            {
                private Enum m_enumType;
                private string m_buttonString;
                private bool m_isAll;

                /// <summary>
                /// Holds one selectable button: the enum value it stands for, its caption, and
                /// whether IsAll is set.
                /// </summary>
                public Button(Enum enumType, string buttonString, bool isAll)
                {
                    m_enumType = enumType;
                    m_buttonString = buttonString;
                    m_isAll = isAll;
                }
                public Enum GetEnumType { get { return m_enumType; } }
                public string GetButtonString { get { return m_buttonString; } }
                public bool IsAll { get { return m_isAll; } }
            }
        }
    }

    private UIDialogFilterScrollMain m_main;

    /// <summary>
    /// Size, state and tag name go to the main component unchanged; the lookup guard is repeated in
    /// each forwarding method.
    /// </summary>
    public void Init(Window size, State state, string tagName)
    {
        if (m_main == null)
            m_main = ui.GetComponent<UIDialogFilterScrollMain>();

        m_main.Init(size, state, tagName);
    }

    /// <summary>
    /// The list is forwarded unchanged; what it means for the buttons is decided by the main
    /// component.
    /// </summary>
    public void SetEnumList(List<Enum> list)
    {
        if (m_main == null)
            m_main = ui.GetComponent<UIDialogFilterScrollMain>();

        m_main.SetEnumList(list);
    }

    /// <summary>
    /// Returns whatever list the main component reports, which may differ from the list last passed
    /// to SetEnumList.
    /// </summary>
    public List<Enum> GetEnumList()
    {
        if (m_main == null)
            m_main = ui.GetComponent<UIDialogFilterScrollMain>();

        return m_main.GetEnumList();
    }
}
