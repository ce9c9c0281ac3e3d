/*
 * Runs a one-line text input popup. Additional must run first: it fixes the length limit, input
 * type and save callback, loads the allowed-character set, and hooks the submit and change
 * handlers. In sets up the field, plays the In clip and starts a LateUpdate-driven wait for the
 * on-screen keyboard to appear and then disappear; the disappearance closes the popup through Out.
 * Submitting passes the value to the save callback and closes. Each change rewrites disallowed
 * characters using the loaded set.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class UIDialogUIInput : MonoBehaviour
{
    public UIInput UiInput;               // 入力欄
    public Animator Anime;                // アニメ
    public BoxCollider FrontCollider;     // OK、閉じるボタン
    public BoxCollider BackCollider;      // 背面タップ

    /// <summary>
    /// The step is polled every LateUpdate. In sets checkKeyBoardOpen, which switches to
    /// checkKeyBoardClose once the keyboard is visible. Out clears the step.
    /// </summary>
    private Procedure m_proc = new Procedure();
    private Action<string> m_valueChange; // 保存アクション
    private int m_wordCount;          // 制限文字数
    private Type m_type;          // 制限タイプ

    private string m_defaultStr; // 初期値
    /// <summary>
    /// True from the start of Out until its clip ends. submit checks it, so a submit while closing
    /// neither saves again nor restarts Out.
    /// </summary>
    private bool m_stateOut;
    private bool m_onSubmit;
    private string m_tagName;

    // 使用不可文字列を排除する
    private CharacterDataSet m_scriptableObject;
    private const string characterAssetPath = "ScriptableObject/Character/Character.asset";
    private string m_oldValue;

    public enum Type
    {
        Alphanumeric,
        Integer,
        All
    }

    private void LateUpdate()
    {
        m_proc.Update();
    }

    /// <summary>
    /// キーボード出現待機
    /// </summary>
    private void checkKeyBoardOpen()
    {
        if (TouchScreenKeyboard.visible)
        {
            m_proc.Func = checkKeyBoardClose;
        }
    }

    /// <summary>
    /// キーボード消失待機
    /// </summary>
    private void checkKeyBoardClose()
    {
        if (!TouchScreenKeyboard.visible)
        {
            Out();
        }
    }
    
    /// <summary>
    /// リセット　※Validationかけれず、タイプを設定だけしといて、再度Inを呼ぶ際にセットする
    /// </summary>
    /// <param name="wordCount">文字数</param>
    /// <param name="type">タイプ</param>
    public void Reset(int wordCount, Type type)
    {
        // Only stores the values; the field picks them up when the next In calls reset.
        m_wordCount = wordCount;
        m_type = type;
    }

    /// <summary>
    /// 追加
    /// </summary>
    public void Additional(int wordCount, Type type, Action<string> valueChange, string tagName)
    {
        // 改行されない様に設定
        UiInput.label.maxLineCount = 1;

        m_wordCount = wordCount;
        m_type = type;
        m_valueChange = valueChange;

        m_tagName = tagName;

        init();
    }

    private void reset(string initText, int wordCount, Type type)
    {
        UiInput.label.text = initText;
        UiInput.value = initText;
        // The character limit is the wordCount passed in, which In takes from the stored
        // m_wordCount.
        UiInput.characterLimit = wordCount;
        setting(m_type);
    }

    /// <summary>
    /// イン
    /// </summary>
    public void In(string defaultStr, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        m_proc.Func = checkKeyBoardOpen;

        gameObject.SetActive(true);
        UiInput.PushSelect(true);

        m_defaultStr = defaultStr;
        reset(m_defaultStr, m_wordCount, m_type);
        // During the In clip, the back collider is on and OK and close are off. The front collider
        // comes back only when the In clip's callback runs.
        BackCollider.enabled = true;
        FrontCollider.enabled = false;

        GameObjectDelegate endGODel = (go) =>
        {
            FrontCollider.enabled = true;
            if (finishDel != null)
            {
                finishDel(go);
            }
        };

        AnimatorHelper.Get(Anime).Stop();
        AnimatorHelper.Get(Anime).Play("In", endGODel, updateDel);
    }

    /// <summary>
	///アウト
	/// </summary>
    /// <param name="finishDel">Finish削除</param>
    /// <param name="updateDel">Update削除</param>
    public void Out(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        // Clearing the step stops keyboard polling, so checkKeyBoardClose cannot call Out a second
        // time.
        m_proc.Func = null;

        m_stateOut = true;
        FrontCollider.enabled = false;

        var endGODel = new GameObjectDelegate((go) =>
        {
            m_onSubmit = false;
            m_stateOut = false;

            // フォーカスを外して見えない背面タップコライダーを消す。
            BackCollider.enabled = false;
            gameObject.SetActive(false);

            if (finishDel != null)
            {
                finishDel(go);
            }
        });

        AnimatorHelper.Get(Anime).Stop();
        AnimatorHelper.Get(Anime).Play("Out", endGODel, updateDel);
    }

    private void init()
    {
        // change reads charaList from this set, so init must finish before the first edit.
        m_scriptableObject = AppResourceManager.Load<CharacterDataSet>(characterAssetPath, m_tagName);

        // An empty previous value makes the first change check every character in the field.
        m_oldValue = string.Empty;
        reset(m_defaultStr, m_wordCount, m_type);

        //ーーー　入力値を制限する　ーーー
        EventDelegate.Add(UiInput.onSubmit, submit);
        EventDelegate.Add(UiInput.onChange, change);

    }

    private void change()
    {
        string currentValue = UiInput.value;
        // Newlines are removed. Backslashes and each UTF-16 surrogate half become ■, so one emoji
        // made of a surrogate pair turns into two ■.
        currentValue = currentValue.Replace("\n", string.Empty);
        currentValue = Regex.Replace(currentValue, @"\\|[\uD800-\uDBFF]|[\uDC00-\uDFFF]", "■");
        char[] currentValueArray = currentValue.ToCharArray();
        char[] oldValueArray = m_oldValue.ToCharArray();

        // Only characters absent from the previous value are checked. For example, old "ab" and
        // new "abc" checks just 'c'.
        HashSet<char> insertCharSet = new HashSet<char>(currentValueArray);
        insertCharSet.ExceptWith(oldValueArray);
        char[] insertCharArray = new char[insertCharSet.Count];
        insertCharSet.CopyTo(insertCharArray, 0);

        int arLength = insertCharArray.Length;
        for (int i = 0; i < arLength; ++i)
        {
            char inputChara = insertCharArray[i];
            char changeChara = SysString.CheckInputString(inputChara, m_scriptableObject.charaList);
            if (inputChara != changeChara)
            {
                // Replace changes every occurrence of that character, not just the newly typed
                // one.
                currentValue = currentValue.Replace(inputChara, changeChara);
            }
        }

        UiInput.value = currentValue;
        // Stored so that the next change compares against the value after correction.
        m_oldValue = currentValue;
    }

    private void submit()
    {
        // Ignored while Out is running.
        if (!m_stateOut)
        {
            if (m_valueChange != null)
            {
                m_valueChange(UiInput.value);
            }
            Out();
        }
    }

    /// <summary>
    /// キーボードタイプをセットする
    /// </summary>
    /// <param name="type">入力文字に応じたタイプを指定</param>
    private void setting(Type type)
    {
        switch (type)
        {
            case Type.Alphanumeric://　half-width "a" to "z", "A" to "Z" , and  "0" to "9"　only 			
                UiInput.validation = UIInput.Validation.Alphanumeric;
                UiInput.keyboardType = UIInput.KeyboardType.NamePhonePad;
                break;
            case Type.Integer://　half-width  "0" to "9"　 only 
                UiInput.validation = UIInput.Validation.Integer;
                UiInput.keyboardType = UIInput.KeyboardType.NumberPad;
                break;
            case Type.All:
                UiInput.validation = UIInput.Validation.None;
                UiInput.keyboardType = UIInput.KeyboardType.Default;
                break;
            // Any other value leaves the validation and keyboard type as they were.
            default: break;
        }
    }
}
