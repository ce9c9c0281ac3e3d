/*
 * Serializable label entry: a numeric id with the text to show.
 */
using System;

[Serializable]
public class FluxShowLabelData
{
    public int id;
    public string text;
}
