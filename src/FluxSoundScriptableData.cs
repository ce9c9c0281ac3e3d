/*
 * Serializable sound entry: id, play type, cue sheet, cue name and streaming flag.
 */
using System;

[Serializable]
public class FluxSoundScriptableData
{
	public int id;
	public string playType;
	public string cueSheet;
	public string cueName;
	public bool streaming;
}
