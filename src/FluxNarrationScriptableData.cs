/*
 * Serializable narration entry: a numeric id with its body text.
 */
using System;

[Serializable]
public class FluxNarrationScriptableData
{
    public int narrationId;
    public string body;
}
