/*
 * Coordinates the voice menu's character-select part and voice-list part. onAwake initialises both
 * with this component and the "MenuVoice" tag. onStart passes begin, the character id and the list
 * part to the select part's Create. When begin runs, it plays the select part's In clip, and
 * AppUICollider.Off is called once that clip finishes.
 */
using System;
using UnityEngine;

public class MenuVoiceMain : MonoBehaviour {
    //============================================================================================================
    // フィールド.
    //============================================================================================================
    /// キャラ選択.
    [SerializeField]
    [Header("キャラ選択")]
    private MenuVoiceMainSelect m_select;

    /// ボイスリスト.
    [SerializeField]
    [Header("ボイスリスト")]
    private MenuVoiceMainList m_list;

    // ------------------------------------------------
    // ----------------- パブリック

    /// <summary>
    /// 初期化.
    /// </summary>
    public void onAwake() {
        this.m_select.Init(this, "MenuVoice");
        this.m_list.Init(this, "MenuVoice");
    }

    public void onStart(int charaId_) {
        this.m_select.Create(begin, charaId_, this.m_list);
    }

    public void Out(Action finish_) {
        this.m_select.Out(finish_);
    }

    public void Remove() {
        this.m_select.Remove();
        this.m_list.Remove();
    }

    private void begin() {
        this.m_select.In(this.animeEnd);
    }

    private void animeEnd() {
        AppUICollider.Off();
    }
}
