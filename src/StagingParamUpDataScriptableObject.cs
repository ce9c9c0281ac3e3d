/*
 * Holds per-character comment lines for the training staging, with one list per training count.
 * MemberStagingParamUpMain loads this ScriptableObject asset and searches it by chrID. Clear
 * replaces all three lists with empty ones. Add appends an entry to the list chosen by sheet
 * number.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PrideRia;

/// <summary>
/// スプレッドシートから登録した値
/// </summary>
[Serializable]
public class StagingParamUpChrMessage
{
    public string chrName;// ログ用のため名前が登録されていますが使用しません。
    /// <summary>
    /// Matched against the card's chara_id when the comments are read.
    /// </summary>
    public int chrID;

    /// <summary>
    /// Up to four lines, shown in order. The reader skips empty ones.
    /// </summary>
    public string SlideInMessage01;
    public string SlideInMessage02;
    public string SlideInMessage03;
    public string SlideInMessage04;
}

public class StagingParamUpDataScriptableObject : ScriptableObject
{
    // 追加したsheetを加える
    public List<StagingParamUpChrMessage> specialtraining1;
    public List<StagingParamUpChrMessage> specialtraining2;
    public List<StagingParamUpChrMessage> specialtraining3;

    /// <summary>
    /// 渡されたデータをListに追加
    /// </summary>
    /// <param name="_data">登録したいデータ</param>
    /// <param name="sheetNum">登録したいシートを</param>
    public void Add(StagingParamUpChrMessage _data, int sheetNum)
    {
        // シートの総数分増やした場合switchで増やす
        switch (sheetNum)
        {
            // Sheet numbers start at 0, so 0 fills specialtraining1. An unknown number or a null
            // list drops the entry, and calling Clear first makes all three lists non-null.
            case 0:
                if (specialtraining1 != null)
                {
                    specialtraining1.Add(_data);
                }
                break;
            case 1:
                if (specialtraining2 != null)
                {
                    specialtraining2.Add(_data);
                }
                break;
            case 2:
                if (specialtraining3 != null)
                {
                    specialtraining3.Add(_data);
                }
                break;
        }
    }

    public void Clear()
    {
        // 各シートごとの特訓会話を保存する
        specialtraining1 = new List<StagingParamUpChrMessage>();
        specialtraining2 = new List<StagingParamUpChrMessage>();
        specialtraining3 = new List<StagingParamUpChrMessage>();
    }
}
