/*
 * Serializable record pairing a message type string with a file path.
 */
using System;

[Serializable]
public class FluxMessageInfoScriptableData
{
    public string messageType;
    public string filePath;
}
