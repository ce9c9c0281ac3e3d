/*
 * Serializable song words entry: a numeric id with the words text.
 */
using System;

[Serializable]
public class FluxSongWordsScriptableData
{
    public int wordsId;
    public string words;
}
