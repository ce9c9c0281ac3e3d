/*
 * Sound entry extended with a character number, so voices carry every sound field.
 */
using System;

[Serializable]
public class FluxVoiceScriptableData : FluxSoundScriptableData
{
    public int charaNumber;
}
